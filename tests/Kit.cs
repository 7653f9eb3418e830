// Test helper: plays Unity's part for the tests — a fresh player (engine state, the game's static
// state, a save folder of its own) and frames run at a fixed step.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Kit {
   /// <summary>A fresh start of the player with an empty save folder.</summary>
   public static string Fresh() {
      Loop.Reset();
      Resources.Clear();
      Facepunch.Steamworks.SteamUserStats.Reset();
      ResetMain();
      Debug.toConsole = false;
      string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      Environment.SetEnvironmentVariable("GAME_DATA_PATH", dir);
      return dir;
   }

   /// <summary>A fresh start that has run the one-time set-up, as the first scene's Awake does.</summary>
   public static void Booted() {
      Fresh();
      ScriptableObject.CreateInstance<InitiatorGame>().Init();
   }

   /// <summary>A new start of the player that keeps the save folder (the game run again).</summary>
   public static void Restart(bool setUp = true) {
      string dir = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
      Loop.Reset();
      ResetMain();
      Environment.SetEnvironmentVariable("GAME_DATA_PATH", dir);
      if (setUp) ScriptableObject.CreateInstance<InitiatorGame>().Init();
   }

   /// <summary>Main's static state as a new run of the game has it.</summary>
   static void ResetMain() {
      Main.gameplay = null; Main.canvasT = null; Main.missionID = 0; Main.resolutions = null; Main.typeLanguage = null;
      Main.openMode = true; Main.missionMode = false; Main.officeMode = false; Main.policeMode = false;
      Main.policeArrival = false; Main.bikeStolen = false; Main.titleMission = ""; Main.isChina = false;
      Main.firstSetRes = false; Main.FullscreenResolutions.Clear(); Main.WindowedResolutions.Clear();
      Main.managerDone = false;
   }

   public static void Frames(int n, float dt = 0.02f) {
      for (int i = 0; i < n; i++) Loop.Frame(dt);
   }

   /// <summary>Runs frames for the given game time.</summary>
   public static void Run(float seconds, float dt = 0.02f) { Frames((int)Math.Ceiling(seconds / dt), dt); }

   /// <summary>One frame with the key held, then one with it released.</summary>
   public static void Press(KeyCode k) {
      Input.Hold(k); Loop.Frame(0.02f);
      Input.Release(k); Loop.Frame(0.02f);
   }

   public static void NoErrors() {
      Assert.True(Loop.Exceptions.Count == 0, string.Join("\n", Loop.Exceptions));
   }
}
