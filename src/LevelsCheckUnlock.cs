/*
 * Holds only static shared state: an integer array and a fixed string.
 */
using UnityEngine;

public class LevelsCheckUnlock : MonoBehaviour {

    public static int[] unlocksLevels;
    public static string levelsUnlocked = "LevelsUnlocked";
}
