/*
 * Runs mission interactions end to end. Each test boots, optionally with saved values written
 * first, then enters a mission number while a callback places objects under the level. It then
 * clicks world positions, advances play time with Kit.Run and asserts on the objects, the mission
 * UI, saved values and police state. The static builders below assemble doors, an alarm, a
 * security camera and items with the child markers and components the interactions are expected to
 * read. The test then finds these objects again with One or AlertPanel.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;
using static WorldKit;

public class MissionTests {
   /// <summary>
   /// FindObjectOfType skips inactive objects, so tests fetch items and keys with One before a
   /// pickup hides them.
   /// </summary>
   static T One<T>() where T : Object { return Object.FindObjectOfType<T>(); }

   /// <summary>An armed alarm panel (AlarmConnect over "Alarm", crack 1) and the alarm box it
   /// switches off (AlarmBox), both with their on and off states.</summary>
   static SecureAlarm Alarm(Transform level, Vector3 pos) {
      GameObject set = Child(level, "AlarmSet", pos);
      // usePos is the panel's ground point 1.5 toward -z, e.g. pos (-5,1,5) gives (-5,0,3.5).
      // DirectPos is the panel's own position.
      Child(set.transform, "usePos", pos + new Vector3(0f, -pos.y, -1.5f));
      Child(set.transform, "DirectPos", pos);
      SecureAlarm a = Usable<SecureAlarm>(set.transform, "Alarm", pos, typeof(MouseConnect));
      // The alarm is armed from the start. Cracking the panel is expected to clear isSecure and
      // show its offState.
      a.isSecure = true;
      AlarmConnect c = set.AddComponent<AlarmConnect>();
      // Crack 1 keeps cracking the panel short, compared with the door's crack 10 in the alarm
      // tests.
      c.crack = 1f;
      // The box sits 2 units along +x from the panel, e.g. at (-3,1,5) for a panel at (-5,1,5).
      c.signalObj = Usable<AlarmBox>(level, "AlarmBox", pos + new Vector3(2f, 0f, 0f), typeof(MouseConnect)).gameObject;
      // Both the panel and the box get onState and offState children, which the tests read to see
      // the alarm switched off.
      foreach (GameObject g in new[] { a.gameObject, c.signalObj }) { Child(g.transform, "onState"); Child(g.transform, "offState"); }
      return a;
   }

   /// <summary>A security camera watching a zone (a trigger on the Ignore Raycast layer, as clicks
   /// pass through it) around pos, its eye (CameraBox) and the button that switches it off
   /// (CameraButton with CameraAction, crack 1, its own leaf first), and the hotel's HotelDisableCamera.</summary>
   static void SecurityCamera(Transform level, Vector3 pos, Vector3 button) {
      GameObject zone = Child(level, "Camera", pos);
      zone.layer = 2;
      // The 4 by 2 by 4 trigger is centred on pos. For pos (-5,1,-5) it covers x and z from -7 to
      // -3 and y from 0 to 2, so a click on the ground at (-5,0,-5) walks the hero into it.
      BoxCollider trigger = zone.AddComponent<BoxCollider>();
      trigger.isTrigger = true;
      trigger.size = new Vector3(4f, 2f, 4f);
      // Unity raises trigger events only when one of the two colliders has a Rigidbody, so the
      // zone carries a kinematic one that physics does not move.
      zone.AddComponent<Rigidbody>().isKinematic = true;
      Child(zone.transform, "Zone").AddComponent<MeshRenderer>();
      CameraSecure cam = zone.AddComponent<CameraSecure>();
      // The eye is a separate usable object, 2.5 up and 2.5 toward +z from the zone.
      cam.CameraBox = Usable<CameraBox>(level, "CameraEye", pos + new Vector3(0f, 2.5f, 2.5f), typeof(MouseConnect)).gameObject;
      CameraButton b = Child(level, "CameraSwitch", button).AddComponent<CameraButton>();
      // The clickable leaf is a child named CameraButton at the button position. Its on and off
      // children sit on the leaf, not on the object holding the CameraButton component.
      GameObject leaf = Child(b.transform, "CameraButton", button);
      leaf.AddComponent<BoxCollider>();
      leaf.AddComponent<MouseConnect>();
      foreach (GameObject g in new[] { leaf, cam.CameraBox }) { Child(g.transform, "onState"); Child(g.transform, "offState"); }
      Child(b.transform, "usePos", button + new Vector3(0f, -button.y, -1.5f));
      Child(b.transform, "DirectPos", button);
      // The button holds both the zone and the eye. Switching it off by cracking (CameraAction
      // with crack 1) is expected to disable the eye's collider and hide its onState.
      b.secureCamera = zone;
      b.secureCameraBox = cam.CameraBox;
      b.gameObject.AddComponent<CameraAction>().crack = 1f;
      // HotelDisableCamera is handed the button's object.
      Child(level, "Hotel").AddComponent<HotelDisableCamera>().cameraObj = b.gameObject;
   }

   /// <summary>
   /// Resources.FindObjectsOfTypeAll also returns inactive objects, which One cannot find, and the
   /// alert panel stays hidden until something is noticed.
   /// </summary>
   static GameObject AlertPanel() { return Resources.FindObjectsOfTypeAll<AlertPanel>()[0].gameObject; }
   /// <summary>
   /// Reads the text of a named direct child of a UI object, such as desTx on the alert panel or
   /// DesTx and TimerTx on the police table.
   /// </summary>
   static string Said(GameObject ui, string text) { return ui.transform.Find(text).GetComponent<TMPro.TextMeshProUGUI>().text; }

   /// <summary>An item the hero carries as a key (ThingPlay of that type).</summary>
   static ThingPlay Item(Transform level, int type, Vector3 pos) {
      ThingPlay t = Usable<ThingPlay>(level, "Item" + type, pos);
      // typePlay is matched against a door's needKey, e.g. an item of type 1 opens a door built
      // with key 1.
      t.typePlay = type;
      return t;
   }

   /// <summary>A door (or plate door) of a room as the level holds it: [OBJ] with its markers,
   /// the leaf DoorObj the player clicks, the room's nav surface (DoorDataRoom) and, if given, crack
   /// and key (DoorDataAction) and the alarm guarding it (DoorSecure).</summary>
   static Door RoomDoor(Transform level, Vector3 pos, float crack = 0f, int key = 0, GameObject alarm = null, bool plate = false) {
      GameObject holder = Child(level, "DoorHolder", pos);
      // DoorSecure is added only when an alarm object is given.
      if (alarm != null) holder.AddComponent<DoorSecure>().secureObj = alarm;
      // The level must already have a NavRoom child. Otherwise Find returns null and reading
      // gameObject throws.
      holder.AddComponent<DoorDataRoom>().surfaceObj = level.Find("NavRoom").gameObject;
      // DoorDataAction is added only for a crack or a key, e.g. crack 5 gives crack 5 and needKey
      // 0. A door without it opens on the first click in the first door test.
      if (crack > 0f || key > 0) { DoorDataAction a = holder.AddComponent<DoorDataAction>(); a.crack = crack; a.needKey = key; }
      // plate selects the DoorPlate type, and the first door test tells the two types apart with
      // an is check.
      Door d = plate ? Add<DoorPlate>(holder.transform, "Door", pos) : Add<Door>(holder.transform, "Door", pos);
      GameObject obj = Child(d.transform, "[OBJ]", pos);
      // Inside and Outside are ground points 1.5 behind and in front of the door, e.g. pos (3,1,5)
      // gives (3,0,6.5) and (3,0,3.5).
      Child(obj.transform, "Inside", pos + new Vector3(0f, -pos.y, 1.5f));
      Child(obj.transform, "Outside", pos + new Vector3(0f, -pos.y, -1.5f));
      Child(obj.transform, "EnterLink");
      Child(obj.transform, "DoorOpenNM");
      Child(obj.transform, "DirectPos", pos);
      GameObject leaf = Child(d.transform, "DoorObj", pos);
      // The clickable leaf's 2 by 2 by 0.3 box is centred on pos, which is where the tests click
      // to reach the door.
      leaf.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 0.3f);
      leaf.AddComponent<MouseLockConnect>();
      return d;
   }

   [Fact]
   public void ClickedDoorOpensRebuildsTheNavMeshAndClosesOnTheNextClick() {
      Boot();
      EnterMission(1, l => { RoomDoor(l, new Vector3(3f, 1f, 5f)); RoomDoor(l, new Vector3(-3f, 1f, 5f), plate: true); });
      // FindObjectsOfType returns objects in no fixed order, so the ordinary door is picked by
      // excluding DoorPlate.
      Door door = System.Array.Find(Object.FindObjectsOfType<Door>(), d => !(d is DoorPlate));
      NavMeshSurface nav = door.surface.GetComponent<NavMeshSurface>();
      // Counting NavMesh builds before the clicks shows that each open and each close of the
      // ordinary door rebuilds the room surface once.
      int builds = nav.builds;
      Click(door.transform.position);
      Kit.Run(3f);
      Kit.NoErrors();
      Assert.True(door.opened);
      Assert.Equal(90f, door.transform.Find("DoorObj").localEulerAngles.y, 1);
      Assert.True(door.transform.Find("[OBJ]/EnterLink").gameObject.activeSelf);
      Assert.Equal(builds + 1, nav.builds);
      Click(door.transform.position);
      Kit.Run(3f);
      Assert.False(door.opened);
      Assert.Equal(builds + 2, nav.builds);

      // The plate door swings about its local z axis instead of y, and opening it leaves the room
      // surface's build count unchanged.
      DoorPlate plate = One<DoorPlate>();
      Click(plate.transform.position);
      Kit.Run(4f);
      Kit.NoErrors();
      Assert.True(plate.opened);
      Assert.Equal(90f, plate.transform.Find("DoorObj").localEulerAngles.z, 1);
      Assert.Equal(builds + 2, nav.builds);
   }

   [Fact]
   public void AnOpenedDoorClosesByItselfOnceTheHeroIsMoreThan12AwayUnlessLockAutoClose() {
      Boot();
      EnterMission(1, l => { RoomDoor(l, new Vector3(3f, 1f, 5f)); RoomDoor(l, new Vector3(-3f, 1f, 5f)).lockAutoClose = true; });
      // Doors are picked by x, so doors[0] is the ordinary door at x 3 and doors[1] the
      // lockAutoClose door at x -3, in whatever order Unity returns them.
      Door[] doors = System.Array.ConvertAll(new[] { 3f, -3f }, x => System.Array.Find(Object.FindObjectsOfType<Door>(), d => d.transform.position.x == x));
      foreach (Door d in doors) {
         Click(d.transform.position);
         Kit.Run(3f);
      }
      // Worked distances: from (-1,0,-5), the door at (3,1,5) is about 10.8 away, so both doors
      // stay open. From (-9,0,-9) it is about 18.5 away, past 12, so it closes while the
      // lockAutoClose door stays open.
      Click(new Vector3(-1f, 0f, -5f));
      Kit.Run(3f);
      Assert.True(doors[0].opened && doors[1].opened);
      Click(new Vector3(-9f, 0f, -9f));
      Kit.Run(3f);
      Kit.NoErrors();
      Assert.False(doors[0].opened);
      Assert.True(doors[1].opened);
   }

   [Fact]
   public void WindowLetsTheHeroClimbThroughAndACurtainClosesBehindHim() {
      Boot();
      EnterMission(1, l => {
         WindowDoor w = Add<WindowDoor>(l, "Window", new Vector3(-4f, 1f, 4f));
         w.gameObject.AddComponent<BoxCollider>().size = new Vector3(2f, 1.5f, 0.3f);
         w.gameObject.AddComponent<MouseLockConnect>();
         // The window's markers lie on the ground along z at x -4. The Outside points are at z 2.5
         // and 2, the Inside points at 5.5 and 6, and DirectPos is at the window's z 4.
         foreach (var (n, z) in new[] { ("Outside", 2.5f), ("Outside2", 2f), ("Inside", 5.5f), ("Inside2", 6f), ("DirectPos", 4f) }) Child(w.transform, n, new Vector3(-4f, 0f, z));
         Child(w.transform, "d1"); Child(w.transform, "d2");
         EnterObj c = Add<EnterObj>(l, "Curtain", new Vector3(4f, 1f, 4f));
         GameObject obj = Child(c.transform, "[OBJ]");
         // The curtain has the door-like [OBJ] markers and a DoorObj leaf, with its cloth as the
         // curtain1 child of the leaf.
         foreach (var (n, z) in new[] { ("Outside", 2.5f), ("Inside", 5.5f), ("DirectPos", 4f) }) Child(obj.transform, n, new Vector3(4f, 0f, z));
         Child(obj.transform, "EnterLink");
         GameObject leaf = Child(c.transform, "DoorObj", new Vector3(4f, 1f, 4f));
         leaf.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 0.3f);
         leaf.AddComponent<MouseLockConnect>();
         Child(leaf.transform, "curtain1");
      });
      Click(new Vector3(-4f, 1f, 4f));
      Kit.Run(2.5f);
      // Mid-climb the hero object is hidden and heroClimb shows in its place. Afterwards the hero
      // is back with its agent on, out of climb and hide modes, standing on Inside2 at (-4,0,6).
      Assert.False(hero.gameObject.activeSelf);
      Assert.True(hero.heroClimb.activeSelf);
      Kit.Run(6f);
      Kit.NoErrors();
      Assert.True(hero.gameObject.activeSelf && hero.agent.enabled && !hero.climbWindowMode && !hero.hideMode);
      Assert.Equal(new Vector3(-4f, 0f, 6f), hero.transform.position);

      EnterObj curtain = One<EnterObj>();
      GameObject cloth = curtain.transform.Find("DoorObj/curtain1").gameObject;
      // Opening the curtain hides its cloth. Walking to (-8,0,-8), about 17 from the curtain,
      // closes it and shows the cloth again.
      Click(curtain.transform.position);
      Kit.Run(3f);
      Assert.True(curtain.opened && !cloth.activeSelf);
      Click(new Vector3(-8f, 0f, -8f));
      Kit.Run(6f);
      Kit.NoErrors();
      Assert.True(!curtain.opened && cloth.activeSelf);
   }

   [Fact]
   public void CrackingALockedDoorFillsTheCrackBarUnlocksItAndRaisesTheSkill() {
      // The Boot callback writes saves before start: device1 for this door crack, and an
      // experience of 9 for the first skill.
      Boot(() => { Saves.use.keep("device1", 1); Saves.use.keepF("heroState1exp", 9f); });
      EnterMission(1, l => RoomDoor(l, new Vector3(3f, 1f, 5f), crack: 5f));
      Door door = One<Door>();
      MissionUI ui = gameplay.mission;
      Click(door.transform.position);
      // By 2.4 s the hero is cracking and the bar is partly filled. 1.5 s later the door is
      // unlocked but still closed, and the bar is gone.
      Kit.Run(2.4f);
      Assert.True(ui.crackObj.activeSelf);
      Assert.InRange(ui.crackRayObj.fillAmount, 0.1f, 0.9f);
      Kit.Run(1.5f);
      Kit.NoErrors();
      Assert.False(door.locked || door.opened || ui.crackObj.activeSelf);
      // The crack is expected to lift skill 1 to level 2, set its parameter to 1.1 and reset its
      // experience to 0.
      Assert.Equal(2, Saves.use.save("heroState1level"));
      Assert.Equal(1.1f, Saves.use.saveF("heroStateParam1"), 3);
      Assert.Equal(0f, Saves.use.saveF("heroState1exp"));
      // Unlocking does not open the door; a second click does.
      Click(door.transform.position);
      Kit.Run(1f);
      Assert.True(door.opened);
   }

   [Fact]
   public void ALockForKeyOneMakesTheHeroSayText16AndOpensWithTheKey() {
      Boot();
      EnterMission(1, l => { RoomDoor(l, new Vector3(3f, 1f, 5f), key: 1); Item(l, 1, new Vector3(-3f, 0.5f, -3f)); });
      Door door = One<Door>();
      GameObject key = One<ThingPlay>().gameObject;
      MissionUI ui = gameplay.mission;
      Click(door.transform.position);
      Kit.Run(3f);
      // Clicking without the key shows the talk panel with entry 16 and leaves the door locked.
      Assert.True(ui.talkPanel.activeSelf && door.locked);
      Assert.Equal(TorvotoTranslate.use.gMain(16), ui.heroSayText.text);
      Click(new Vector3(-3f, 0.5f, -3f));
      Kit.Run(4f);
      // Picking up the type 1 item hides its object and shows the items0006 sprite in the item
      // slot. The next door click then opens the door and clears locked.
      Assert.True(ui.item.gameObject.activeSelf);
      Assert.Equal("Textures/Items/items0006", ui.item.sprite.name);
      Assert.False(key.activeSelf);
      Click(door.transform.position);
      Kit.Run(4f);
      Kit.NoErrors();
      Assert.True(door.opened && !door.locked);
   }

   [Fact]
   public void TheAxeCutsTheWoodsAndThePillGoesIntoTheWater() {
      Boot();
      // Mission 10, with the woods, the water and items of types 5 and 80 placed apart.
      EnterMission(10, l => {
         Woods w = Usable<Woods>(l, "Woods", new Vector3(-5f, 1f, 5f), typeof(MouseConnect));
         // The window behind the woods gets a collider that the cut is expected to enable, and the
         // plank under woodRbObj gets a Rigidbody.
         w.windowOpen.AddComponent<BoxCollider>();
         Child(w.woodRbObj.transform, "plank").AddComponent<Rigidbody>();
         Usable<WaterPub>(l, "Water", new Vector3(5f, 1f, 5f), typeof(MouseConnect));
         Item(l, 5, new Vector3(-3f, 0.5f, -3f));
         Item(l, 80, new Vector3(3f, 0.5f, -3f));
      });
      Woods woods = One<Woods>();
      WaterPub water = One<WaterPub>();
      Click(woods.transform.position);
      Kit.Run(3f);
      // Without item 5, clicking the woods only makes the hero say entry 14.
      Assert.Equal(TorvotoTranslate.use.gMain(14), gameplay.mission.heroSayText.text);
      Click(new Vector3(-3f, 0.5f, -3f));
      Kit.Run(4f);
      Click(woods.transform.position);
      Kit.Run(3.3f);
      // With item 5, by 3.3 s the axe shows, the woods object is swapped for woodRbObj and the
      // window's collider is enabled. Two seconds later the axe is put away.
      Assert.True(hero.axe.activeSelf && woods.woodRbObj.activeSelf && !woods.gameObject.activeSelf);
      Assert.True(woods.windowOpen.GetComponent<BoxCollider>().enabled);
      Kit.Run(2f);
      Assert.False(hero.axe.activeSelf);

      // The type 80 item is then carried to the water, which must finish the water and leave an
      // ActionInfo whose text ends with entry 136.
      Click(new Vector3(3f, 0.5f, -3f));
      Kit.Run(4f);
      Click(water.transform.position);
      Kit.Run(4f);
      Kit.NoErrors();
      Assert.True(water.IsDone());
      Assert.Contains(Object.FindObjectsOfType<ActionInfo>(), a => a.infoTx.text.EndsWith(TorvotoTranslate.use.gMain(136)));
   }

   [Fact]
   public void CrackedSafeOpensAndWhatTheHeroTakesFillsTheMissionBars() {
      // device3 is saved before boot for the safe crack.
      Boot(() => Saves.use.keep("device3", 1));
      EnterMission(1, l => {
         Vector3 at = new Vector3(4f, 1f, 4f);
         SafeObj safe = Child(l, "Safe", at).AddComponent<SafeObj>();
         Child(safe.transform, "usePos", new Vector3(4f, 0f, 2.5f));
         Child(safe.transform, "DirectPos", at);
         GameObject door = Child(safe.transform, "safeObj", at);
         door.AddComponent<BoxCollider>();
         door.AddComponent<MouseLockConnect>();
         // arrIntoObj holds the thing inside the safe, at (4,2,4), which the test clicks once the
         // safe is open.
         safe.isSafeBox = true; safe.isY = true; safe.openPos = 90f;
         safe.arrIntoObj = new[] { Usable<Thing>(l, "th2", new Vector3(4f, 2f, 4f)).gameObject };
         safe.gameObject.AddComponent<SafeAction>().crack = 1f;
         // The money pickup is worth 250.
         Usable<Money>(l, "Money", new Vector3(-4f, 0.5f, 4f)).numberOfMoney = 250;
      });
      SafeObj safe = One<SafeObj>();
      GameObject thing = One<Thing>().gameObject, money = One<Money>().gameObject;
      MissionUI ui = gameplay.mission;
      Click(safe.transform.position);
      Kit.Run(3f);
      // Cracking only unlocks the safe, and the second click opens it.
      Assert.False(safe.isLocked);
      Click(safe.transform.position);
      Kit.Run(2f);
      Assert.True(safe.isOpen);
      Click(new Vector3(4f, 2f, 4f));
      Kit.Run(3f);
      // The thing fills the thing bar to 200/3815, about 0.052, which the label shows as 5%.
      Assert.Equal("5%", ui.thingTx.text);
      Assert.Equal(200f / 3815f, ui.thingScale.fillAmount, 4);
      Click(new Vector3(-4f, 0.5f, 4f));
      Kit.Run(5f);
      Kit.NoErrors();
      // 250 money fills exactly half the money bar, shown as 50%, and both picked objects are
      // hidden.
      Assert.Equal("50%", ui.moneyTx.text);
      Assert.Equal(0.5f, ui.moneyScale.fillAmount);
      Assert.False(thing.activeSelf || money.activeSelf);
   }

   [Fact]
   public void AOneTimeThingIsRememberedAndUnlocksItsAchievementButIsNotCounted() {
      Boot();
      EnterMission(1, l => {
         ThingJust j = Usable<ThingJust>(l, "Popcorn", new Vector3(4f, 0.5f, 4f));
         // typeJust names the saved key thingjust_popcorn, which records the pickup as 1.
         j.typeJust = "popcorn"; j.setType = 2;
      });
      GameObject popcorn = One<ThingJust>().gameObject;
      Click(new Vector3(4f, 0.5f, 4f));
      Kit.Run(4f);
      Kit.NoErrors();
      Assert.False(popcorn.activeSelf);
      // A one-time thing leaves the thing bar at 0% but unlocks achievement ACH_7.
      Assert.Equal("0%", gameplay.mission.thingTx.text);
      Assert.Equal(1, Saves.use.save("thingjust_popcorn"));
      Assert.True(Facepunch.Steamworks.SteamUserStats.IsAchievementUnlocked("ACH_7"));
   }

   [Fact]
   public void CrackingAnAlarmedDoorRunsTheAlertCountdownAndCallsThePolice() {
      Boot(() => Saves.use.keep("device1", 1));
      // Mission 5, with a crack-10 door guarded by the alarm panel built at (-5,1,5).
      EnterMission(5, l => RoomDoor(l, new Vector3(3f, 1f, 5f), crack: 10f, alarm: Alarm(l, new Vector3(-5f, 1f, 5f)).gameObject));
      Door door = One<Door>();
      Click(door.transform.position);
      // By 2.5 s the crack has set off the alert (entry 45), with its countdown partly run and no
      // police yet. 1.5 s later the alert is gone and police mode is on. A PoliceTable is spawned
      // showing entry 114 and 00:36, and stress music plays.
      Kit.Run(2.5f);
      GameObject alert = AlertPanel();
      Assert.True(alert.activeSelf && !Main.policeMode);
      Assert.Equal(TorvotoTranslate.use.gMain(45), Said(alert, "desTx"));
      Assert.InRange(alert.GetComponent<AlertPanel>().alertScale.fillAmount, 0.1f, 0.9f);
      Kit.Run(1.5f);
      Kit.NoErrors();
      GameObject police = GameObject.Find("PoliceTable(Clone)");
      Assert.True(Main.policeMode && !alert.activeSelf);
      Assert.Equal(TorvotoTranslate.use.gMain(114), Said(police, "DesTx"));
      Assert.Equal("00:36", Said(police, "TimerTx"));
      Assert.Equal("Music/stressMusic", Music.use.musicSource.clip.name);
   }

   [Fact]
   public void AStoppedCrackOrACrackedAlarmFirstCallsNoPolice() {
      // Both device1 and device2 are saved, since this test cracks both the door and the alarm
      // panel.
      Boot(() => { Saves.use.keep("device1", 1); Saves.use.keep("device2", 1); });
      EnterMission(5, l => RoomDoor(l, new Vector3(3f, 1f, 5f), crack: 10f, alarm: Alarm(l, new Vector3(-5f, 1f, 5f)).gameObject));
      Door door = One<Door>();
      SecureAlarm alarm = One<SecureAlarm>();
      GameObject alert = AlertPanel();
      Click(door.transform.position);
      Kit.Run(2.5f);
      Assert.True(alert.activeSelf);
      // A click with the second argument 1 stops the crack midway. The alert closes, no police are
      // called and the door stays locked.
      Click(new Vector3(0f, 0f, -5f), 1);
      Kit.Run(3f);
      Assert.False(alert.activeSelf || Main.policeMode);
      Assert.True(door.locked);

      // Cracking the alarm first disarms it and switches the box to offState. The door crack after
      // that runs to the end without police.
      Click(alarm.transform.position);
      Kit.Run(5f);
      Assert.False(alarm.isSecure || alarm.transform.Find("onState").gameObject.activeSelf);
      Assert.True(One<AlarmBox>().transform.Find("offState").gameObject.activeSelf);
      Click(door.transform.position);
      Kit.Run(7f);
      Kit.NoErrors();
      Assert.False(door.locked || Main.policeMode);
   }

   [Fact]
   public void TheHeroSeenByACameraIsCountedDownAndThePoliceCalled() {
      Boot();
      EnterMission(5, l => SecurityCamera(l, new Vector3(-5f, 1f, -5f), new Vector3(5f, 1f, 5f)));
      GameObject alert = AlertPanel();
      // Walking into the camera zone at (-5,0,-5) raises the alert with entry 46 and shows
      // zoneCamera. 1.5 s later the police come with entry 113, where the door alarm used 114.
      Click(new Vector3(-5f, 0f, -5f));
      Kit.Run(1.6f);
      Assert.True(alert.activeSelf && !Main.policeMode);
      Assert.Equal(TorvotoTranslate.use.gMain(46), Said(alert, "desTx"));
      Assert.True(One<CameraSecure>().zoneCamera.activeSelf);
      Kit.Run(1.5f);
      Kit.NoErrors();
      Assert.True(Main.policeMode && !alert.activeSelf);
      Assert.Equal(TorvotoTranslate.use.gMain(113), Said(GameObject.Find("PoliceTable(Clone)"), "DesTx"));
   }

   [Fact]
   public void ACameraSwitchedOffByItsCrackedButtonSeesNoOne() {
      Boot(() => Saves.use.keep("device2", 1));
      EnterMission(5, l => SecurityCamera(l, new Vector3(-5f, 1f, -5f), new Vector3(5f, 1f, 5f)));
      // The button at (5,1,5) is cracked first. Afterwards the eye's collider is off and its
      // onState hidden.
      Click(new Vector3(5f, 1f, 5f));
      Kit.Run(4f);
      CameraBox eye = One<CameraBox>();
      Assert.False(eye.GetComponent<BoxCollider>().enabled || eye.transform.Find("onState").gameObject.activeSelf);
      Click(new Vector3(-5f, 0f, -5f));
      Kit.Run(8f);
      // The hero must reach the zone centre, within 0.6, without any alert or police.
      Assert.True(Vector3.Distance(new Vector3(-5f, 0f, -5f), hero.transform.position) < 0.6f);
      Kit.NoErrors();
      Assert.False(AlertPanel().activeSelf || Main.policeMode);
   }

   [Fact]
   public void TheHeroHidesInACabinetOutOfReachAndComesOutOnTheNextClick() {
      Boot();
      EnterMission(1, l => {
         Vector3 at = new Vector3(4f, 1f, 4f);
         // HideObj's stand point usePos is (4,0,2.5), and its hiding point DirectPos is (4,0,4).
         HideObj cab = Child(l, "Cabinet", at).AddComponent<HideObj>();
         Child(cab.transform, "usePos", new Vector3(4f, 0f, 2.5f));
         Child(cab.transform, "DirectPos", new Vector3(4f, 0f, 4f));
         GameObject box = Child(cab.transform, "boxObj", at);
         box.AddComponent<BoxCollider>().size = new Vector3(1.5f, 2f, 1.5f);
         box.AddComponent<MouseConnect>();
         Child(cab.transform, "door1"); Child(cab.transform, "door2");
      });
      Vector3 cabinet = new Vector3(4f, 1f, 4f);
      Click(cabinet);
      Kit.Run(5f);
      // While hidden, the hero sits at DirectPos with its capsule collider off, and a click
      // elsewhere leaves it there.
      Assert.True(hero.hideMode && !hero.GetComponent<CapsuleCollider>().enabled);
      Assert.Equal(new Vector3(4f, 0f, 4f), hero.transform.position);
      Click(new Vector3(-5f, 0f, -5f));
      Kit.Run(2f);
      Assert.Equal(new Vector3(4f, 0f, 4f), hero.transform.position);
      // Clicking the cabinet again brings the hero out to usePos, with the hide and animation
      // flags cleared and the collider back on.
      Click(cabinet);
      Kit.Run(3f);
      Kit.NoErrors();
      Assert.False(hero.hideMode || hero.isAnimation);
      Assert.True(hero.GetComponent<CapsuleCollider>().enabled);
      Assert.Equal(new Vector3(4f, 0f, 2.5f), hero.transform.position);
   }

   [Fact]
   public void TheHeroJumpsDownFromAJumpPlace() {
      Boot();
      EnterMission(1, l => {
         JumpPlace j = Usable<JumpPlace>(l, "Jump", new Vector3(4f, 0.5f, 4f), typeof(MouseConnect));
         // The jump uses two more markers: usePos2 above at (4,1,5) and usePos3 below at (4,-1,7).
         Child(j.transform, "usePos2", new Vector3(4f, 1f, 5f));
         Child(j.transform, "usePos3", new Vector3(4f, -1f, 7f));
      });
      Click(new Vector3(4f, 0.5f, 4f));
      Kit.Run(2.5f);
      // During the jump the agent and collider are off. Afterwards both are on and the hero stands
      // at (5,0,7).
      Assert.False(hero.agent.enabled || hero.GetComponent<CapsuleCollider>().enabled);
      Kit.Run(2f);
      Kit.NoErrors();
      Assert.True(hero.agent.enabled && hero.GetComponent<CapsuleCollider>().enabled);
      Assert.Equal(new Vector3(5f, 0f, 7f), hero.transform.position);
   }

   [Fact]
   public void GadgetsOpenTheGarageAndTheSecretRoomSwitchTheLampAndDropThePicture() {
      Boot();
      EnterMission(1, l => {
         ElectroButton e = Usable<ElectroButton>(l, "Electro", new Vector3(-6f, 1f, 6f), typeof(MouseConnect));
         Child(e.transform, "Lever");
         SecretRoom r = Usable<SecretRoom>(l, "Secret", new Vector3(6f, 1f, 6f), typeof(MouseConnect));
         // The secret door starts at local x 9.38, so its slide can be measured against 6.94.
         r.doorObj.transform.localPosition = new Vector3(9.38f, 0f, 0f);
         Child(r.transform, "buttonOn"); Child(r.transform, "buttonOff");
         Lamp lamp = Usable<Lamp>(l, "Lamp", new Vector3(6f, 1f, -6f), typeof(MouseConnect));
         Child(lamp.transform, "lamp1"); Child(lamp.transform, "lamp1off");
         PicturePoker2 p = Usable<PicturePoker2>(l, "Picture", new Vector3(-6f, 1f, -6f), typeof(MouseConnect));
         p.alarmObj.AddComponent<BoxCollider>();
      });
      ElectroButton electro = One<ElectroButton>();
      SecretRoom secret = One<SecretRoom>();
      Lamp lamp = One<Lamp>();
      PicturePoker2 picture = One<PicturePoker2>();
      // Each gadget is clicked in turn, with 6 s for walking and the action.
      foreach (Component c in new Component[] { electro, secret, lamp, picture }) { Click(c.transform.position); Kit.Run(6f); }
      Kit.NoErrors();
      Assert.True(electro.IsDone() && electro.gateLinks.activeSelf);
      // Expected results: the garage door is lifted above local y 4.37 with gateLinks on. The
      // secret door has slid below local x 6.94 with link, light and buttonOff shown. The lamp's
      // lights and lamp1 are off with lamp1off shown. The picture has dropped below y -1.55, with
      // its own collider off and alarmObj's collider on.
      Assert.True(electro.doorObj.transform.localPosition.y > 4.37f);
      Assert.True(secret.IsDone() && secret.linkObj.activeSelf && secret.lightObj.activeSelf);
      Assert.True(secret.doorObj.transform.localPosition.x < 6.94f && secret.transform.Find("buttonOff").gameObject.activeSelf);
      Assert.False(lamp.lights.activeSelf || lamp.transform.Find("lamp1").gameObject.activeSelf);
      Assert.True(lamp.transform.Find("lamp1off").gameObject.activeSelf);
      Assert.True(picture.transform.position.y < -1.55f && picture.alarmObj.GetComponent<BoxCollider>().enabled);
      Assert.False(picture.GetComponent<BoxCollider>().enabled);
   }
}
