using UnityEngine;
using Xunit;

public class GuardTests {
   [Fact]
   public void J31_AGuardWhoSeesTheHeroChasesKicksAndTheMissionIsLost() {
      WorldKit.Boot();
      Guard guard = null;
      WorldKit.EnterMission(1, t => {
         guard = WorldKit.Guard(t, new Vector3(-8f, 0f, 8f));
         guard.toRunDist = 4f;
         WorldKit.Step(guard, new Vector3(-8f, 0f, 8f), 1, 6000, 90);
      });
      guard = Object.FindObjectOfType<Guard>();
      Animator an = guard.skin.GetComponent<Animator>();
      Kit.Run(0.5f);
      Assert.Equal("Idle", an.CurrentState());
      Assert.True(guard.timerGuard.activeSelf);

      WorldKit.Click(new Vector3(0f, 0f, 6f));
      Kit.Run(0.5f);
      Assert.Equal("Reacting", an.CurrentState());
      Assert.True(WorldKit.hero.redPS.isPlaying);
      Kit.Run(1f);
      Assert.Equal("Walking2", an.CurrentState());
      Kit.Run(1f);
      Assert.Equal("Kicking", an.CurrentState());
      Assert.True(WorldKit.hero.kickMode);
      Kit.Run(6f);
      DefeatTab tab = Object.FindObjectOfType<DefeatTab>();
      Assert.Equal(TorvotoTranslate.use.gMain(54), tab.titleTx.text);
      Assert.Equal(1, Saves.use.save("policeCatch"));
      Assert.True(Main.gameplay.isPause);

      tab.BackToHome();
      Kit.Run(1f);
      Assert.False(Main.missionMode);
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
         Guard g = WorldKit.Guard(t, new Vector3(-8f, 0f, 3.5f));
         WorldKit.Step(g, new Vector3(-8f, 0f, 3.5f), 1, 240, 270);
         WorldKit.Step(g, new Vector3(-8f, 0f, 3.5f), 1, 6000, 90);
      });
      Guard guard = Object.FindObjectOfType<Guard>();
      Animator an = guard.skin.GetComponent<Animator>();
      Vector3 cabinet = new Vector3(0f, 0.5f, 5f);
      WorldKit.Click(cabinet);
      Kit.Run(6f);
      Assert.True(WorldKit.hero.hideMode);
      Assert.Equal(5f, WorldKit.hero.transform.position.z, 3);
      Assert.True(Vector3.Angle(Vector3.right, guard.skin.transform.forward) < 1f);
      Assert.Equal("Idle", an.CurrentState());
      Assert.False(guard.heroMode || WorldKit.hero.redPS.isPlaying);

      WorldKit.Click(cabinet);
      Kit.Run(1.5f);
      Assert.False(WorldKit.hero.hideMode);
      Assert.True(guard.heroMode);
      Assert.Equal("Reacting", an.CurrentState());
      Kit.NoErrors();
   }

   [Fact]
   public void J32_AGuardFindsTheCrackedSafeCallsThePoliceWhoArriveAndPatrol() {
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
         t.GetComponentInChildren<PoliceCar>().arrWay[0].transform.position = new Vector3(-40f, 0f, -40f);
      });
      SafeObj s = Object.FindObjectOfType<SafeObj>();
      Animator an = Object.FindObjectOfType<Guard>().skin.GetComponent<Animator>();
      WorldKit.Click(s.transform.position);
      Kit.Run(4f);
      Assert.False(s.locked);
      Assert.False(Main.policeMode);
      Kit.Run(1.5f);
      Assert.Equal("Talking On A Cell Phone", an.CurrentState());
      Assert.True(Main.policeMode);
      GameObject table = GameObject.Find("PoliceTable(Clone)");
      Assert.Equal(TorvotoTranslate.use.gMain(119), table.transform.Find("DesTx").GetComponent<TMPro.TextMeshProUGUI>().text);
      Assert.Equal("Music/stressMusic", Music.use.musicSource.clip.name);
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
}
