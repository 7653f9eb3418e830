/*
 * Plays whole missions through WorldKit and Kit. Each test boots, builds the mission's objects in
 * the EnterMission callback, then clicks in the world and runs game time in 0.02 s frames. It
 * asserts on animator states, positions, saved values and Main's static flags at set moments.
 * LockedDoor and Pub build shared fixtures. The times in the assertions add up, so every check
 * depends on each Kit.Run before it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GuardTests {
   /// <summary>A locked door between its outside (-z) and inside (+z) marks, cracked in crack2/100 units.</summary>
   static Door LockedDoor(Transform t, Vector3 pos) {
      // The [OBJ] child holds the Inside and Outside marks 1.5 units either side of the door along
      // z, plus three more marks at the door itself.
      Door d = WorldKit.Add<Door>(t, "Door", pos);
      d.locked = true;
      d.crack2 = 300f;
      Transform obj = WorldKit.Child(d.transform, "[OBJ]", pos).transform;
      WorldKit.Child(obj, "Inside", pos + new Vector3(0f, 0f, 1.5f));
      WorldKit.Child(obj, "Outside", pos - new Vector3(0f, 0f, 1.5f));
      foreach (string n in new[] { "EnterLink", "DoorOpenNM", "DirectPos" }) WorldKit.Child(obj, n, pos);
      // DoorObj sits one unit above the door; for the pub door at (3, 0, 6) that is the (3, 1, 6)
      // the homeless test clicks.
      WorldKit.Child(d.transform, "DoorObj", pos + Vector3.up).AddComponent<MouseLockConnect>().gameObject.AddComponent<BoxCollider>();
      return d;
   }

   /// <summary>The pub: a guard at his post, a locked door, a homeless man who comes in once it is
   /// broken, opening two inner doors on his way, and sends the guard off on a distraction, and the
   /// spot where the hero pays him.</summary>
   static void Pub(Transform t) {
      Guard g = WorldKit.Guard(t, new Vector3(-8f, 0f, 8f));
      WorldKit.Step(g, new Vector3(-8f, 0f, 8f), 1, 6000, 0);
      Distract dis = WorldKit.Add<Distract>(t, "HomelessDistract", new Vector3(-6f, 0f, 6f));
      WorldKit.Child(dis.transform, "actionObj").AddComponent<MouseConnect>();
      WorldKit.Child(dis.transform, "usePos"); WorldKit.Child(dis.transform, "DirectPos");
      dis.guard = g.gameObject;
      WorldKit.Step(dis, new Vector3(-8f, 0f, -4f));
      Homeless h = WorldKit.Add<Homeless>(t, "HomelessMan", new Vector3(-6f, 0f, 0f));
      GameObject skin = WorldKit.Child(h.transform, "Homeless", h.transform.position);
      skin.AddComponent<Animator>(); skin.AddComponent<UnityEngine.AI.NavMeshAgent>();
      // The two inner doors are 3 units apart along z and take the NavRoom found under the mission
      // root as their surface.
      h.doorObj = LockedDoor(t, new Vector3(3f, 0f, 6f)).gameObject;
      Door[] inner = { LockedDoor(t, new Vector3(8f, 0f, -6f)), LockedDoor(t, new Vector3(8f, 0f, -9f)) };
      foreach (Door d in inner) d.surface = t.GetComponentInChildren<NavRoom>();
      h.arrOpen = System.Array.ConvertAll(inner, d => d.gameObject);
      // These two steps differ only in their last argument, 0 and 1, one per entry of arrOpen. The
      // test expects both inner doors to end up opened and lockedGuard.
      GameObject door1 = WorldKit.Step(h, new Vector3(-6f, 0f, 2f), 2, 0), door2 = WorldKit.Step(h, new Vector3(-6f, 0f, 4f), 2, 1);
      GameObject comeIn = WorldKit.Step(h, new Vector3(-6f, 0f, 6f), 10);
      // GuardObjAction on comeIn points at the distraction. The last step plays Drunk Idle, the
      // state the test waits for.
      comeIn.AddComponent<GuardObjAction>().ActionObj = dis.gameObject;
      GameObject stay = WorldKit.Step(h, new Vector3(-6f, 0f, 6f), 8, 60000, 90);
      stay.AddComponent<GuardMoveAn>().anName = "Drunk Idle";
      h.arrWay = new[] { door1, door2, comeIn, stay };
      WorldKit.Usable<MoneyToHomeless>(t, "Pay", new Vector3(-3f, 0.5f, 3f), typeof(MouseConnect)).homeless = h;
   }

   [Fact]
   public void AGuardWhoSeesTheHeroChasesKicksAndTheMissionIsLost() {
      WorldKit.Boot();
      WorldKit.EnterMission(1, t => {
         Guard g = WorldKit.Guard(t, new Vector3(-8f, 0f, 8f));
         g.toRunDist = 4f;
         WorldKit.Step(g, new Vector3(-8f, 0f, 8f), 1, 6000, 90);
      });
      Guard guard = Object.FindObjectOfType<Guard>();
      Animator an = guard.skin.GetComponent<Animator>();
      // After 0.5 s the guard stands Idle at his post with his timer object shown.
      Kit.Run(0.5f);
      Assert.Equal("Idle", an.CurrentState());
      Assert.True(guard.timerGuard.activeSelf);

      // After the click at (0, 0, 6), the guard reacts and the hero's red particles play within
      // 0.5 s. By 1.5 s the guard is in Walking2, and by 2.5 s he kicks with the hero in kickMode.
      WorldKit.Click(new Vector3(0f, 0f, 6f));
      Kit.Run(0.5f);
      Assert.Equal("Reacting", an.CurrentState());
      Assert.True(WorldKit.hero.redPS.isPlaying);
      Kit.Run(1f);
      Assert.Equal("Walking2", an.CurrentState());
      Kit.Run(1f);
      Assert.Equal("Kicking", an.CurrentState());
      Assert.True(WorldKit.hero.kickMode);
      // Six more seconds bring the defeat tab titled gMain(54), one saved policeCatch and paused
      // gameplay.
      Kit.Run(6f);
      DefeatTab tab = Object.FindObjectOfType<DefeatTab>();
      Assert.Equal(TorvotoTranslate.use.gMain(54), tab.titleTx.text);
      Assert.Equal(1, Saves.use.save("policeCatch"));
      Assert.True(Main.gameplay.isPause);

      // One second after BackToHome, the world is active and the hero stands at (-25.5, 0, -7.63),
      // the same home spot the bomb test expects.
      tab.BackToHome();
      Kit.Run(1f);
      Assert.False(Main.missionMode);
      Assert.True(WorldKit.world.isActive);
      Assert.Equal(new Vector3(-25.5f, 0f, -7.63f), WorldKit.hero.transform.position);
      Kit.NoErrors();
   }

   [Fact]
   public void AHiddenHeroIsNotSeenByAGuardWhoLooksAtHisHidingPlace() {
      WorldKit.Boot();
      WorldKit.EnterMission(1, t => {
         HideObj cab = WorldKit.Usable<HideObj>(t, "Cabinet", new Vector3(0f, 0.5f, 5f));
         WorldKit.Child(cab.transform, "boxObj", cab.transform.position).AddComponent<MouseConnect>().gameObject.AddComponent<BoxCollider>().size = Vector3.one * 1.2f;
         WorldKit.Child(cab.transform, "door1");
         WorldKit.Child(cab.transform, "door2");
         // Both steps share the post. After six seconds the guard is expected to face +x within
         // one degree.
         Guard g = WorldKit.Guard(t, new Vector3(-8f, 0f, 3.5f));
         WorldKit.Step(g, new Vector3(-8f, 0f, 3.5f), 1, 240, 270);
         WorldKit.Step(g, new Vector3(-8f, 0f, 3.5f), 1, 6000, 90);
      });
      Guard guard = Object.FindObjectOfType<Guard>();
      Animator an = guard.skin.GetComponent<Animator>();
      Vector3 cabinet = new Vector3(0f, 0.5f, 5f);
      // Six seconds after the click the hero is in hideMode at z 5 to three decimals, and the
      // guard stays Idle without heroMode.
      WorldKit.Click(cabinet);
      Kit.Run(6f);
      Assert.True(WorldKit.hero.hideMode);
      Assert.Equal(5f, WorldKit.hero.transform.position.z, 3);
      Assert.True(Vector3.Angle(Vector3.right, guard.skin.transform.forward) < 1f);
      Assert.Equal("Idle", an.CurrentState());
      Assert.False(guard.heroMode || WorldKit.hero.redPS.isPlaying);

      // A second click leaves the cabinet, and within 1.5 s the same guard sees the hero and
      // reacts.
      WorldKit.Click(cabinet);
      Kit.Run(1.5f);
      Assert.False(WorldKit.hero.hideMode);
      Assert.True(guard.heroMode);
      Assert.Equal("Reacting", an.CurrentState());
      Kit.NoErrors();
   }

   [Fact]
   public void ARouterBrokenWhileTheGuardStandsSendsHimOffAndHisZoneIsOffTillHeIsBack() {
      WorldKit.Boot();
      WorldKit.EnterMission(1, t => {
         Guard g = WorldKit.Guard(t, new Vector3(-8f, 0f, 8f));
         WorldKit.Step(g, new Vector3(-8f, 0f, 8f), 1, 6000, 0);
         Distract router = WorldKit.Usable<Distract>(t, "Router", new Vector3(4f, 0.5f, 4f));
         WorldKit.Child(router.transform, "actionObj", router.transform.position).AddComponent<MouseConnect>().gameObject.AddComponent<BoxCollider>().size = Vector3.one * 1.2f;
         router.guard = g.gameObject;
         router.guardMove = 1;
         router.typeName = "Router";
         WorldKit.Step(router, new Vector3(-8f, 0f, -4f), 1, 120, 180);
         // DistractZoneAlarm holds the Zone object whose active state the test follows.
         router.gameObject.AddComponent<DistractZoneAlarm>().zoneObj = WorldKit.Child(t, "Zone");
      });
      Guard guard = Object.FindObjectOfType<Guard>();
      GameObject zone = Object.FindObjectOfType<DistractZoneAlarm>().zoneObj;
      Animator an = guard.skin.GetComponent<Animator>();
      // By 2.5 s the hero is in ButtonDown, the guard walks away and the zone is off. By 6.5 s the
      // guard stands Idle within 0.1 of (-8, 0, -4).
      WorldKit.Click(new Vector3(4f, 0.5f, 4f));
      Kit.Run(2.5f);
      Assert.Equal("ButtonDown", WorldKit.hero.an.CurrentState());
      Assert.Equal("Walking", an.CurrentState());
      Assert.False(zone.activeSelf);
      Kit.Run(4f);
      Assert.Equal("Idle", an.CurrentState());
      Assert.True(Vector3.Distance(new Vector3(-8f, 0f, -4f), guard.skin.transform.position) < 0.1f);
      // At 8.5 s the distraction is over and the zone is back on. By 12.5 s the guard is again
      // within 0.1 of his post.
      Kit.Run(2f);
      Assert.False(guard.distractMode);
      Assert.True(zone.activeSelf);
      Kit.Run(4f);
      Assert.True(Vector3.Distance(new Vector3(-8f, 0f, 8f), guard.skin.transform.position) < 0.1f);
      Kit.NoErrors();
   }

   [Fact]
   public void ACashRegisterOpenedAfterTheGuardsFirstRoundIsFoundOnTheNextAndThePoliceAreCalled() {
      WorldKit.Boot();
      WorldKit.EnterMission(1, t => {
         SafeObj cash = WorldKit.Usable<SafeObj>(t, "Cash", new Vector3(4f, 0.5f, 4f));
         cash.nameSafe = "cash";
         cash.openPos = 90f;
         WorldKit.Child(cash.transform, "safeObj", cash.transform.position).AddComponent<MouseLockConnect>().gameObject.AddComponent<BoxCollider>().size = Vector3.one * 1.2f;
         Guard g = WorldKit.Guard(t, new Vector3(-8f, 0f, 8f));
         WorldKit.Step(g, new Vector3(-8f, 0f, 8f), 1, 120, 0);
         // Only the second step carries GuardSafeCheck, so an open register is found on that step.
         WorldKit.Step(g, new Vector3(-8f, 0f, 8f), 15).AddComponent<GuardSafeCheck>().safeObj = cash.gameObject;
      });
      SafeObj s = Object.FindObjectOfType<SafeObj>();
      WorldKit.Click(s.transform.position);
      // At 2.6 s the register is open and no police are called. 2.5 s later policeMode is on and
      // the table shows gMain(115).
      Kit.Run(2.6f);
      Assert.True(s.isOpen);
      Assert.False(Main.policeMode);
      Kit.Run(2.5f);
      Assert.True(Main.policeMode);
      // PoliceTable(Clone) is the name Unity gives an instantiated copy of a PoliceTable object.
      Assert.Equal(TorvotoTranslate.use.gMain(115), GameObject.Find("PoliceTable(Clone)").transform.Find("DesTx").GetComponent<TMPro.TextMeshProUGUI>().text);
      Kit.NoErrors();
   }

   [Fact]
   public void AGuardFindsTheCrackedSafeCallsThePoliceWhoArriveAndPatrol() {
      WorldKit.Boot(() => Saves.use.keep("device3", 5));
      WorldKit.EnterMission(6, t => {
         SafeObj safe = WorldKit.Usable<SafeObj>(t, "Safe", new Vector3(4f, 0.5f, 4f));
         safe.locked = true;
         safe.isSafeBox = true;
         safe.crack2 = 300f;
         WorldKit.Child(safe.transform, "safeObj", safe.transform.position).AddComponent<MouseLockConnect>().gameObject.AddComponent<BoxCollider>().size = Vector3.one * 1.2f;
         Guard g = WorldKit.Guard(t, new Vector3(-8f, 0f, 8f));
         WorldKit.Step(g, new Vector3(-8f, 0f, 8f), 1, 300, 0);
         WorldKit.Step(g, new Vector3(-8f, 0f, 8f), 6).AddComponent<GuardSafeCheck>().safeObj = safe.gameObject;
         // The police car's first waypoint is moved out to (-40, 0, -40).
         t.GetComponentInChildren<PoliceCar>().arrWay[0].transform.position = new Vector3(-40f, 0f, -40f);
      });
      SafeObj s = Object.FindObjectOfType<SafeObj>();
      Animator an = Object.FindObjectOfType<Guard>().skin.GetComponent<Animator>();
      WorldKit.Click(s.transform.position);
      // At 4 s the safe is unlocked. At 5.5 s the guard is on the phone, police mode is on with
      // gMain(119), and the stress music plays.
      Kit.Run(4f);
      Assert.False(s.locked);
      Assert.False(Main.policeMode);
      Kit.Run(1.5f);
      Assert.Equal("Talking On A Cell Phone", an.CurrentState());
      Assert.True(Main.policeMode);
      GameObject table = GameObject.Find("PoliceTable(Clone)");
      Assert.Equal(TorvotoTranslate.use.gMain(119), table.transform.Find("DesTx").GetComponent<TMPro.TextMeshProUGUI>().text);
      Assert.Equal("Music/stressMusic", Music.use.musicSource.clip.name);
      // Five seconds after the call the timer reads 00:05 and the police have not arrived. Eight
      // seconds further they have, and arrGuards holds three guards.
      Kit.Run(5f);
      Assert.Equal("00:05", table.transform.Find("TimerTx").GetComponent<TMPro.TextMeshProUGUI>().text);
      Assert.False(Main.policeArrival);
      Kit.Run(8f);
      Assert.True(Main.policeArrival);
      Assert.Equal(3, Main.gameplay.arrGuards.Count);
      Guard cop = Main.gameplay.arrGuards[1];
      Vector3 was = cop.skin.transform.position;
      Kit.Run(1f);
      Assert.Equal("Walking", cop.skin.GetComponent<Animator>().CurrentState());
      Assert.True(Vector3.Distance(was, cop.skin.transform.position) > 3f);
      Kit.NoErrors();
   }

   [Fact]
   public void EscapingByCarSavesTheBestResultAndRaisesCrimeAt50And100Percent() {
      WorldKit.Boot();
      // money3 3000 is the stored best for mission 3 and overallmoney 1000 the running total.
      Saves.use.keep("money3", 3000);
      Saves.use.keep("overallmoney", 1000);
      Saves.use.keep("pawnshop", 3);
      Saves.use.keep("pawnshopNext", 0);
      WorldKit.EnterMission(3, t => {
         WorldKit.Usable<Money>(t, "Money", new Vector3(3f, 0.3f, 3f)).numberOfMoney = 5000;
         WorldKit.Usable<Thing>(t, "Th30", new Vector3(-3f, 0.5f, 3f));
         WorldKit.Usable<Thing>(t, "Th32", new Vector3(-3f, 0.5f, -3f));
      });
      Gameplay g = Main.gameplay;
      // The hero takes the money, then each thing, then clicks the car, with 3 s after each click.
      foreach (Vector3 p in new[] { new Vector3(3f, 0.3f, 3f), new Vector3(-3f, 0.5f, 3f), new Vector3(-3f, 0.5f, -3f), g.car.transform.position }) {
         WorldKit.Click(p);
         Kit.Run(3f);
      }
      // EndCompletedYes hides the hero at once, and 3.6 s later the results tab is up with mission
      // mode off.
      Assert.True(g.mission.tableEnd.activeSelf && g.isPause);
      g.mission.EndCompletedYes();
      Assert.False(WorldKit.hero.gameObject.activeSelf);
      Kit.Run(3.6f);
      ResultTab r = g.results;
      Assert.True(r.gameObject.activeSelf);
      Assert.False(Main.missionMode);
      Assert.Equal(TorvotoTranslate.use.gMain(3), r.nameMissionTx.text);
      // money3 becomes the new best of 5000. The total grows by 2000, the margin over the old best
      // of 3000, plus 210 for the things: 1000 + 2000 + 210 = 3210.
      Assert.Equal(5000, Saves.use.save("money3"));
      Assert.Equal(210, Saves.use.save("things3"));
      Assert.Equal(1000 + 2000 + 210, Saves.use.save("overallmoney"));
      Assert.Equal(4, Saves.use.save("crime"));
      Assert.Equal(1, Saves.use.save("goldMission3"));
      Assert.Equal(1, Saves.use.save("pawnshopNext"));
      Assert.True(Facepunch.Steamworks.SteamUserStats.IsAchievementUnlocked("ACH_13"));
      Kit.Run(1.6f);
      // 1.6 s later the amounts appear after a dollar sign, grouped as ReformT groups them.
      Assert.Equal("$ 5,000", r.moneyTx.text);
      Assert.Equal("$ 210", r.thingsTx.text);
      Assert.True(r.bestIcon1.activeSelf && r.bestIcon2.activeSelf);
      r.BTclose();
      Assert.False(r.gameObject.activeSelf);
      Assert.Equal("Music/bgWorld", Music.use.musicSource.clip.name);
      Kit.NoErrors();
   }

   [Fact]
   public void TheBikeIsStolenOnceTheGateIsOpenAndTheKeysAreTaken() {
      WorldKit.Boot();
      WorldKit.EnterMission(13, t => {
         Bike bike = WorldKit.Usable<Bike>(t, "Bike", new Vector3(0f, 0.5f, 5f), typeof(MouseConnect));
         bike.electroObj = WorldKit.Usable<ElectroButton>(t, "Electro", new Vector3(-5f, 0.5f, 0f), typeof(MouseConnect)).gameObject;
         WorldKit.Child(bike.electroObj.transform, "Lever");
         bike.keysObj = WorldKit.Usable<BikeKeys>(t, "Keys", new Vector3(5f, 0.5f, 0f), typeof(MouseConnect)).gameObject;
      });
      Gameplay g = Main.gameplay;
      BikeKeys keys = Object.FindObjectOfType<Bike>().keysObj.GetComponent<BikeKeys>();
      // Clicking the bike first only makes the hero say gMain(20). After the electro button is
      // used, a second try gives gMain(21).
      WorldKit.Click(new Vector3(0f, 0.5f, 5f));
      Kit.Run(2f);
      Assert.Equal(TorvotoTranslate.use.gMain(20), g.mission.heroSayText.text);
      WorldKit.Click(new Vector3(-5f, 0.5f, 0f));
      Kit.Run(3f);
      WorldKit.Click(new Vector3(0f, 0.5f, 5f));
      Kit.Run(3f);
      Assert.Equal(TorvotoTranslate.use.gMain(21), g.mission.heroSayText.text);
      keys.ToShow(); // as the level does: no script of the game calls ToShow
      // Once ToShow has run, clicking the keys hides them and shows the mission item. The bike can
      // then be ridden, and 5 s later the results are saved.
      WorldKit.Click(new Vector3(5f, 0.5f, 0f));
      Kit.Run(3f);
      Assert.False(keys.gameObject.activeSelf);
      Assert.True(g.mission.item.gameObject.activeSelf);
      WorldKit.Click(new Vector3(0f, 0.5f, 5f));
      Kit.Run(3f);
      Assert.Equal("Bike", WorldKit.hero.an.CurrentState());
      Kit.Run(5f);
      Assert.True(g.results.gameObject.activeSelf);
      Assert.Equal(1, Saves.use.save("stolenbike"));
      Assert.Equal(400000, Saves.use.save("things13"));
      Assert.Equal(11, Saves.use.save("crime"));
      Assert.True(Facepunch.Steamworks.SteamUserStats.IsAchievementUnlocked("ACH_6"));
      Kit.NoErrors();
   }

   [Fact]
   public void ThePaidHomelessComesInOnceTheDoorIsBrokenAndDistractsTheGuard() {
      // The save holds homeless 1 and device1 5 before the Pub scene is built.
      WorldKit.Boot(() => { Saves.use.keep("homeless", 1); Saves.use.keep("device1", 5); });
      WorldKit.EnterMission(10, Pub);
      Guard guard = Object.FindObjectOfType<Guard>();
      Animator man = Object.FindObjectOfType<Homeless>().transform.Find("Homeless").GetComponent<Animator>();
      Assert.Equal("Sitting Dazed", man.CurrentState());
      // Paying plays the hero's Sell state by 1.3 s, yet a second later the man still sits: paying
      // alone does not bring him.
      WorldKit.Click(new Vector3(-3f, 0.5f, 3f));
      Kit.Run(1.3f);
      Assert.Equal("Sell", WorldKit.hero.an.CurrentState());
      Kit.Run(1f);
      Assert.Equal("Sitting Dazed", man.CurrentState());
      // Breaking the door unlocks it within 4 s and the man walks. Two seconds later he stands in
      // Drunk Idle with both inner doors opened, and the guard walks off distracted.
      WorldKit.Click(new Vector3(3f, 1f, 6f));
      Kit.Run(4f);
      Assert.False(Object.FindObjectOfType<Homeless>().doorObj.GetComponent<Door>().locked);
      Assert.Equal("Walking", man.CurrentState());
      Kit.Run(2f);
      Assert.Equal("Drunk Idle", man.CurrentState());
      Assert.All(Object.FindObjectOfType<Homeless>().arrOpen, d => Assert.True(d.GetComponent<Door>().lockedGuard && d.GetComponent<Door>().opened));
      Assert.True(guard.distractMode);
      Assert.Equal("Walking", guard.skin.GetComponent<Animator>().CurrentState());
      Kit.NoErrors();
   }

   [Fact]
   public void RobbersCalledByTheHeroArriveAndThePoliceCalledThenComeForThem() {
      WorldKit.Boot();
      WorldKit.EnterMission(7, t => {
         Robbers rob = WorldKit.Add<Robbers>(t, "Robbers");
         GameObject[] men = new GameObject[4];
         Vector3[] posts = { new Vector3(-14.84f, 0f, -36f), new Vector3(-14.84f, 0f, -43.56f), new Vector3(-7f, 0f, -43f), new Vector3(-0.37f, 0f, -43f) };
         for (int i = 0; i < 4; i++) {
            Guard man = WorldKit.Guard(t, Vector3.zero);
            // All four men are non-aggressive Guards at their own posts: the first two are the
            // robbers and the last two the police.
            man.aggressiveMode = false;
            WorldKit.Step(man, posts[i], 1, 60000, 180);
            men[i] = man.gameObject;
         }
         rob.robber1 = men[0]; rob.robber2 = men[1]; rob.police1 = men[2]; rob.police2 = men[3];
         rob.carWheels = WorldKit.Fill(rob.car.AddComponent<CarWheels>());
         rob.carWheels2 = WorldKit.Fill(rob.carPolice.AddComponent<CarWheels>());
         rob.mainDoor = LockedDoor(t, new Vector3(8f, 0f, 0f));
         Distract run = WorldKit.Add<Distract>(t, "RunAway");
         foreach (string n in new[] { "actionObj", "usePos", "DirectPos" }) WorldKit.Child(run.transform, n).AddComponent<MouseConnect>();
         run.guard = men[1];
         // RunAway sends men[1], the second robber, to (-30, 0, -43).
         WorldKit.Step(run, new Vector3(-30f, 0f, -43f), 1, 60000, 0);
         rob.dis2 = run.gameObject;
         GameObject zone = WorldKit.Child(t, "CallZone", new Vector3(0f, 1f, 5f));
         zone.AddComponent<BoxCollider>().isTrigger = true;
         zone.AddComponent<Rigidbody>().isKinematic = true;
         // The call zone is a trigger box with a kinematic Rigidbody that carries CallRobbers, and
         // the click at (0, 0, 5) falls on it.
         rob.callRobbersS = zone.AddComponent<CallRobbers>();
      });
      Robbers r = Object.FindObjectOfType<Robbers>();
      // By 1.5 s the robbers' car is out, the camera is at a field of view of 17 and the world is
      // inactive. By 4.5 s both robbers are out and the world is active again.
      WorldKit.Click(new Vector3(0f, 0f, 5f));
      Kit.Run(1.5f);
      Assert.True(r.car.activeSelf);
      Assert.Equal(17f, WorldKit.world.cam.fieldOfView);
      Assert.False(WorldKit.world.isActive);
      Kit.Run(3f);
      Assert.True(r.robber1.activeSelf && r.robber2.activeSelf);
      Assert.True(WorldKit.world.isActive);

      Main.gameplay.CallPolice(1); // as a camera that spots the hero does
      // In this mission the call brings the police car for the robbers instead: no police mode and
      // no police table.
      Assert.False(Main.policeMode);
      Assert.Null(GameObject.Find("PoliceTable(Clone)"));
      Assert.True(r.carPolice.activeSelf);
      Kit.Run(4f);
      Assert.True(r.police1.activeSelf && r.police2.activeSelf);
      // Four seconds on, both police are out and the second robber is in distractMode within 1.6
      // units of the RunAway spot.
      Guard robber = r.robber2.GetComponent<Guard>();
      Assert.True(robber.distractMode);
      Assert.True(Vector3.Distance(new Vector3(-30f, 0f, -43f), robber.skin.transform.position) <= 1.6f);
      Kit.NoErrors();
   }

   [Fact]
   public void WithBothBombsPlacedTheHeroBlowsUpTheLairAndIsBackHomeWithTheResults() {
      WorldKit.Boot();
      WorldKit.EnterMission(12, t => {
         WorldKit.Usable<Money>(t, "Money", new Vector3(3f, 0.3f, 3f)).numberOfMoney = 2500;
         Guard g = WorldKit.Guard(t, new Vector3(-8f, 0f, -8f));
         WorldKit.Step(g, new Vector3(-8f, 0f, -8f), 1, 60000, 180);
         // The lair's 4 by 2 by 4 BoxCollider becomes a trigger with a kinematic Rigidbody; its
         // two BombZones lie at x = -5 and x = 5.
         BombExpodeZone lair = WorldKit.Usable<BombExpodeZone>(t, "Lair", new Vector3(0f, 1f, 6f), typeof(MouseConnect));
         BoxCollider box = lair.GetComponent<BoxCollider>();
         box.size = new Vector3(4f, 2f, 4f);
         box.isTrigger = true;
         lair.gameObject.AddComponent<Rigidbody>().isKinematic = true;
         lair.bombs = new[] { -5f, 5f }.Select(x => WorldKit.Usable<BombZone>(t, "Bomb", new Vector3(x, 0.5f, 0f), typeof(MouseConnect)).gameObject).ToArray();
      });
      BombZone[] bombs = Object.FindObjectsOfType<BombZone>();
      Animator guard = Object.FindObjectOfType<Guard>().skin.GetComponent<Animator>();
      WorldKit.Click(new Vector3(3f, 0.3f, 3f));
      Kit.Run(3f);
      WorldKit.Click(bombs[0].transform.position);
      Kit.Run(4f);
      Assert.True(bombs[0].isPlaced);
      // With only one bomb placed, clicking the lair leaves the guard Idle.
      WorldKit.Click(new Vector3(0f, 1f, 6f));
      Kit.Run(2.5f);
      Assert.Equal("Idle", guard.CurrentState());
      WorldKit.Click(bombs[1].transform.position);
      Kit.Run(4f);
      Assert.True(bombs[1].isPlaced);
      // With both bombs placed, the same click sets the guard to BikerLoop2, walks the hero off
      // and moves the world to (861, 17, -477). Three seconds later the mission is over, the lair
      // is destroyed and money12 holds 2500.
      WorldKit.Click(new Vector3(0f, 1f, 6f));
      Kit.Run(2f);
      Assert.Equal("BikerLoop2", guard.CurrentState());
      Assert.Equal("Walking", WorldKit.hero.an.CurrentState());
      Assert.Equal(new Vector3(861f, 17f, -477f), WorldKit.world.transform.position);
      Kit.Run(3f);
      Assert.False(Main.missionMode);
      Assert.Null(Object.FindObjectOfType<BombExpodeZone>());
      Assert.Equal(new Vector3(-25.5f, 0f, -7.63f), WorldKit.hero.transform.position);
      Assert.True(Main.gameplay.results.gameObject.activeSelf);
      Assert.Equal(2500, Saves.use.save("money12"));
      Kit.NoErrors();
   }

   [Fact]
   public void TheStripGirlRightClickedCallsTheBikerToTheKitchenAndGoesThereToo() {
      WorldKit.Boot(() => Saves.use.keep("stripGirl", 1)); // as a save that holds it: no script of the game sets it
      Vector3 stage = new Vector3(4f, 0f, 6f), kitchen = new Vector3(-6f, 0f, -4f);
      WorldKit.EnterMission(12, t => {
         Guard biker = WorldKit.Guard(t, new Vector3(-8f, 0f, 8f));
         WorldKit.Step(biker, new Vector3(-8f, 0f, 8f), 1, 60000, 0);
         Distract dis = WorldKit.Add<Distract>(t, "KitchenDistract", kitchen);
         WorldKit.Child(dis.transform, "actionObj").AddComponent<MouseConnect>();
         WorldKit.Child(dis.transform, "usePos"); WorldKit.Child(dis.transform, "DirectPos");
         dis.guard = biker.gameObject;
         WorldKit.Step(dis, new Vector3(-8f, 0f, -4f), 1, 60000, 180);
         // The Dancer is a separate Stripgirl whose Animator should be in StripDance1. The girl
         // who walks is the StripDistract, seen through its GuardSkin child.
         WorldKit.Add<Stripgirl>(t, "Dancer", new Vector3(0f, 0.5f, 8f)).gameObject.AddComponent<Animator>();
         StripDistract girl = WorldKit.Add<StripDistract>(t, "Girl", stage);
         GameObject skin = WorldKit.Child(girl.transform, "GuardSkin", stage);
         skin.AddComponent<Animator>(); skin.AddComponent<UnityEngine.AI.NavMeshAgent>(); skin.AddComponent<MouseConnect>(); skin.AddComponent<CapsuleCollider>();
         WaitBikerKitchen wait = WorldKit.Child(t, "WaitBiker").AddComponent<WaitBikerKitchen>();
         wait.biker = biker.gameObject; wait.distract = dis.gameObject; wait.girl = girl.gameObject;
         GameObject stay = WorldKit.Step(girl, stage, 3, 0, 180), call = WorldKit.Step(girl, stage, 14), beckon = WorldKit.Step(girl, stage, 8, 60000, 180), there = WorldKit.Step(girl, kitchen, 3);
         // The chained assignment gives both stay and there the Girl Idle state. The call step's
         // GuardObjAction targets WaitBikerKitchen.
         stay.AddComponent<GuardMoveAn>().anName = there.AddComponent<GuardMoveAn>().anName = "Girl Idle";
         call.AddComponent<GuardObjAction>().ActionObj = wait.gameObject;
         beckon.AddComponent<GuardMoveAn>().anName = "Girl Wave";
         girl.arrWay = new[] { stay, call, beckon, there };
      });
      Guard guard = Object.FindObjectOfType<Guard>();
      Animator an = Object.FindObjectOfType<StripDistract>().transform.Find("GuardSkin").GetComponent<Animator>();
      Transform girlT = an.transform;
      Assert.Equal("StripDance1", Object.FindObjectOfType<Stripgirl>().GetComponent<Animator>().CurrentState());
      Assert.Equal("Girl Idle", an.CurrentState());
      // With no click, she stays in Girl Idle for 2 s and the biker is not distracted.
      Kit.Run(2f);
      Assert.Equal("Girl Idle", an.CurrentState());
      Assert.False(guard.distractMode);

      // The second argument 1 gives the right click in the test's name. Half a second later she
      // walks and the biker walks off distracted.
      WorldKit.Click(stage + new Vector3(0f, 0.5f, 0f), 1);
      Kit.Run(0.5f);
      Assert.Equal("Girl Walk", an.CurrentState());
      Assert.True(guard.distractMode);
      Assert.Equal("Walking", guard.skin.GetComponent<Animator>().CurrentState());
      // After 6 s both have arrived: she is within 0.1 of the kitchen in Girl Idle, and he is
      // within 0.1 of (-8, 0, -4), standing Idle.
      Kit.Run(6f);
      Assert.True(Vector3.Distance(kitchen, girlT.position) < 0.1f);
      Assert.Equal("Girl Idle", an.CurrentState());
      Assert.True(Vector3.Distance(new Vector3(-8f, 0f, -4f), guard.skin.transform.position) < 0.1f);
      Assert.Equal("Idle", guard.skin.GetComponent<Animator>().CurrentState());
      Kit.NoErrors();
   }
}
