/*
 * Tests the offices, relax scene, home, city, action feed and tutorial end to end. Each test boots
 * the world through WorldKit, seeds save values with Saves.use.keep, and drives play with clicks,
 * key presses and direct UI button calls. Kit.Run and Kit.Frames advance time, and the asserts
 * then check texts, save values, active objects, camera settings and the music clip. Tests that
 * open an office or its UI register those prefabs with WorldKit.Offices before the world starts,
 * either passed to Boot or called beforehand. Each test also checks Kit.NoErrors along the way.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OfficeTests {
   /// <summary>
   /// Returns the first active object of type T, or null when there is none, so several asserts use
   /// a null result to show that a UI has closed.
   /// </summary>
   static T Find<T>() where T : Object { return Object.FindObjectOfType<T>(); }

   [Fact]
   public void CarDealerSellsACarThatWaitsAtHome() {
      // Passing Offices to Boot registers the office prefabs before the world's Start runs, which
      // EnterOffice needs.
      WorldKit.Boot(WorldKit.Offices);
      Saves.use.keep("overallmoney", 30000);
      WorldKit.EnterOffice("AUTO");
      Assert.True(Main.officeMode);
      AutoUI ui = Find<AutoUI>();
      // The panel opens on the car already owned, with 30000 saved and shown with a thousands
      // separator.
      Assert.Equal("$ 30,000", ui.moneyTx.text);
      Assert.Equal("your car", ui.priceTx.text);
      ui.NextBT();
      Assert.Equal("$ 25,000", ui.priceTx.text);
      Assert.True(ui.btBuy.activeSelf && ui.b1.activeSelf);
      // Buying the 25000 car from 30000 leaves 5000 and selects it, so currentCar becomes 2.
      ui.BuyBT();
      Assert.Equal("$ 5,000", ui.moneyTx.text);
      Assert.Equal("your car", ui.priceTx.text);
      Assert.Equal(2, Saves.use.save("currentCar"));

      ui.CloseBT();
      // Two seconds lets the close finish and hand control back to the open world before the mode
      // flags are read.
      Kit.Run(2f);
      Kit.NoErrors();
      Assert.True(Main.openMode && !Main.officeMode);
      Assert.Null(Find<AutoUI>());
      GameObject[] cars = Find<ToiletPaper>().cars;
      // A currentCar of 2 shows cars[1] at home and hides cars[0], the car owned at the start.
      Assert.True(cars[1].activeSelf && !cars[0].activeSelf);
      Assert.True(WorldKit.hero.gameObject.activeSelf && WorldKit.gameplay.heroTab.gameObject.activeSelf);
      Assert.Equal("Music/bgWorld", Music.use.musicSource.clip.name);
   }

   [Fact]
   public void CarDealerRefusesACarTooDearAndChoosesAnOwnedCarWithoutChargingAgain() {
      WorldKit.Boot(WorldKit.Offices);
      Saves.use.keep("overallmoney", 30000);
      WorldKit.EnterOffice("AUTO");
      AutoUI ui = Find<AutoUI>();
      // Two steps forward reach the 40000 car, which is dearer than the 30000 saved.
      ui.NextBT(); ui.NextBT();
      Assert.Equal("$ 40,000", ui.priceTx.text);
      Assert.True(ui.btBuy.activeSelf && !ui.b1.activeSelf && ui.b2.activeSelf);
      ui.BuyBT();
      // The refused purchase leaves car3 unowned, the money at 30000 and the current car at 1.
      Assert.Equal(0, Saves.use.save("car3"));
      Assert.Equal(30000, Saves.use.save("overallmoney"));
      Assert.Equal(1, Saves.use.save("currentCar"));

      ui.PrevBT();
      ui.BuyBT();
      ui.PrevBT();
      // For an owned car, Chose replaces Buy.
      Assert.True(ui.btChose.activeSelf && !ui.btBuy.activeSelf);
      ui.ChoseBT();
      Assert.Equal("your car", ui.priceTx.text);
      ui.NextBT();
      // The bought car is owned now, so no price is shown and choosing it again costs nothing.
      Assert.True(ui.btChose.activeSelf && !ui.btBuy.activeSelf && !ui.priceTx.gameObject.activeSelf);
      ui.ChoseBT();
      Assert.Equal(2, Saves.use.save("currentCar"));
      Assert.Equal(5000, Saves.use.save("overallmoney"));
      Kit.NoErrors();
   }

   [Fact]
   public void PawnshopAfterAMissionGivesTheNextMissionAndANewTool() {
      WorldKit.Boot(WorldKit.Offices);
      Saves.use.keep("tutorial1", 1);
      Saves.use.keep("tutorial2", 1);
      Saves.use.keep("pawnshop", 3);
      Saves.use.keep("slotMission3", 1);
      WorldKit.EnterOffice("PAWN");
      Dialog dialog = Find<Dialog>();
      Assert.Equal(TorvotoTranslate.use.gDialog(30), dialog.text.text);
      Assert.True(dialog.iconPawn.activeSelf && !dialog.iconHero.activeSelf);
      // Each Space press shows the next line, 31 to 36. The press for 37 closes the dialog, so
      // that pass checks no text.
      for (int i = 31; i <= 37; i++) {
         Kit.Press(KeyCode.Space);
         Kit.Run(0.3f);
         if (i <= 36) Assert.Equal(TorvotoTranslate.use.gDialog(i), dialog.text.text);
      }
      Assert.False(dialog.gameObject.activeSelf);
      // The tool notice appears about two seconds after the dialog closes. The further five
      // seconds let the office close back to the open world.
      Kit.Run(2f);
      Assert.Equal("New tool: drill", Find<ActionInfo>().infoTx.text);
      Kit.Run(5f);
      Kit.NoErrors();
      Assert.True(Main.openMode && !Main.officeMode);
      Assert.Equal(1, Saves.use.save("device3"));
      // Several notices can be on screen at once, so the mission notice is looked for among all of
      // them rather than with Find.
      Assert.Contains(Object.FindObjectsOfType<ActionInfo>(), a => a.infoTx.text == "Received a new mission:Cinema");
      Map map = WorldKit.gameplay.map;
      map.OpenMap();
      // Map slots are built in order Slot1 to Slot13, so child 3 is Slot4, the mission titled
      // CINEMA. Slot5, the next one, stays hidden and no new-level icon shows.
      Assert.True(map.levels.transform.GetChild(3).gameObject.activeSelf);
      Assert.False(map.levels.transform.GetChild(4).gameObject.activeSelf || map.iconNewLevel.activeSelf);
   }

   [Fact]
   public void RenovationAgencyRenovatesTheHome() {
      WorldKit.Boot(WorldKit.Offices);
      Saves.use.keep("overallmoney", 5000);
      WorldKit.EnterOffice("REPAIR");
      RepairSlot[] slots = Find<RepairUI>().GetComponentsInChildren<RepairSlot>();
      Assert.Equal("$ 4,000", slots[1].priceTx.text);
      Assert.Equal("BUY", slots[1].desTx.text);
      Assert.True(slots[1].b1.activeSelf && slots[2].b2.activeSelf);
      // Buying the second slot for 4000 out of 5000 leaves 1000 and marks it as the current
      // design.
      slots[1].BuyHome();
      Assert.Equal("$ 1,000", slots[1].moneyTx.text);
      Assert.Equal("CURRENT DESIGN", slots[1].desTx.text);
      Assert.True(Facepunch.Steamworks.SteamUserStats.IsAchievementUnlocked("ACH_4"));
      Find<RepairUI>().CloseBT();
      Kit.Run(2f);
      Kit.NoErrors();
      House house = Find<House>();
      // After the agency closes, the house shows homes[2] and its nav object and hides the
      // starting home, homes[0].
      Assert.True(house.homes[2].activeSelf && house.homesNav[2].activeSelf && !house.homes[0].activeSelf);
   }

   [Fact]
   public void PubShowsItsViewsAndLeavesOnAHeldKeyStripClubOnEscape() {
      WorldKit.Boot(WorldKit.Offices);
      WorldKit.EnterOffice("PUB");
      Transform cam = WorldKit.Cam.transform;
      Assert.Equal("Music/jazzMusic", Music.use.musicSource.clip.name);
      // On entry the camera stands at the first view spot from WorldKit.Views.
      Assert.Equal(new Vector3(0f, 5f, -10f), cam.position);
      // A one-second hold is too short to leave. Office mode stays on, and the close gauge is left
      // partly filled.
      Input.Hold(KeyCode.Space);
      Kit.Run(1f);
      Input.Release(KeyCode.Space);
      Kit.Run(1f);
      Assert.True(Main.officeMode);
      Assert.True(Find<CloseUI>().scaleClose.fillAmount > 0f);
      Kit.Run(1f);
      // A second later the camera is at the second view spot.
      Assert.Equal(new Vector3(10f, 5f, -10f), cam.position);
      // A hold of 2.5 seconds completes the close gauge, and the pub returns to the open world.
      Input.Hold(KeyCode.Space);
      Kit.Run(2.5f);
      Input.Release(KeyCode.Space);
      Kit.Run(2f);
      Assert.True(Main.openMode && !Main.officeMode);
      Assert.Null(Find<CloseUI>());

      WorldKit.EnterOffice("STRIP");
      // The strip club changes the field of view from the world camera's 12 to 58.
      Assert.Equal(58f, WorldKit.Cam.fieldOfView);
      Kit.Press(KeyCode.Escape);
      Kit.Run(2f);
      Kit.NoErrors();
      Assert.True(Main.openMode && !Main.officeMode);
      Assert.Equal("Music/bgWorld", Music.use.musicSource.clip.name);
   }

   /// <summary>
   /// Builds a Relax object on a bare canvas and runs half a second so it can start. The pause menu
   /// and title the tests read are found under that canvas afterwards.
   /// </summary>
   static Relax RelaxScene() {
      GameObject canvas = new GameObject("Canvas");
      canvas.AddComponent<Canvas>();
      Relax relax = new GameObject("Relax").AddComponent<Relax>();
      relax.canvasUI = canvas;
      Kit.Run(0.5f);
      return relax;
   }

   [Fact]
   public void RelaxShowsTheFinalTitleOnceAndGoesBackToWork() {
      // No world scene is built here, only the booted player, the prefabs and the office UI
      // prefabs that Relax loads.
      Kit.Booted();
      WorldKit.Prefabs();
      WorldKit.Offices();
      // With these saves the relax scene shows the final title. After that onFinalGo reads 2,
      // which is the value asserted below.
      Saves.use.keep("onRelax", 2);
      Saves.use.keep("onFinalGo", 1);
      Relax relax = RelaxScene();
      Transform canvas = relax.canvasUI.transform;
      PauseMenu pause = canvas.GetComponentInChildren<PauseMenu>(true);
      Assert.Equal("Music/relaxMusic", Music.use.musicSource.clip.name);
      Assert.False(LoaderBg.use.gameObject.activeSelf || pause.gameObject.activeSelf);
      Assert.True(relax.gameObject.activeSelf);
      Transform title = canvas.Find("FinalTitle(Clone)");
      // The title takes the pause menu's scale.
      Assert.Equal(pause.transform.localScale, title.localScale);
      Assert.Equal(2, Saves.use.save("onFinalGo"));

      Kit.Press(KeyCode.Escape);
      Assert.True(pause.gameObject.activeSelf && pause.endBT.activeSelf);
      Assert.Equal("Return to work", pause.restartText.text);
      Assert.Equal("QUIT", pause.endText.text);
      // BackToGame hides the menu, so Escape must open it again before RestartMission.
      pause.BackToGame();
      Assert.False(pause.gameObject.activeSelf);
      Kit.Press(KeyCode.Escape);
      pause.RestartMission();
      Kit.Run(0.3f);
      Kit.NoErrors();
      // Loop records the scene loads asked for, and returning to work asks for the Game scene and
      // resets onRelax to 0.
      Assert.Equal("Game", Loop.ScenesRequested.Last());
      Assert.Equal(0, Saves.use.save("onRelax"));
   }

   [Fact]
   public void TravelAgencyFliesToRelaxAndQuittingThereLeavesANewGameItsMapAndPause() {
      WorldKit.Boot(WorldKit.Offices);
      Saves.use.keep("overallmoney", 130000);
      WorldKit.EnterOffice("AGENCY");
      TravelSlot[] slots = Find<RelaxUI>().GetComponentsInChildren<TravelSlot>();
      // The first travel slot costs 120000, so 130000 saved leaves 10000 after the first BuyHome.
      Assert.Equal("Mexico, Cancun", slots[0].namePlace.text);
      Assert.Equal("$ 120,000", slots[0].price.text);
      Assert.True(slots[0].b1.activeSelf && slots[1].b2.activeSelf);
      slots[0].BuyHome();
      Assert.Equal("FLY TO", slots[0].desTx.text);
      Assert.Equal(10000, Saves.use.save("overallmoney"));
      // On a bought slot, BuyHome flies there and asks for the Relax1 scene.
      slots[0].BuyHome();
      Kit.Run(0.3f);
      Assert.Equal("Relax1", Loop.ScenesRequested.Last());

      // The relax scene is built here with RelaxScene and its pause menu is read from the canvas.
      PauseMenu pause = RelaxScene().canvasUI.GetComponentInChildren<PauseMenu>(true);
      Kit.Press(KeyCode.Escape);
      pause.EndMission();
      Kit.Run(0.3f);
      Assert.Equal("Menu", Loop.ScenesRequested.Last());

      Saves.use.ClearData(); // a new game from the menu (SureYes), which then loads the world again
      // A fresh world scene is then run for 1.5 seconds, as Boot does.
      WorldKit.Scene();
      Kit.Run(1.5f);
      WorldKit.gameplay.map.OpenMap();
      Assert.True(WorldKit.gameplay.map.gameObject.activeSelf);
      WorldKit.gameplay.map.CloseMap();
      // Escape is pressed only after the map closes, and it must then open the pause menu.
      Kit.Press(KeyCode.Escape);
      Kit.NoErrors();
      Assert.True(WorldKit.gameplay.pauseS.gameObject.activeSelf);
   }

   [Fact]
   public void HeroTabShowsRecordsAndEachToolWithItsOwnSkillLevel() {
      WorldKit.Boot();
      Saves s = Saves.use;
      // Besides the money, crime and police counts, the per-mission saves feed the tab's perfect
      // count, which shows 1.
      s.keep("overallmoney", 12345); s.keep("crime", 7); s.keep("policeCatch", 2);
      s.keep("money1", 500); s.keep("things1", 3815); s.keep("money2", 3000);
      s.keep("device1", 2); s.keep("device3", 1);
      s.keep("heroState1level", 4); s.keep("heroState2level", 6); s.keep("heroState3level", 9);
      s.keepF("heroState3exp", 5f);
      Kit.Press(KeyCode.F);
      HeroTab tab = WorldKit.gameplay.heroTab;
      Assert.True(tab.tab.activeSelf);
      Assert.Equal(new[] { "$ 12,345", "7", "2", "1" }, new[] { tab.money.text, tab.crime.text, tab.cops.text, tab.perfect.text });
      DeviceSlot[] d = tab.devices;
      // device1 and device3 fill the first two slots with lockpick and drill, and the third slot
      // shows no tool.
      Assert.Equal(new[] { "lockpick", "drill", "" }, d.Select(x => x.name.text));
      Assert.Equal(new[] { "picks the locks", "cracks the safe", "" }, d.Select(x => x.des.text));
      Assert.Equal("No tool found", d[2].noDeviceText.text);
      // Each slot shows its own tool's skill level. The drill, in the second slot, reads
      // heroState3level (9), and the empty third slot reads heroState2level (6).
      Assert.Equal(new[] { "4", "9", "6" }, d.Select(x => x.level.text));
      // Only heroState3exp is saved, so only the drill slot's gauge is filled, at 0.5.
      Assert.Equal(new[] { 0f, 0.5f, 0f }, d.Select(x => x.levelScale.fillAmount));
      Assert.True(d[0].devices.transform.GetChild(1).gameObject.activeSelf && d[1].devices.transform.GetChild(2).gameObject.activeSelf);
      Kit.Press(KeyCode.Escape);
      Kit.NoErrors();
      // Escape here closes the tab and must not also open the pause menu.
      Assert.False(tab.tab.activeSelf);
      Assert.False(WorldKit.gameplay.pauseS.gameObject.activeSelf);
   }

   [Fact]
   public void HomeItemsPayBonusesCollectPaperAndUnlockAchievements() {
      Thing cash = null, paper = null;
      // The items are placed inside the Boot callback, so they exist before the world starts.
      // Every toilet paper except number 17 is saved as collected.
      WorldKit.Boot(() => {
         foreach (int n in new[] { 6, 8, 10, 13, 18, 19, 21, 22 }) Saves.use.keep("homething" + n, 1);
         foreach (int n in Saves.use.paper) if (n != 17) Saves.use.keep("toiletPaper" + n, 1);
         cash = WorldKit.Usable<Thing>(null, "it23", new Vector3(-22f, 0.5f, -4f));
         paper = WorldKit.Usable<Thing>(null, "it17", new Vector3(-18f, 0.5f, -4f));
      });
      WorldKit.Click(cash.transform.position);
      Kit.Run(3f);
      Assert.False(cash.gameObject.activeSelf);
      // The suitcase of cash adds 10000 to an empty balance.
      Assert.Equal(10000, Saves.use.save("overallmoney"));
      Assert.Equal("Stolen suitcase of cash of $10000", Find<ActionInfo>().infoTx.text);
      // This achievement is still locked after the cash and is expected unlocked only once the
      // last paper is collected.
      Assert.False(Facepunch.Steamworks.SteamUserStats.IsAchievementUnlocked("ACH_2"));
      WorldKit.Click(paper.transform.position);
      Kit.Run(3f);
      Assert.Equal(1, Saves.use.save("toiletPaper17"));
      // Collecting paper 17 saves it and adds no money.
      Assert.Equal(10000, Saves.use.save("overallmoney"));
      Assert.True(Facepunch.Steamworks.SteamUserStats.IsAchievementUnlocked("ACH_1") && Facepunch.Steamworks.SteamUserStats.IsAchievementUnlocked("ACH_2"));

      ToiletPaper wall = Find<ToiletPaper>();
      // 14 of the wall's 15 paper children are shown.
      Assert.Equal(14, Enumerable.Range(0, 15).Count(i => wall.papers.transform.GetChild(i).gameObject.activeSelf));
      WorldKit.Click(wall.transform.position);
      Kit.Run(5f);
      HeroTab tab = WorldKit.gameplay.heroTab;
      Assert.True(tab.talkPanel.activeSelf);
      Assert.StartsWith("It`s my collection", tab.heroSayText.text);
      // Clicking the wall zooms the camera to 52 while the hero speaks, and Space returns it to
      // the world's 12.
      Assert.Equal(52f, WorldKit.Cam.fieldOfView);
      Kit.Run(2.5f);
      Assert.False(tab.talkPanel.activeSelf);
      Kit.Press(KeyCode.Space);
      Assert.Equal(12f, WorldKit.Cam.fieldOfView);

      // A new object with the used item's name it23 and a RemoveHomeObj is destroyed within one
      // frame. Unity compares destroyed objects equal to null.
      GameObject again = new GameObject("it23");
      again.AddComponent<RemoveHomeObj>();
      Kit.Frames(1);
      Kit.NoErrors();
      Assert.True(again == null);
   }

   [Fact]
   public void CityLivesTheHomelessManTalksAndTheHeroStepsOffTheRoad() {
      // A fixed random seed makes the caller pick the same phone point on every run.
      Random.InitState(7);
      WorldKit.Boot(() => { WorldKit.Offices(); Saves.use.keep("slotMission10", 1); });
      Man caller = Find<Man>();
      Assert.True(caller.phone.activeSelf);
      Assert.Equal(new Vector3(-45f, 0f, 10f), caller.transform.position); // the last of the two phone points
      HomelessCity homeless = Find<HomelessCity>();
      WorldKit.Click(homeless.transform.position);
      Kit.Run(6f);
      Dialog dialog = Find<Dialog>();
      Assert.Equal("Hey, buddy, you wanna earn a hundred bucks?", dialog.text.text);
      Assert.True(dialog.iconHero.activeSelf && !WorldKit.gameplay.heroTab.gameObject.activeSelf);
      for (int i = 141; i <= 143; i++) {
         Kit.Press(KeyCode.Space);
         Assert.Equal(TorvotoTranslate.use.gMain(i), dialog.text.text);
      }
      Assert.True(dialog.iconHomeless.activeSelf);
      Kit.Press(KeyCode.Space);
      // The last press destroys the dialog, shows the hero tab again and saves homeless as 1.
      Assert.True(dialog == null && WorldKit.gameplay.heroTab.gameObject.activeSelf);
      Assert.Equal(1, Saves.use.save("homeless"));
      // Forty seconds lets the homeless man leave and the city spawn more walkers and cars.
      Kit.Run(40f);
      Assert.False(homeless.gameObject.activeSelf);
      Assert.True(Object.FindObjectsOfType<Man>().Length > 1 && Object.FindObjectsOfType<CarCity>().Length > 0);

      Transform hero = WorldKit.hero.transform;
      WorldKit.Click(new Vector3(-20f, 0f, 15f));
      // Both loops are capped at 1500 frames, so a hero that never arrives fails the assert
      // instead of hanging. The first loop waits until the hero reaches z 11, and the second until
      // he enters hide mode.
      for (int i = 0; i < 1500 && hero.position.z < 11f; i++) Kit.Frames(1);
      bool stepped = false;
      for (int i = 0; i < 1500 && !stepped; i++) { Kit.Frames(1); stepped = WorldKit.hero.hideMode; }
      Assert.True(stepped);
      Kit.Run(3f);
      Kit.NoErrors();
      // After stepping aside, the hero must end outside the band 9.5 < z < 22.5 and be out of hide
      // mode.
      Assert.True(hero.position.z <= 9.5f || hero.position.z >= 22.5f, hero.position.ToString());
      Assert.False(WorldKit.hero.hideMode);
   }

   [Fact]
   public void ActionFeedKeepsSixMessagesDropsTheOldestExpiresAndClearsForTheMap() {
      WorldKit.Boot();
      Gameplay g = WorldKit.gameplay;
      // Seven money notices are added, for 100 to 700.
      for (int i = 1; i <= 7; i++) g.AddActionInfo(4, 100 * i);
      Kit.Frames(1);
      ActionInfo[] feed = Object.FindObjectsOfType<ActionInfo>();
      // All six texts are "Money $" plus three digits, so ordering by length and then by text
      // gives 200 to 700. The 100 notice, the oldest, was dropped.
      Assert.Equal(Enumerable.Range(2, 6).Select(i => "Money $" + 100 * i), feed.Select(a => a.infoTx.text).OrderBy(t => t.Length).ThenBy(t => t));
      Assert.All(feed, a => Assert.Same(g.canvasUI.transform, a.transform.parent));
      // The newest notice sits at the top slot, (-660, 300), on the UI canvas.
      Assert.Equal(new Vector3(-660f, 300f, 0f), feed.Single(a => a.infoTx.text == "Money $700").transform.localPosition);
      // Six hundred frames outlast every notice.
      Kit.Frames(600);
      Assert.Empty(Object.FindObjectsOfType<ActionInfo>());

      g.AddActionInfo(1, 136);
      Assert.Equal("A laxative is added", Find<ActionInfo>().infoTx.text);
      // Opening the map removes a notice that is still showing.
      g.map.OpenMap();
      Kit.Frames(1);
      Kit.NoErrors();
      Assert.Empty(Object.FindObjectsOfType<ActionInfo>());
   }

   /// <summary>The first mission as the tutorial walks it: a key, the door it opens, cash and three things
   /// worth half the haul.</summary>
   static void Tom(Transform level) {
      // The key's typePlay is 1, matching the door's needKey of 1 below.
      WorldKit.Usable<ThingPlay>(level, "ipKey", new Vector3(3f, 0.5f, 0f)).typePlay = 1;
      Door door = WorldKit.Add<Door>(level, "Door", new Vector3(0f, 0f, 6f));
      door.locked = true;
      door.needKey = 1;
      // The door is given the level's nav room and the named markers under [OBJ]. DoorObj is the
      // clickable leaf, with a collider and MouseLockConnect.
      door.surface = level.GetComponentInChildren<NavRoom>();
      GameObject obj = WorldKit.Child(door.transform, "[OBJ]");
      WorldKit.Child(obj.transform, "Inside", new Vector3(0f, 0f, 7f));
      WorldKit.Child(obj.transform, "Outside", new Vector3(0f, 0f, 5f));
      WorldKit.Child(obj.transform, "EnterLink");
      WorldKit.Child(obj.transform, "DoorOpenNM");
      WorldKit.Child(obj.transform, "DirectPos", new Vector3(0f, 0f, 6f));
      GameObject leaf = WorldKit.Child(door.transform, "DoorObj", new Vector3(0f, 1f, 6f));
      leaf.AddComponent<BoxCollider>();
      leaf.AddComponent<MouseLockConnect>();
      // The cash gives 500, and three things follow.
      WorldKit.Usable<Money>(level, "Money", new Vector3(-3f, 0.5f, 0f)).numberOfMoney = 500;
      WorldKit.Usable<Thing>(level, "it14", new Vector3(-3f, 0.5f, -3f));
      WorldKit.Usable<Thing>(level, "it15", new Vector3(0f, 0.5f, -3f));
      WorldKit.Usable<Thing>(level, "it20", new Vector3(3f, 0.5f, -3f));
   }

   [Fact]
   public void TutorialLeadsFromTheDeskThroughTheFirstMissionAndHome() {
      // The Tutorial object is added inside the Boot callback, so it exists when the world starts.
      WorldKit.Boot(() => { WorldKit.Offices(); new GameObject("Tutorial").AddComponent<Tutorial>(); });
      Gameplay g = WorldKit.gameplay;
      Dialog2 tip = Find<Dialog2>();
      Assert.Equal("My desk is perfect for planning robberies", tip.text.text);
      Assert.False(g.heroTab.gameObject.activeSelf);
      WorldKit.Click(Find<Desk>().transform.position);
      Kit.Run(3f);
      Assert.StartsWith("Here is the map of our town", tip.text.text);
      // The copter button stays hidden until the door is opened, and the car's collider stays off
      // until the loot is taken.
      Assert.False(g.mission.buttonCopter.activeSelf);
      WorldKit.EnterMission(1, Tom);
      Assert.Equal(TorvotoTranslate.use.gDialog(17), tip.text.text);
      TutorialMove move = Find<TutorialMove>();
      Assert.Equal("action", move.text1.text);
      Assert.False(g.car.GetComponent<BoxCollider>().enabled);

      // Clicks an object found by name and gives the hero three seconds to walk to it and use it.
      System.Action<string> take = name => { WorldKit.Click(GameObject.Find(name).transform.position); Kit.Run(3f); };
      take("ipKey");
      Assert.Equal(TorvotoTranslate.use.gDialog(18), tip.text.text);
      take("DoorObj");
      Assert.Equal(TorvotoTranslate.use.gDialog(19), tip.text.text);
      Assert.Equal("Click to show all interactive objects", Find<TutorialObjects>().text1.text);
      Assert.True(g.mission.buttonCopter.activeSelf);
      // Taking the cash and the three things completes the tutorial mission: tutorial1 becomes 1
      // and the car can be clicked.
      foreach (string n in new[] { "Money", "it14", "it15", "it20" }) take(n);
      Assert.Equal(TorvotoTranslate.use.gDialog(20), tip.text.text);
      Assert.Equal(1, Saves.use.save("tutorial1"));
      Assert.True(g.car.GetComponent<BoxCollider>().enabled);

      take(g.car.name);
      g.mission.EndCompletedYes();
      Kit.Run(4f);
      Assert.True(Main.openMode && move == null && Find<TutorialObjects>() == null);
      Assert.True(g.results.gameObject.activeSelf && !tip.gameObject.activeSelf);
      g.results.BTclose();
      Kit.Run(2.5f);
      Assert.True(tip.gameObject.activeSelf);
      Assert.Equal(TorvotoTranslate.use.gDialog(21), tip.text.text);
      // Opening the map ends the tutorial. The tip and the Tutorial are destroyed and the hero tab
      // is shown.
      g.map.OpenMap();
      Kit.Frames(1);
      Kit.NoErrors();
      Assert.True(tip == null && Find<Tutorial>() == null && g.heroTab.gameObject.activeSelf);
   }
}
