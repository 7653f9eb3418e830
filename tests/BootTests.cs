/*
 * Drives the game's boot path through the Kit helpers: a fresh or restarted player, the one-time
 * InitiatorGame set-up, and frames stepped at a fixed 0.02 s. Several tests change the save store
 * and then restart with the save folder kept, so whatever they read back has passed through the
 * save file.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Facepunch.Steamworks;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Xunit;

public class BootTests {
   [Fact]
   public void PreloaderShowsLoaderAndAsksForMenu() {
      // The English loading text is read first. Language 2 is then saved and the player restarted
      // without set-up, so only the Preloader can have brought the saved choice back.
      Kit.Booted();
      string english = TorvotoTranslate.use.gMain(36);
      Saves.use.keep("languageGame", 2);
      Saves.use.SaveData();
      Kit.Restart(false);
      string dir = Application.persistentDataPath;
      new GameObject("Preloader").AddComponent<Preloader>();
      // Four frames of 0.02 s show the translated loader text while no scene has been requested
      // yet. Three more frames bring the single request for Menu.
      Kit.Frames(4, 0.02f);
      Assert.Equal("Ru", Main.typeLanguage);
      Assert.Equal(TorvotoTranslate.use.gMain(36), LoaderBg.use.loaderText.text);
      Assert.NotEqual(english, LoaderBg.use.loaderText.text);
      Assert.Empty(Loop.ScenesRequested);
      Kit.Frames(3, 0.02f);
      Assert.Equal(new[] { "Menu" }, Loop.ScenesRequested);
      Assert.True(LoaderBg.use.gameObject.activeInHierarchy);

      // A second Preloader must not add another Saves object.
      new GameObject("Preloader").AddComponent<Preloader>();
      Assert.Single(Object.FindObjectsOfType<Saves>());
      // The save file is removed so that its reappearance can only come from the write that
      // Application.Quit triggers.
      File.Delete(Path.Combine(dir, "playerData.deq"));
      Application.Quit();
      Assert.True(File.Exists(Path.Combine(dir, "playerData.deq")));
      Kit.NoErrors();
   }

   [Fact]
   public void InitSaveWritesDefaultsAndKeptValuesComeBack() {
      string dir = Kit.Fresh();
      ScriptableObject.CreateInstance<InitiatorGame>().Init();
      Assert.True(File.Exists(Path.Combine(dir, "playerData.deq")));
      Assert.Equal(1, Saves.use.save("slotMission1"));
      Assert.Equal(0, Saves.use.save("slotMission2"));

      Saves.use.keep("overallmoney", 1234);
      Saves.use.keepF("volumeMusic", 0.25f);
      // notRegistered is not among the defaults, so after the restart reading it is expected to
      // throw KeyNotFoundException rather than return 5.
      Saves.use.keep("notRegistered", 5);
      Saves.use.SaveData();

      Kit.Restart();
      Assert.Equal(1234, Saves.use.save("overallmoney"));
      Assert.Equal(0.25f, Saves.use.saveF("volumeMusic"));
      Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => Saves.use.save("notRegistered"));
   }

   [Fact]
   public void ClearDataKeepsSettingsAndResetsProgress() {
      Kit.Booted();
      Saves.use.keep("overallmoney", 900);
      Saves.use.keep("languageGame", 3);
      Saves.use.keepF("volumeSFX", 0.4f);
      // ClearData is expected to zero progress such as overallmoney while keeping the language and
      // SFX volume settings.
      Saves.use.ClearData();
      Assert.Equal(0, Saves.use.save("overallmoney"));
      Assert.Equal(3, Saves.use.save("languageGame"));
      Assert.Equal(0.4f, Saves.use.saveF("volumeSFX"));
   }

   [Fact]
   public void QuitWritesTheFileAndAForeignTypeIsRefused() {
      string dir = Kit.Fresh();
      ScriptableObject.CreateInstance<InitiatorGame>().Init();
      Saves.use.keep("crime", 7);
      Application.Quit();
      Kit.Restart();
      Assert.Equal(7, Saves.use.save("crime"));

      // Overwriting the save file with a serialized List<int> hands LoadData a type it does not
      // accept, which must surface as SerializationException.
      using (FileStream f = new FileStream(Path.Combine(dir, "playerData.deq"), FileMode.Create)) {
         new BinaryFormatter().Serialize(f, new System.Collections.Generic.List<int> { 1 });
      }
      Assert.Throws<SerializationException>(() => SaveSystem.LoadData());
   }

   [Fact]
   public void LanguagesAnswerInTheirOwnTables() {
      Kit.Booted();
      Assert.Equal("En", Main.typeLanguage);
      string english = TorvotoTranslate.use.gMain(36);
      Assert.Contains("oading", english);
      Assert.False(string.IsNullOrEmpty(TorvotoTranslate.use.gDialog(1)));
      string[] codes = { "En", "Ru", "Bra", "Ger", "Ch" };
      // Values 2 to 5 map to codes[n - 1], so 2 gives Ru and 5 gives Ch; only 5 is expected to set
      // isChina.
      for (int n = 2; n <= 5; n++) {
         Saves.use.keep("languageGame", n);
         TorvotoTranslate.use.LoadLanguage();
         Assert.Equal(codes[n - 1], Main.typeLanguage);
         Assert.NotEqual(english, TorvotoTranslate.use.gMain(36));
         Assert.Equal(n == 5, Main.isChina);
      }
   }

   [Fact]
   public void InitiatorGameBuildsTheKeptCanvasOnce() {
      Kit.Booted();
      Assert.True(Main.managerDone);
      Assert.NotNull(Main.canvasT.GetChild(0).GetComponent<LoaderBg>());
      Assert.NotNull(Main.canvasT.GetChild(1).GetComponent<Image>());
      Assert.Equal(TorvotoTranslate.use.gMain(36), LoaderBg.use.loaderText.text);
      Saves first = Saves.use;
      ScriptableObject.CreateInstance<InitiatorGame>().Init();
      Assert.Same(first, Saves.use);
      Assert.Single(Object.FindObjectsOfType<Saves>());
   }

   [Fact]
   public void LoaderShowsTheCarPictureInMissionMode() {
      Kit.Booted();
      GameObject[] pics = LoaderBg.use.pictures;
      Assert.True(pics[0].activeSelf);
      LoaderBg.use.HideLoader();
      Assert.False(LoaderBg.use.gameObject.activeSelf);
      Main.missionMode = true;
      Saves.use.keep("currentCar", 3);
      LoaderBg.use.SetLoader();
      Assert.True(LoaderBg.use.gameObject.activeSelf);
      Assert.True(pics[3].activeSelf);
      Assert.False(pics[0].activeSelf);
   }

   class Counter : MonoBehaviour {
      public int main, indie;
      public void Main() { main++; }
      public void Indie() { indie++; }
      /// <summary>
      /// A new myMethod delegate over the same instance method compares equal to the one added,
      /// which lets removeFunction find it.
      /// </summary>
      public void RemoveSelf() { ManagerFunctions.use.removeFunction(new ManagerFunctions.myMethod(Main)); }
   }

   [Fact]
   public void ManagerFunctionsRunsListsEachFrameAndStopsMainWhilePaused() {
      Kit.Booted();
      Counter c = new GameObject().AddComponent<Counter>();
      ManagerFunctions.use.addFunction(c.Main);
      ManagerFunctions.use.addIndieFunction(c.Indie);
      Kit.Frames(2);
      Assert.Equal(2, c.main);
      // While paused, the main list stops and the indie list keeps running: main stays at 2 and
      // indie reaches 4.
      ManagerFunctions.use.isPause = true;
      Kit.Frames(2);
      Assert.Equal(2, c.main);
      Assert.Equal(4, c.indie);
      ManagerFunctions.use.isPause = false;
      // Main was added before RemoveSelf, so the next frame runs it once more (main 3) before it
      // is removed. Indie reaches 6 over these two frames, and one frame after ClearAll it is
      // still 6.
      ManagerFunctions.use.addFunction(c.RemoveSelf);
      Kit.Frames(2);
      Assert.Equal(3, c.main);
      ManagerFunctions.use.ClearAll();
      Kit.Frames(1);
      Assert.Equal(6, c.indie);
   }

   [Fact]
   public void AchievementUnlocksOnce() {
      Kit.Booted();
      SteamF.use.AddAch(3);
      // A second AddAch for the same achievement must not store the stats again, so Stores stays
      // at 1.
      SteamF.use.AddAch(3);
      Assert.True(SteamUserStats.IsAchievementUnlocked("ACH_3"));
      Assert.Equal(1, SteamUserStats.Stores);
   }

   [Fact]
   public void ReformTGroupsThousands() {
      ReformerText r = new ReformerText();
      Assert.Equal("950", r.ReformT(950));
      Assert.Equal("2,500,000", r.ReformT(2500000));
   }
}
