using Steamworks;
using UnityEngine;

/// <summary>
/// Unlocks the game's achievements on Steam by their API names ("tutorial", "radio", ...).
/// </summary>
public class SteamAchievements : MonoBehaviour
{
    /// <summary>
    /// Sets the achievement and stores it at once; one already unlocked stays unlocked.
    /// </summary>
    public void SetUnlockAchievement(string achievementName)
    {
        SteamUserStats.SetAchievement(achievementName);
        SteamUserStats.StoreStats();
    }
}
