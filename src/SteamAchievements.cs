using System.Collections.Generic;
using UnityEngine;

public class SteamAchievements : MonoBehaviour
{
    // The achievement names unlocked so far; asking again for one already here changes nothing.
    public HashSet<string> unlockedAchievements = new HashSet<string>();

    public void SetUnlockAchievement(string achievementName)
    {
        unlockedAchievements.Add(achievementName);
    }
}
