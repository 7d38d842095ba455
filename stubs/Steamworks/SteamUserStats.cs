// Stand-in for the Steam platform's user stats (SteamUserStats), written from the game's callers:
// each achievement set is recorded as unlocked, in memory for the process; nothing reaches Steam.
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamUserStats
    {
        static readonly HashSet<string> unlocked = new HashSet<string>();

        public static bool SetAchievement(string name)
        {
            unlocked.Add(name);
            return true;
        }

        public static bool GetAchievement(string name, out bool achieved)
        {
            achieved = unlocked.Contains(name);
            return true;
        }

        /// <summary>Sends the stats and achievements set to Steam: here they are already kept.</summary>
        public static bool StoreStats() => true;

        public static bool ResetAllStats(bool achievementsToo)
        {
            if (achievementsToo) unlocked.Clear();
            return true;
        }
    }
}
