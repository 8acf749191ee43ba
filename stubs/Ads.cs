// Stand-in for the ad service and the share helper: they log what would be shown.
using UnityEngine;

public enum GameState { MENU, LEVEL_COMPLETE, LEVEL_FAIL }

public class PromiseAdsManager
{
    public static readonly PromiseAdsManager Instance = new PromiseAdsManager();

    public void ShowAd(GameState state) { Debug.Log("ads stand-in: ad for " + state); }
    public void ShowMoreGamesNew() { Debug.Log("ads stand-in: more games"); }
}

public static class IntegerMoreGames
{
    public static void Share() { Debug.Log("share stand-in: share sheet"); }
}
