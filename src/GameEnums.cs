using UnityEngine;

public class GameEnums : MonoBehaviour {

    /// <summary>
    /// PlayerPrefs keys. The store's unlock-all purchase writes the mission count under
    /// "archerylocks", so the mission page reads the same key.
    /// </summary>
    public static string TotalUnlockedMissions = "archerylocks";
    public static string unlockdGuns = "unlockdGuns";
    public static string playerHealth = "playerHealth";
    public static string NoAdsDone = "NoAdsDone";
    public static string currentGunActive = "currentGunActive";
}
