/*
 * Drives the game's world and mission flow end to end through the WorldKit, Kit and Input test
 * helpers. Every test starts with WorldKit.Boot. Some tests then build a mission level through a
 * callback that receives the level's transform. They then simulate clicks, keys and mouse moves,
 * advance frames or seconds, and assert on scene objects, UI text, cursor names, camera position
 * and music. Tests read shared statics such as Main.gameplay, Saves.use, Music.use and
 * TorvotoTranslate.use, so these must only be touched after Boot.
 */
using UnityEngine;
using Xunit;

public class WorldTests {
   [Fact]
   public void WorldBootBuildsTheHomePlacesTheHeroAndPlaysWorldMusic() {
      WorldKit.Boot();
      Gameplay g = Main.gameplay;
      Kit.NoErrors();
      // Main.gameplay, read right after Boot, must be the same instance the kit holds.
      Assert.Same(WorldKit.gameplay, g);
      Assert.Equal("HOME", Main.titleMission);
      Assert.True(GameObject.Find("HOME(Clone)").activeSelf);
      // The hero's home spawn point, which the mission-ending test also expects after returning
      // home.
      Assert.Equal(new Vector3(-25.5f, 0f, -7.63f), g.hero.transform.position);
      Assert.True(g.hero.agent.enabled);
      Assert.False(LoaderBg.use.gameObject.activeSelf);
      Assert.Equal("Music/bgWorld", Music.use.musicSource.clip.name);
      Assert.True(Music.use.musicSource.isPlaying && Music.use.musicSource.volume > 0f);
      // The hero tab's bar is shown but its panel stays closed until opened.
      Assert.True(g.heroTab.gameObject.activeSelf && !g.heroTab.tab.activeSelf);
      Assert.False(g.map.gameObject.activeSelf || g.mission.gameObject.activeSelf || g.pauseS.gameObject.activeSelf || g.results.gameObject.activeSelf || g.infoS.gameObject.activeSelf);
      Assert.Equal(g.canvasUI.transform, g.map.transform.parent);
      Assert.Equal("classic", g.GetComponent<MyCursor>().currentCursor);
      Assert.True(WorldKit.world.isActive);
   }

   [Fact]
   public void ClickOnTheFloorSendsTheHeroWalkingThere() {
      WorldKit.Boot();
      Hero h = WorldKit.hero;
      // The target lies 5 units away (4 by 3 on the floor), close enough to reach within the 2
      // seconds run below.
      Vector3 to = h.transform.position + new Vector3(4f, 0f, 3f);
      WorldKit.Click(to);
      Assert.Equal("Walking", h.an.CurrentState());
      Kit.Run(2f);
      Assert.True(Vector3.Distance(to, h.transform.position) < 0.5f);
      Assert.Equal("Idle", h.an.CurrentState());
      // This point is expected to be unreachable: the hero only speaks text 19 and keeps the
      // position reached before.
      WorldKit.Click(new Vector3(-32f, 3f, -8f));
      Assert.Equal(TorvotoTranslate.use.gMain(19), Main.gameplay.heroTab.heroSayText.text);
      Assert.True(Vector3.Distance(to, h.transform.position) < 0.5f);
      Kit.NoErrors();
   }

   [Fact]
   public void ClickWhereTheHeroCannotWalkSays23PastTheCityAnd19Or55ByTheMissionBorder() {
      WorldKit.Boot();
      // The hero is moved near the city edge, and two frames pass so the move settles before the
      // click.
      WorldKit.hero.SetPos(new Vector3(38f, 0f, 10f), Vector3.zero);
      Kit.Frames(2);
      // Clicking at x = 55, past the city, is expected to give text 23 rather than 19.
      WorldKit.Click(new Vector3(55f, 0f, 10f));
      Assert.Equal(TorvotoTranslate.use.gMain(23), Main.gameplay.heroTab.heroSayText.text);

      // The mission floor box is tagged "Untagged", and clicking it is expected to answer with
      // text 19 like unreachable ground.
      WorldKit.EnterMission(1, t => WorldKit.Floor(t, new Vector3(5f, 2f, 5f), new Vector3(2f, 2f, 2f), "Untagged"));
      MissionUI ui = Main.gameplay.mission;
      WorldKit.Click(new Vector3(5f, 2f, 5f));
      Assert.Equal(TorvotoTranslate.use.gMain(19), ui.heroSayText.text);
      // Clicking at x = -14, past the mission border, gives text 55, opens the talk panel, and
      // leaves the hero at the origin.
      WorldKit.Click(new Vector3(-14f, 0f, 0f));
      Assert.Equal(TorvotoTranslate.use.gMain(55), ui.heroSayText.text);
      Assert.True(ui.talkPanel.activeSelf);
      Assert.Equal(Vector3.zero, WorldKit.hero.transform.position);
      Kit.NoErrors();
   }

   [Fact]
   public void ClickedMoneyIsTakenByTheHeroAndRightClickShowsInfo() {
      WorldKit.Boot();
      WorldKit.EnterMission(1, t => WorldKit.Usable<Money>(t, "Money", new Vector3(3f, 0.3f, 3f)).numberOfMoney = 250);
      Money money = Object.FindObjectOfType<Money>();
      MyCursor cursor = Main.gameplay.GetComponent<MyCursor>();
      // The cursor switches to "take" only after a frame passes with the pointer over the money.
      WorldKit.PointAt(money.transform.position);
      Kit.Frames(1);
      Assert.Equal("take", cursor.currentCursor);
      WorldKit.Click(money.transform.position);
      Kit.Run(2.5f);
      Assert.False(money.gameObject.activeSelf);
      // The hero is expected to stop at (3, 0, 1.5), 1.5 units short of the money on z, rather
      // than on top of it.
      Assert.True(Vector3.Distance(new Vector3(3f, 0f, 1.5f), WorldKit.hero.transform.position) < 0.5f);
      Assert.Equal("50%", Main.gameplay.mission.moneyTx.text);
      // The action info joins text 73 with the amount, e.g. numberOfMoney 250 shows "$250".
      Assert.Equal(TorvotoTranslate.use.gMain(73) + " $250", Object.FindObjectOfType<ActionInfo>().infoTx.text);

      // The extra argument 1 selects the right mouse button, which opens the info screen for the
      // car instead of using it.
      WorldKit.Click(Main.gameplay.car.transform.position, 1);
      Assert.True(Main.gameplay.infoS.gameObject.activeSelf);
      Assert.Equal(TorvotoTranslate.use.gMain(80), Main.gameplay.infoS.infoTx.text);
      Assert.Equal("drive", cursor.currentCursor);
      Kit.NoErrors();
   }

   [Fact]
   public void DeskOpensTheMapAndAPickedMissionIsBuilt() {
      WorldKit.Boot();
      WorldKit.Level("TOM");
      Map map = Main.gameplay.map;
      WorldKit.Click(GameObject.Find("Desk").transform.position);
      Kit.Run(2f);
      Assert.True(map.gameObject.activeSelf);
      // After Level("TOM") only the first mission slot on the map is shown; the second stays
      // hidden.
      Assert.True(map.levels.transform.GetChild(0).gameObject.activeSelf);
      Assert.False(map.levels.transform.GetChild(1).gameObject.activeSelf);
      // ToClick only fills the preview with the mission's name; StartMission then builds the
      // level.
      map.levels.transform.GetChild(0).GetComponent<SlotMission>().ToClick();
      Assert.Equal(TorvotoTranslate.use.gMain(1), map.previewMission.nameTx.text);
      map.previewMission.StartMission();
      Kit.Run(2.5f);
      Assert.True(Main.missionMode);
      Assert.False(map.gameObject.activeSelf || LoaderBg.use.gameObject.activeSelf);
      Assert.True(Main.gameplay.mission.gameObject.activeSelf);
      Assert.NotNull(GameObject.Find("TOM(Clone)"));
      // Relies on UnityEngine.Object's implicit bool conversion, so a null result from Find passes
      // as false.
      Assert.False(GameObject.Find("HOME(Clone)"));
      Assert.Equal(Vector3.zero, WorldKit.hero.transform.position);
      Assert.Equal("Music/missionMusic", Music.use.musicSource.clip.name);
      Kit.NoErrors();
   }

   [Fact]
   public void MapShowsTheOfficesOnlyOnceTutorial2IsOneAndOnlyTheAgencyOnTheFinalGo() {
      WorldKit.Boot();
      Map map = Main.gameplay.map;
      // With no saved flags the office stays hidden; Escape then closes the map.
      map.OpenMap();
      Assert.False(map.office.activeSelf);
      Kit.Press(KeyCode.Escape);
      Assert.False(map.gameObject.activeSelf);
      // Setting tutorial2 to 1 reveals the office and levels but not the agency icon. Setting
      // onFinalGo as well then hides both and shows only the icon.
      Saves.use.keep("tutorial2", 1);
      map.OpenMap();
      Assert.True(map.office.activeSelf && map.levels.activeSelf && !map.agency2Icon.activeSelf);
      Kit.Press(KeyCode.Escape);
      Saves.use.keep("onFinalGo", 1);
      map.OpenMap();
      Assert.True(map.agency2Icon.activeSelf);
      Assert.False(map.office.activeSelf || map.levels.activeSelf);
      Kit.NoErrors();
   }

   [Fact]
   public void HotkeysOpenTheHeroTabAndPauseAndQuitGoesToTheMenu() {
      WorldKit.Boot();
      Gameplay g = Main.gameplay;
      Saves.use.keep("overallmoney", 1500);
      Kit.Press(KeyCode.F);
      Assert.True(g.heroTab.tab.activeSelf);
      // The saved amount 1500 is shown with a thousands separator as "$ 1,500".
      Assert.Equal("$ 1,500", g.heroTab.money.text);
      // The first Escape only closes the open hero tab; pause needs a second press.
      Kit.Press(KeyCode.Escape);
      Assert.False(g.heroTab.tab.activeSelf || g.pauseS.gameObject.activeSelf);
      Kit.Press(KeyCode.Escape);
      Assert.True(g.pauseS.gameObject.activeSelf && ManagerFunctions.use.isPause);
      // While paused, the main render profile's depth of field is switched on.
      Assert.True(WorldKit.world.renderMain.GetSetting<UnityEngine.Rendering.PostProcessing.DepthOfField>().active);
      Assert.Equal(TorvotoTranslate.use.gMain(71), g.pauseS.restartText.text);
      // Outside a mission the pause menu hides the end button and labels restart with text 71.
      Assert.False(g.pauseS.endBT.activeSelf);
      Kit.Press(KeyCode.Escape);
      Assert.False(g.pauseS.gameObject.activeSelf || ManagerFunctions.use.isPause);
      // Pause is reopened so that RestartMission, in the world, requests exactly one scene load,
      // "Menu".
      Kit.Press(KeyCode.Escape);
      g.pauseS.RestartMission();
      Kit.Run(0.3f);
      Assert.Equal(new[] { "Menu" }, Loop.ScenesRequested);
      Kit.NoErrors();
   }

   [Fact]
   public void MissionPauseAsksBeforeRestartingOrQuittingAndDoesIt() {
      WorldKit.Boot();
      WorldKit.EnterMission(1, t => WorldKit.Usable<Money>(t, "Money", new Vector3(3f, 0.3f, 3f)).numberOfMoney = 250);
      Gameplay g = Main.gameplay;
      PauseMenu pause = g.pauseS;
      // The money is hidden first so the restart can be seen bringing it back.
      Object.FindObjectOfType<Money>().gameObject.SetActive(false);
      Kit.Press(KeyCode.Escape);
      Assert.True(pause.gameObject.activeSelf && pause.endBT.activeSelf);
      Assert.False(g.mission.gameObject.activeSelf);
      pause.RestartMission();
      // RestartMission only asks for confirmation (text 121); EndNo closes pause and restores the
      // mission UI.
      Assert.Equal(TorvotoTranslate.use.gMain(121), pause.sureText.text);
      pause.EndNo();
      Assert.False(pause.gameObject.activeSelf || g.isPause);
      Assert.True(g.mission.gameObject.activeSelf);

      Kit.Press(KeyCode.Escape);
      pause.RestartMission();
      // Confirming rebuilds the mission in place: still in mission mode, money active again and
      // the loader hidden after 3 seconds.
      pause.EndYes();
      Kit.Run(3f);
      Assert.True(Main.missionMode && g.mission.gameObject.activeSelf);
      Assert.True(Object.FindObjectOfType<Money>().gameObject.activeSelf);
      Assert.False(LoaderBg.use.gameObject.activeSelf);

      Kit.Press(KeyCode.Escape);
      pause.EndMission();
      // EndMission asks with text 56; confirming leaves the mission, removes TOM, rebuilds HOME
      // and puts the hero back at its spawn point.
      Assert.Equal(TorvotoTranslate.use.gMain(56), pause.sureText.text);
      pause.EndYes();
      Kit.Run(1f);
      Assert.True(Main.openMode && !Main.missionMode);
      Assert.NotNull(GameObject.Find("HOME(Clone)"));
      Assert.Null(GameObject.Find("TOM(Clone)"));
      Assert.Equal(new Vector3(-25.5f, 0f, -7.63f), WorldKit.hero.transform.position);
      Assert.True(g.heroTab.gameObject.activeSelf && !g.results.gameObject.activeSelf);
      Assert.Equal("Music/bgWorld", Music.use.musicSource.clip.name);
      Kit.NoErrors();
   }

   /// <summary>
   /// Expected camera offset from its focus for radius r and angle a in radians: x = -r·sin a, z =
   /// -r·cos a, and height 70 + (100 - r)·0.3. So r = 100 gives height 70, and r = 70 gives 79.
   /// </summary>
   static Vector3 Orbit(float r, float a) { return new Vector3(-r * Mathf.Sin(a), 70f + (100f - r) * 0.3f, -r * Mathf.Cos(a)); }
   /// <summary>
   /// Allows 0.05 units of error and reports both vectors when it fails.
   /// </summary>
   static void Near(Vector3 want, Vector3 got) { Assert.True(Vector3.Distance(want, got) < 0.05f, want + " != " + got); }

   [Fact]
   public void CameraFollowsTheHeroZoomsAndOrbitsByTheMouse() {
      WorldKit.Boot();
      Transform cam = WorldKit.Cam.transform, hero = WorldKit.hero.transform;
      Near(hero.position + Orbit(100f, -2.581f), cam.position);
      WorldKit.Click(hero.position + new Vector3(4f, 0f, 3f));
      Kit.Run(2f);
      // After walking, the camera keeps the same offset from the hero, so it follows without
      // turning.
      Near(hero.position + Orbit(100f, -2.581f), cam.position);

      Input.SetAxis("Mouse ScrollWheel", 0.1f);
      Kit.Frames(2);
      Input.SetAxis("Mouse ScrollWheel", 0f);
      // A 0.1 scroll held for two frames is expected to leave the field of view at 10.
      Assert.Equal(10f, WorldKit.Cam.fieldOfView);

      // Dragging with the right button 100 pixels left and down moves the orbit from angle -2.581
      // to -3.281 and from radius 100 to 70.
      Input.mousePosition = new Vector3(960f, 540f, 0f);
      Input.HoldMouse(1);
      Kit.Frames(1);
      Input.mousePosition = new Vector3(860f, 440f, 0f);
      Kit.Frames(1);
      Input.ReleaseMouse(1);
      Kit.Frames(1);
      Near(hero.position + Orbit(70f, -3.281f), cam.position);
      Kit.NoErrors();
   }

   [Fact]
   public void MissionCameraPansByKeysWithinTheLevelsBordersWidenedByZoomAndFReturnsToTheHero() {
      WorldKit.Boot();
      WorldKit.EnterMission(6);
      Transform cam = WorldKit.Cam.transform;
      // At mission start the camera sits at the starting offset around the world origin.
      Near(Orbit(100f, -2.581f), cam.position);
      Input.Hold(KeyCode.D);
      Kit.Run(2f);
      Input.Release(KeyCode.D);
      // Holding D for 2 seconds is expected to stop at (-10, 0, 10), the pan limit at default
      // zoom.
      Near(new Vector3(-10f, 0f, 10f) + Orbit(100f, -2.581f), cam.position);
      Input.SetAxis("Mouse ScrollWheel", 0.1f);
      Kit.Frames(1);
      Input.SetAxis("Mouse ScrollWheel", 0f);
      Input.Hold(KeyCode.D);
      Kit.Run(2f);
      Input.Release(KeyCode.D);
      // After one frame of 0.1 scroll, the same hold reaches (-11.8, 0, 11.8), so zooming widens
      // the pan limit.
      Near(new Vector3(-11.8f, 0f, 11.8f) + Orbit(100f, -2.581f), cam.position);
      // F brings the camera back to its usual offset around the hero within 1 second.
      Kit.Press(KeyCode.F);
      Kit.Run(1f);
      Near(WorldKit.hero.transform.position + Orbit(100f, -2.581f), cam.position);
      Kit.NoErrors();
   }

   [Fact]
   public void CopterModeByEShowsEveryOutlineAndAClickLeavesIt() {
      WorldKit.Boot();
      WorldKit.EnterMission(1, t => {
         CameraSecure cs = WorldKit.Add<CameraSecure>(t, "CameraSecure", new Vector3(-5f, 3f, 5f));
         // The zone child gets a renderer, and the box gets the camera box, mouse link and
         // renderer components that copter mode lights up.
         WorldKit.Child(cs.transform, "Zone").AddComponent<MeshRenderer>();
         cs.CameraBox.AddComponent<CameraBox>();
         cs.CameraBox.AddComponent<MouseConnect>();
         cs.CameraBox.AddComponent<MeshRenderer>();
      });
      Gameplay g = Main.gameplay;
      CameraSecure cam = Object.FindObjectOfType<CameraSecure>();
      Material box = cam.CameraBox.GetComponent<MeshRenderer>().material;
      // Resources.FindObjectsOfTypeAll also returns inactive objects, which is needed because the
      // border starts hidden.
      BorderLevel border = Resources.FindObjectsOfTypeAll<BorderLevel>()[0];
      Assert.Equal(3, g.arrOutline.Count);
      Assert.False(cam.zoneCamera.activeSelf || border.gameObject.activeSelf || box.IsKeywordEnabled("_EMISSION"));

      // E enters copter mode: it hides the mission UI, swaps the volume to the copter profile, and
      // shows the camera zone, border and box emission.
      Kit.Press(KeyCode.E);
      Assert.True(g.copterMode && WorldKit.hero.gamepadCopter.activeSelf);
      Assert.False(g.mission.gameObject.activeSelf);
      Assert.Same(WorldKit.world.renderCopter, WorldKit.world.GetComponent<UnityEngine.Rendering.PostProcessing.PostProcessVolume>().profile);
      Assert.True(cam.zoneCamera.activeSelf && border.gameObject.activeSelf && box.IsKeywordEnabled("_EMISSION"));

      // Any floor click leaves copter mode and reverses each of those changes.
      WorldKit.Click(WorldKit.hero.transform.position + new Vector3(2f, 0f, 2f));
      Assert.False(g.copterMode || WorldKit.hero.gamepadCopter.activeSelf);
      Assert.True(g.mission.gameObject.activeSelf);
      Assert.Same(WorldKit.world.renderMain, WorldKit.world.GetComponent<UnityEngine.Rendering.PostProcessing.PostProcessVolume>().profile);
      Assert.False(cam.zoneCamera.activeSelf || border.gameObject.activeSelf || box.IsKeywordEnabled("_EMISSION"));
      Kit.NoErrors();
   }

   /// <summary>
   /// Builds t/holder/Skin/name and returns the innermost object.
   /// </summary>
   static GameObject Nested(Transform t, string holder, string name) {
      return WorldKit.Child(WorldKit.Child(WorldKit.Child(t, holder).transform, "Skin").transform, name);
   }

   [Fact]
   public void UpperFloorAndItsGuardsAndDoorsShowOnlyWhileTheHeroIsUpThere() {
      WorldKit.Boot();
      WorldKit.EnterMission(1, t => {
         WorldKit.Add<Floor2Mode>(t, "Floor2Mode").guards = new[] { WorldKit.Child(t, "Guard2") };
         Nested(WorldKit.Child(t, "Doors").AddComponent<Floor2Doors>().transform, "Door", "DoorObj");
         Nested(WorldKit.Child(t, "Enemies").AddComponent<Floor2Enemy>().transform, "Enemy", "guardMesh");
         WorldKit.Floor(t, new Vector3(5f, 3f, -5f), new Vector3(3f, 3f, 3f)).name = "Upstairs";
      });
      // Looks the objects up by name among all loaded objects, inactive ones included, since they
      // all start hidden.
      GameObject[] up = System.Array.ConvertAll(new[] { "floor2", "Guard2", "DoorObj", "guardMesh" }, n => System.Array.Find(Resources.FindObjectsOfTypeAll<GameObject>(), o => o.name == n));
      Assert.All(up, o => Assert.False(o.activeSelf));
      WorldKit.Click(new Vector3(5f, 3f, -5f));
      Kit.Run(2f);
      // A height above 2.5 shows the hero actually climbed onto the upper floor box.
      Assert.True(WorldKit.hero.transform.position.y > 2.5f);
      Assert.All(up, o => Assert.True(o.activeSelf));
      WorldKit.Click(new Vector3(-3f, 0f, -3f));
      Kit.Run(2f);
      Assert.All(up, o => Assert.False(o.activeSelf));
      Kit.NoErrors();
   }

   [Fact]
   public void AnUpperFloorWithNoGuardsAfterAMissionWhoseHadTwoShowsWithoutErrors() {
      WorldKit.Boot();
      // The first mission assigns two guards to its upper floor; the second mission assigns none.
      WorldKit.EnterMission(1, t => WorldKit.Add<Floor2Mode>(t, "Floor2Mode").guards = new[] { WorldKit.Child(t, "Guard2"), WorldKit.Child(t, "Guard3") });
      Kit.Press(KeyCode.Escape);
      Main.gameplay.pauseS.EndMission();
      Main.gameplay.pauseS.EndYes();
      Kit.Run(1f);
      WorldKit.EnterMission(2, t => {
         WorldKit.Add<Floor2Mode>(t, "Floor2Mode");
         WorldKit.Floor(t, new Vector3(5f, 3f, -5f), new Vector3(3f, 3f, 3f)).name = "Upstairs";
      });
      GameObject floor = Object.FindObjectOfType<Floor2Mode>().floor2;
      WorldKit.Click(new Vector3(5f, 3f, -5f));
      Kit.Run(2f);
      // Errors are checked before the floor assertion, so a failure while showing the guardless
      // floor is reported first.
      Kit.NoErrors();
      Assert.True(floor.activeSelf);
   }

   [Fact]
   public void LockCursorShowsKeyThenLockThenOpenAndClassicOffTheObject() {
      WorldKit.Boot();
      WorldKit.EnterMission(1, t => {
         WindowDoor w = WorldKit.Usable<WindowDoor>(t, "Window", new Vector3(-5f, 1f, -5f), typeof(MouseLockConnect));
         foreach (string n in new[] { "Inside", "Inside2", "Outside", "Outside2", "d1", "d2" }) WorldKit.Child(w.transform, n);
         w.locked = true;
         w.needKey = 5;
      });
      WindowDoor win = Object.FindObjectOfType<WindowDoor>();
      MyCursor cursor = Main.gameplay.GetComponent<MyCursor>();
      WorldKit.PointAt(win.transform.position);
      // A locked window that still needs key 5 shows "key"; each change below needs a frame before
      // the cursor updates.
      Kit.Frames(1);
      Assert.Equal("key", cursor.currentCursor);
      win.needKey = 0;
      Kit.Frames(1);
      Assert.Equal("lock", cursor.currentCursor);
      win.locked = false;
      Kit.Frames(1);
      Assert.Equal("open", cursor.currentCursor);
      // Moving the pointer off the window returns the cursor to "classic".
      WorldKit.PointAt(new Vector3(3f, 0f, 3f));
      Kit.Frames(1);
      Assert.Equal("classic", cursor.currentCursor);
      Kit.NoErrors();
   }
}
