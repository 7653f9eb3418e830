// The main menu, its settings, background, logo intro, intro movie, music and sounds,
// each started as its scene starts it.
using System.Linq;
using System.Reflection;
using UnityEngine;
using TMPro;
using Xunit;

public class MenuTests {
   /// <summary>
   /// Every panel, text holder, flag and slider the tests hand to components is a bare, active
   /// GameObject with the given name, made here.
   /// </summary>
   static GameObject Obj(string n) { return new GameObject(n); }

   /// <summary>The menu scene's object (Menu, then ResolutionManager, then ChangeFont) with the panels,
   /// texts, flags and sliders Menu reads, started by one frame.</summary>
   static Menu MenuScene() {
      GameObject o = Obj("Menu");
      // Components added to an inactive object do not run Awake, OnEnable or Start. Keeping it
      // inactive until it is switched on below lets every reference be filled before Menu,
      // ResolutionManager and ChangeFont first run.
      o.SetActive(false);
      Menu m = o.AddComponent<Menu>();
      o.AddComponent<ResolutionManager>();
      o.AddComponent<ChangeFont>();
      // GetFields returns only public fields. Each public GameObject field of Menu gets its own
      // object named after the field, and each public TextMeshProUGUI field gets a text component.
      // The arrays are filled by hand next.
      foreach (FieldInfo f in typeof(Menu).GetFields()) {
         if (f.FieldType == typeof(GameObject)) f.SetValue(m, Obj(f.Name));
         if (f.FieldType == typeof(TextMeshProUGUI)) f.SetValue(m, Obj(f.Name).AddComponent<TextMeshProUGUI>());
      }
      // Five flags, indexed 0 to 4. The language test expects the shown flag to be the saved
      // language minus one, e.g. language 5 shows flags[4].
      m.flags = Enumerable.Range(1, 5).Select(i => Obj("Flag" + i)).ToArray();
      // Index 0 is the effects slider and 1 the music slider, the order in which the slider and
      // music tests read them.
      m.sliders = new[] { (RectTransform)Obj("SliderSFX").transform, (RectTransform)Obj("SliderMusic").transform };
      o.SetActive(true);
      Kit.Frames(1);
      return m;
   }

   [Fact]
   public void MenuStartsOnTheButtonsAndItsButtonsSwitchPanels() {
      Kit.Booted();
      Menu m = MenuScene();
      // Once the menu is up, the shared loading backdrop must be hidden. The play tests expect it
      // shown again when a scene is about to load.
      Assert.False(LoaderBg.use.gameObject.activeSelf);
      // With no saved progress, the continue button and every overlay start hidden. In the next
      // test, a saved movieEnd makes continieBT visible.
      Assert.False(m.continieBT.activeSelf || m.sureTab.activeSelf || m.credits.activeSelf || m.SettingsObj.activeSelf);
      // The first button's label is translation entry 50 in the current language, the same entry
      // the language test watches change.
      Assert.Equal(TorvotoTranslate.use.gMain(50), m.btText1.text);
      Assert.True(m.flags[0].activeSelf);
      m.SettingsBT();
      Assert.True(m.SettingsObj.activeSelf);
      Assert.False(m.ButtonsObj.activeSelf);
      // CloseSettingsBT closes both the settings and the credits panels. After it, the buttons
      // panel must be back and both overlays hidden.
      m.CloseSettingsBT();
      m.CreditsBT();
      Assert.True(m.credits.activeSelf);
      m.CloseSettingsBT();
      Assert.False(m.credits.activeSelf || m.SettingsObj.activeSelf);
      Assert.True(m.ButtonsObj.activeSelf);
      m.ExitBT();
      // ExitBT is expected to request a quit, which the loop records in QuitRequested instead of
      // ending the run.
      Assert.True(Loop.QuitRequested);
      Kit.NoErrors();
   }

   [Fact]
   public void PlayWithProgressAsksFirstAndYesClearsProgressButKeepsSettings() {
      Kit.Booted();
      // movieEnd counts as saved progress. The other keys are here to show which values SureYes
      // wipes and which it keeps.
      Saves.use.keep("movieEnd", 1);
      Saves.use.keep("overallmoney", 500);
      Saves.use.keep("languageGame", 2);
      Saves.use.keepF("volumeSFX", 0.3f);
      Menu m = MenuScene();
      Assert.True(m.continieBT.activeSelf);
      // With progress saved, PlayBT opens the confirmation tab instead of starting. SureNo only
      // hides it again, so PlayBT is pressed a second time before SureYes.
      m.PlayBT();
      Assert.True(m.sureTab.activeSelf);
      m.SureNo();
      Assert.False(m.sureTab.activeSelf);
      m.PlayBT();
      m.SureYes();
      // SureYes shows the loading backdrop at once, while the scene request only appears after
      // play time is advanced.
      Assert.True(LoaderBg.use.gameObject.activeSelf);
      Kit.Run(0.12f);
      // movieEnd was cleared with the rest of the progress, so the new game starts with the Movie
      // scene.
      Assert.Equal(new[] { "Movie" }, Loop.ScenesRequested);
      // Money goes back to 0, while language and the effects volume keep their saved values 2 and
      // 0.3.
      Assert.Equal(0, Saves.use.save("overallmoney"));
      Assert.Equal(2, Saves.use.save("languageGame"));
      Assert.Equal(0.3f, Saves.use.saveF("volumeSFX"));
      Kit.NoErrors();
   }

   [Fact]
   public void PlayGameChoosesTheMovieFirstThenTheGameOrTheRelaxScene() {
      Kit.Booted();
      // Each step builds a fresh menu, and the requested scenes are recorded in order. A new game
      // with no movieEnd goes to Movie, Continue goes to Game, and once onRelax is 2, Continue
      // goes to Relax2 instead.
      MenuScene().PlayBT();
      Kit.Run(0.12f);
      MenuScene().ContinueBT();
      Kit.Run(0.12f);
      Saves.use.keep("onRelax", 2);
      MenuScene().ContinueBT();
      Kit.Run(0.12f);
      Assert.Equal(new[] { "Movie", "Game", "Relax2" }, Loop.ScenesRequested);
      Kit.NoErrors();
   }

   [Fact]
   public void LanguagePastTheFifthWrapsToTheFirstAndTheChineseFontFollows() {
      Kit.Fresh();
      // Both fonts are registered under the resource paths ChangeFont loads, and Assert.Same below
      // checks which instance ends up on the label.
      TMP_FontAsset mainFont = ScriptableObject.CreateInstance<TMP_FontAsset>();
      TMP_FontAsset chinaFont = ScriptableObject.CreateInstance<TMP_FontAsset>();
      Resources.Register("Materials/Fonts/MainFont", mainFont);
      Resources.Register("Materials/Fonts/ChinaMainFont", chinaFont);
      Menu m = MenuScene();
      // The label at start equals the one for language 1, as the wrap to 1 below shows.
      string english = m.btText1.text;
      // Worked case: with saved language 4, LanguageBT(true) steps to 5, which must switch to the
      // second font, flags[4] and a credits line spacing of 10. Stepping forward again wraps 5 to
      // 1, and stepping back from 1 wraps to 5.
      Saves.use.keep("languageGame", 4);
      m.LanguageBT(true);
      Assert.Equal(TorvotoTranslate.use.gMain(50), m.btText1.text);
      Assert.NotEqual(english, m.btText1.text);
      Assert.Same(chinaFont, m.btText1.font);
      Assert.True(m.flags[4].activeSelf);
      Assert.Equal(10f, m.creditsText.lineSpacing);
      m.LanguageBT(true);
      Assert.Equal(1, Saves.use.save("languageGame"));
      Assert.Equal(english, m.btText1.text);
      Assert.Same(mainFont, m.btText1.font);
      Assert.True(m.flags[0].activeSelf);
      Assert.False(m.flags[4].activeSelf);
      m.LanguageBT(false);
      Assert.Equal(5, Saves.use.save("languageGame"));
      Kit.NoErrors();
   }

   [Fact]
   public void ResolutionStepsWrapAtBothEndsAndFullScreenSwitchesTheList() {
      Kit.Booted();
      Menu m = MenuScene();
      // The full-screen list starts on 1920x1080 at saved index 3. Stepping forward from it wraps
      // to index 0, 1280x720, and stepping back from 0 wraps to 3, so 3 is the last index.
      Assert.Equal("1920x1080", m.resText.text);
      m.SwitchResBT(true);
      Assert.Equal("1280x720", m.resText.text);
      // The chosen size is applied to the screen, not only shown in the label.
      Assert.Equal(1280, Screen.width);
      Assert.Equal(0, Saves.use.save("settings_currentRes"));
      m.SwitchResBT(false);
      Assert.Equal("1920x1080", m.resText.text);
      Assert.Equal(3, Saves.use.save("settings_currentRes"));
      // Leaving full screen saves settings_isFull as 0, hides the tick image and switches to the
      // windowed list, which shows 1600x900. Stepping forward from that entry wraps to 1280x720.
      m.SwitchFullBT();
      Assert.False(Screen.fullScreen);
      Assert.False(m.isFullimage.activeSelf);
      Assert.Equal(0, Saves.use.save("settings_isFull"));
      Assert.Equal("1600x900", m.resText.text);
      m.SwitchResBT(true);
      Assert.Equal("1280x720", m.resText.text);
      m.SwitchFullBT();
      // Toggling full screen off and on again shows whatever size the screen currently has.
      m.SwitchFullBT();
      Assert.Equal(Screen.width + "x" + Screen.height, m.resText.text);
      // Quitting and restarting reloads the menu from the saved settings, and windowed mode with
      // 1600x900 comes back.
      Application.Quit();
      Kit.Restart();
      m = MenuScene();
      Assert.Equal("1600x900", m.resText.text);
      Assert.False(m.isFullimage.activeSelf);
      Assert.False(Screen.fullScreen);
      Kit.NoErrors();
   }

   [Fact]
   public void SlidersDraggedToTheLeftEndGiveVolumeZero() {
      Kit.Booted();
      Menu m = MenuScene();
      // An AudioSource created outside the menu is expected to follow the effects volume too.
      AudioSource other = Obj("Ambience").AddComponent<AudioSource>();
      m.SettingsBT();
      for (int n = 0; n < 2; n++) {
         // Each slider is pressed with the mouse at x 700, the pointer moves to x 100, and one
         // frame passes before release. The handle must end at the left end, x -160.
         Input.mousePosition = new Vector3(700, 300, 0);
         m.BTsliderBegin(n);
         Input.mousePosition = new Vector3(100, 300, 0);
         Kit.Frames(1);
         m.BTsliderEnd();
         Assert.Equal(-160f, m.sliders[n].anchoredPosition.x);
      }
      // The left end gives volume 0 for the effects (saved, current and the other source) and for
      // the music.
      Assert.Equal(0f, Saves.use.saveF("volumeSFX"));
      Assert.Equal(0f, Sounds.use.currentVolume);
      Assert.Equal(0f, other.volume);
      Assert.Equal(0f, Saves.use.saveF("volumeMusic"));
      Assert.Equal(0f, Music.use.musicSource.volume);
      // A second later the music is still at 0, so the menu's music rise does not lift it above
      // the saved volume.
      Kit.Run(1f);
      Assert.Equal(0f, Music.use.musicSource.volume);
      Kit.NoErrors();
   }

   [Fact]
   public void BackgroundSwitchesCrowdSetsAndTheCarDrivesOff() {
      Kit.Booted();
      GameObject o = Obj("MenuAn");
      o.SetActive(false);
      // The background component gets two crowd sets of people and cars, a constable and the car
      // before it starts.
      MenuAn an = o.AddComponent<MenuAn>();
      an.NPC1 = Obj("NPC1").AddComponent<Animator>();
      an.Cars1 = Obj("Cars1").AddComponent<Animator>();
      an.NPC2 = Obj("NPC2").AddComponent<Animator>();
      an.Cars2 = Obj("Cars2").AddComponent<Animator>();
      an.constable = Obj("Constable").AddComponent<Animator>();
      an.npcObj1 = new[] { Obj("Walker1").AddComponent<MenuNPC>() };
      an.npcObj2 = new[] { Obj("Walker2").AddComponent<MenuNPC>() };
      an.npcObj1[0].anName = "walk";
      an.npcObj2[0].anName = "sit";
      // Each walker needs an Animator, since its anName is the state it is expected to play.
      an.npcObj1[0].gameObject.AddComponent<Animator>();
      an.npcObj2[0].gameObject.AddComponent<Animator>();
      CarMovieMenu car = Obj("Car").AddComponent<CarMovieMenu>();
      car.lightObj = Obj("Light");
      car.carOff = Obj("CarOff");
      car.wheels = Obj("Wheels").AddComponent<CarWheels>();
      car.wheels.wheels = new[] { Obj("Wheel").transform };
      an.carMovieMenu = car;
      o.SetActive(true);
      Kit.Frames(1);
      // At start only the first set is shown: its cars play move, its walker plays walk, and the
      // car's light is off.
      Assert.True(an.NPC1.gameObject.activeSelf && an.Cars1.gameObject.activeSelf);
      Assert.False(an.NPC2.gameObject.activeSelf || an.Cars2.gameObject.activeSelf);
      Assert.Equal("move", an.Cars1.CurrentState());
      Assert.Equal("walk", an.npcObj1[0].GetComponent<Animator>().CurrentState());
      Assert.False(car.lightObj.activeSelf);
      // The background's animation calls its events.
      an.SetTo2();
      an.SetConstable();
      an.GoCar();
      // After SetTo2, SetConstable and GoCar, the first set is hidden and the second walker sits.
      // The constable plays PubLoop, and the car turns its light on and its off model off.
      Assert.False(an.NPC1.gameObject.activeSelf);
      Assert.Equal("sit", an.npcObj2[0].GetComponent<Animator>().CurrentState());
      Assert.Equal("PubLoop", an.constable.CurrentState());
      Assert.True(car.lightObj.activeSelf);
      Assert.False(car.carOff.activeSelf);
      // Within 2 seconds the car has moved past z 7. Six seconds later it must be turned to a yaw
      // of 90 degrees, checked to 2 decimals, and deactivated.
      Kit.Run(2f);
      Assert.True(car.transform.position.z > 7f);
      Kit.Run(6f);
      Assert.Equal(90f, car.transform.eulerAngles.y, 2);
      Assert.False(car.gameObject.activeSelf);
      Kit.NoErrors();
   }

   /// <summary>The logo scene's object: TorvotoAn with its letter, words, lights, cover and sound, and
   /// the two wall cube prefabs it loads, started by one frame.</summary>
   static TorvotoAn LogoScene() {
      GameObject cube = Obj("Cube");
      // One prefab with gravity off serves both wall cube paths, so the prefab itself and any
      // clone the intro leaves untouched stay out of the gravity tally in the intro test.
      cube.AddComponent<Rigidbody>().useGravity = false;
      Resources.Register("Prefabs/Roads/Cube1", cube);
      Resources.Register("Prefabs/Roads/Cube2", cube);
      GameObject o = Obj("Logo");
      o.SetActive(false);
      TorvotoAn t = o.AddComponent<TorvotoAn>();
      t.torvotoLetter = Obj("Letter");
      t.words = Obj("Words");
      t.light1 = Obj("Light1");
      // Only the first light has a Light component. The intro test checks that light1 is hidden
      // and light2 shown later.
      t.light1.AddComponent<Light>();
      t.light2 = Obj("Light2");
      t.overBG = Obj("OverBG");
      // The logo's sound sits on the logo object itself.
      t.so = o.AddComponent<AudioSource>();
      o.SetActive(true);
      Kit.Frames(1);
      return t;
   }

   [Fact]
   public void LogoIntroPlaysThroughAndAsksForTheMenu() {
      Kit.Fresh();
      TorvotoAn t = LogoScene();
      Assert.False(LoaderBg.use.gameObject.activeSelf);
      Assert.False(t.words.activeSelf);
      // The timeline checked here: by 0.6 s the sound plays, and by 3.1 s the words show. By 4.1 s
      // the second light has replaced the first and 684 bodies have gravity on. No scene is asked
      // for until 8.1 s, when Menu is requested.
      Kit.Run(0.6f);
      Assert.True(t.so.isPlaying);
      Kit.Run(2.5f);
      Assert.True(t.words.activeSelf);
      Kit.Run(1f);
      Assert.True(t.light2.activeSelf);
      Assert.False(t.light1.activeSelf);
      Assert.Equal(684, Object.FindObjectsOfType<Rigidbody>().Count(r => r.useGravity));
      Assert.Empty(Loop.ScenesRequested);
      Kit.Run(4f);
      Assert.Equal(new[] { "Menu" }, Loop.ScenesRequested);
      Kit.NoErrors();
   }

   [Fact]
   public void TwoClicksOrCancelSkipTheLogoToTheMenu() {
      Kit.Fresh();
      TorvotoAn t = LogoScene();
      // One click is a press held for a frame, then a release for a frame. The first click leaves
      // the loader hidden and the second shows it, and the Menu request follows within four
      // frames.
      for (int click = 1; click <= 2; click++) {
         Input.HoldMouse(0);
         Kit.Frames(1);
         Input.ReleaseMouse(0);
         Kit.Frames(1);
         Assert.Equal(click == 2, LoaderBg.use.gameObject.activeSelf);
      }
      Kit.Frames(4);
      Assert.Equal(new[] { "Menu" }, Loop.ScenesRequested);
      // A second logo scene checks the other skip path: holding Cancel for five frames adds a
      // second Menu request.
      LogoScene();
      Input.HoldButton("Cancel");
      Kit.Frames(5);
      Assert.Equal(new[] { "Menu", "Menu" }, Loop.ScenesRequested);
      Kit.NoErrors();
   }

   [Fact]
   public void MovieEventsShowTextsPlaySoundsAndEndInTheGame() {
      Kit.Booted();
      GameObject o = Obj("MovieCamera");
      o.SetActive(false);
      MovieCamera c = o.AddComponent<MovieCamera>();
      o.AddComponent<ChangeFont>();
      c.heroAn = Obj("Hero").AddComponent<Animator>();
      c.textMeshProUgui = Obj("Subtitle").AddComponent<TextMeshProUGUI>();
      c.musicClip = Obj("Music1").AddComponent<AudioSource>();
      c.musicClip2 = Obj("Music2").AddComponent<AudioSource>();
      o.SetActive(true);
      Kit.Frames(1);
      Assert.False(LoaderBg.use.gameObject.activeSelf);
      // Starting the movie switches the shared music to bgWorld.
      Assert.Equal("Music/bgWorld", Music.use.musicSource.clip.name);
      // The camera's animation calls its events in turn.
      c.HeroOpenDoor();
      c.SoundDoor();
      c.Text1();
      // HeroOpenDoor sets the hero's OpenDoor state, SoundDoor plays the doorOpen one-shot, and
      // Text1 shows entry 260. Text7 later shows 266.
      Assert.Equal("OpenDoor", c.heroAn.CurrentState());
      Assert.Equal("Sounds/doorOpen", Sounds.use.soundSource.lastOneShot.name);
      Assert.Equal(TorvotoTranslate.use.gMain(260), c.textMeshProUgui.text);
      c.MusicPlay();
      c.Text7();
      Assert.True(c.musicClip.isPlaying);
      Assert.Equal(TorvotoTranslate.use.gMain(266), c.textMeshProUgui.text);
      // HideText hides the subtitle object. EndSoundPlay stops both the movie's first music and
      // the shared music, then starts musicClip2.
      c.HideText();
      c.EndSoundPlay();
      Assert.False(c.textMeshProUgui.gameObject.activeSelf);
      Assert.False(c.musicClip.isPlaying || Music.use.musicSource.isPlaying);
      Assert.True(c.musicClip2.isPlaying);
      // SetLoader and EndMovie together, after one frame, show the loading backdrop and request
      // the Game scene.
      c.SetLoader();
      c.EndMovie();
      Kit.Frames(1);
      Assert.True(LoaderBg.use.gameObject.activeSelf);
      Assert.Equal(new[] { "Game" }, Loop.ScenesRequested);
      Kit.NoErrors();
   }

   [Fact]
   public void MenuMusicRisesToTheSavedVolumeAndFadesOutOnPlay() {
      Kit.Booted();
      // The restarted menu reads the volumes saved before the restart.
      Saves.use.keepF("volumeMusic", 0.5f);
      Saves.use.keepF("volumeSFX", 0.4f);
      Application.Quit();
      Kit.Restart();
      Menu m = MenuScene();
      // Half music volume puts the music handle at local x 0, while volume 0 put the slider at
      // -160 in the slider test.
      Assert.Equal(0f, m.sliders[1].localPosition.x);
      Assert.Equal("Music/mainMenu", Music.use.musicSource.clip.name);
      Assert.True(Music.use.musicSource.isPlaying);
      // The menu music starts playing and rises to the saved 0.5 within 0.6 s. ContinueBT fades it
      // to 0 in the same time but leaves it playing.
      Kit.Run(0.6f);
      Assert.Equal(0.5f, Music.use.musicSource.volume);
      m.ContinueBT();
      Kit.Run(0.6f);
      Assert.Equal(0f, Music.use.musicSource.volume);
      Assert.True(Music.use.musicSource.isPlaying);
      // A shop's purchase plays its sound at a share of the saved effects volume.
      Sounds.use.So2("buy", 0.6f);
      // The source takes the saved effects volume 0.4, while the 0.6 passed to So2 is kept as the
      // one-shot's own volume.
      Assert.Equal(0.4f, Sounds.use.soundSource.volume);
      Assert.Equal(0.6f, Sounds.use.soundSource.lastOneShotVolume);
      Assert.Equal("Sounds/buy", Sounds.use.soundSource.lastOneShot.name);
      Kit.NoErrors();
   }
}
