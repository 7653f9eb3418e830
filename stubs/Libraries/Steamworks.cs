// Stand-in for the Steam client library the game imports (Facepunch.Steamworks): Steam is a platform
// service that cannot run here. Only what SteamF calls: achievements are recorded as unlocked, each
// once, in this process.
using System.Collections.Generic;

namespace Facepunch.Steamworks {
   public static class SteamUserStats {
      static readonly HashSet<string> unlocked = new HashSet<string>();
      /// <summary>How many times the stats were stored.</summary>
      public static int Stores { get; private set; }

      public static bool SetAchievement(string name) { return unlocked.Add(name); }
      public static bool IsAchievementUnlocked(string name) { return unlocked.Contains(name); }
      public static bool StoreStats() { Stores++; return true; }
      /// <summary>Forgets all unlocks, as a new Steam account would.</summary>
      public static void Reset() { unlocked.Clear(); Stores = 0; }
   }
}
