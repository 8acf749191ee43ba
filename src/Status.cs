using UnityEngine;

public class Status : MonoBehaviour {

    /// <summary>
    /// The run's shared level state, read and written by the pages across scenes.
    /// </summary>
    public static int currentlevel = 1;
    public static int zombieCount;
    public static int levelScore;
    public static int totalScore;
    public static int pointsScore;
    public static int bonus;
    public static int headShotsScore;
}
