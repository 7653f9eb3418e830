/*
 * Unlocks Steam achievements. AddAch(n) unlocks the achievement named "ACH_" + n, for example
 * "ACH_3" or, for mission 2 (n = 12), "ACH_12", and stores the stats; one that is already unlocked
 * is left alone, so each unlocks once. The game uses ids 1 to 10, 24, and 10 plus a mission id.
 * Init must run once, from InitiatorGame.
 */
using UnityEngine;
using Facepunch.Steamworks;

public class SteamF : Singleton<SteamF> {

   public void Init() {
      SetUse(this);
      this.gameObject.name = "[STEAM]";
   }

   public void AddAch(int n) {
      string achName = "ACH_" + n.ToString();
      if (SteamUserStats.IsAchievementUnlocked(achName)) {
         return;
      }
      if (SteamUserStats.SetAchievement(achName)) {
         SteamUserStats.StoreStats();
      }
   }
}
