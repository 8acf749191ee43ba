using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test opens the example's scenes and drives them through the player loop, from a fresh run.
public class PageTests
{
    const string UnlockAll = "com.norvatec.policesniper3d.unlockalllevelsandguns";

    public PageTests()
    {
        Scenes.Register();
        PlayerPrefs.DeleteAll();
        GoogleIAB.paid.Clear();
        GoogleIAB.owned.Clear();
        // Every public static Status field becomes 0, including currentlevel, which is why the
        // next line sets it back to 1 afterwards.
        foreach (FieldInfo field in typeof(Status).GetFields(BindingFlags.Static | BindingFlags.Public)) field.SetValue(null, 0);
        Status.currentlevel = 1;
    }

    /// <summary>
    /// LoadLevel only queues the name; the frame then clears the old scene, builds the new one and
    /// runs its first frame. An unregistered name is only logged, and the old scene keeps running.
    /// </summary>
    static void Open(string scene)
    {
        Application.LoadLevel(scene);
        Player.Frame();
    }

    /// <summary>
    /// Fails with the object's name as the message when no active object of that name exists. After
    /// a successful click, Run makes round(seconds / 0.02) frames, for example 5 frames for 0.1 and
    /// 110 frames for 2.2.
    /// </summary>
    static void Click(string name, float thenSeconds)
    {
        Assert.True(Scenes.Click(name), name);
        Player.Run(thenSeconds);
    }

    /// <summary>
    /// GetInt gives 0 for a missing key, so a page that never writes the key reads as 0.
    /// </summary>
    static int Missions { get { return PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions); } }
    static int Guns { get { return PlayerPrefs.GetInt(GameEnums.unlockdGuns); } }

    [Fact]
    public void MenuSetsFirstRunDefaultsKeepsRaisedOnesAndOpensPages()
    {
        Open("MenuPage");
        // A first run with no prefs leaves one mission and one gun unlocked.
        Assert.Equal(new[] { 1, 1 }, new[] { Missions, Guns });
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 5);
        PlayerPrefs.SetInt(GameEnums.unlockdGuns, 3);
        PlayerPrefs.SetFloat(GameEnums.playerHealth, 20);
        // Each pair is a menu button and the scene it must open; the menu is reopened for each
        // pair.
        foreach (string[] pair in new[] { new[] { "PlayBtn", "UpgradePage" }, new[] { "SettingBtn", "SettingPage" }, new[] { "StoreBtn", "Store" } })
        {
            Open("MenuPage");
            Player.Run(2);
            Click(pair[0], 0.1f);
            Assert.Equal(pair[1], Application.loadedLevelName);
        }
        // Values already raised above the defaults survive three menu visits, while playerHealth
        // is set back to 100.
        Assert.Equal(new[] { 5, 3 }, new[] { Missions, Guns });
        Assert.Equal(100f, PlayerPrefs.GetFloat(GameEnums.playerHealth));
    }

    [Fact]
    public void SettingHomeOpensMenu()
    {
        Open("SettingPage");
        Player.Run(2);
        Click("Homebtn", 0.1f);
        Assert.Equal("MenuPage", Application.loadedLevelName);
    }

    [Fact]
    public void StoreAppliesOnlyPaidPurchasesAndRestoresThemOnTheNextVisit()
    {
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 1);
        PlayerPrefs.SetInt(GameEnums.unlockdGuns, 1);
        Open("Store");
        Player.Run(2);
        Click("Buybtn2", 0.1f);
        Assert.Equal(new[] { 1, 1 }, new[] { Missions, Guns });

        GoogleIAB.paid.Add(UnlockAll);
        Click("Buybtn2", 0.1f);
        // A paid unlock-all raises missions to 15 and guns to 5.
        Assert.Equal(new[] { 15, 5 }, new[] { Missions, Guns });

        PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 1);
        PlayerPrefs.SetInt(GameEnums.unlockdGuns, 1);
        Open("Store");
        // A single frame of the store restores the owned purchase: the inventory query reports the
        // owned sku, and the page applies it again.
        Assert.Equal(new[] { 15, 5 }, new[] { Missions, Guns });

        GoogleIAB.paid.Add("com.norvatec.policesniper3d.noads");
        Player.Run(2);
        Click("Buybtn1", 0.1f);
        Assert.Equal("true", PlayerPrefs.GetString(GameEnums.NoAdsDone));
    }

    [Fact]
    public void UpgradeLocksGunsNotUnlockedAndGoesOnFromAnUnlockedOne()
    {
        PlayerPrefs.SetInt(GameEnums.unlockdGuns, 1);
        Open("UpgradePage");
        Player.Run(2);
        // Find returns null for inactive objects, so null here means the button is hidden for the
        // first gun.
        Assert.Null(GameObject.Find("ScrollPrewBtn"));
        Click("ScrollNextBtn", 0.5f);
        Assert.NotNull(GameObject.Find("Lock2"));
        // The exact float 0.2 is compared, so the page must set that alpha, not reach it by a
        // tween.
        Assert.Equal(0.2f, GameObject.Find("NextBtn").guiTexture.color.a);
        Click("NextBtn", 0.1f);
        Assert.Equal("UpgradePage", Application.loadedLevelName);

        PlayerPrefs.SetInt(GameEnums.unlockdGuns, 2);
        // One frame is enough for the page to pick up the raised gun count and drop the lock.
        Player.Frame();
        Assert.Null(GameObject.Find("Lock2"));
        Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.currentGunActive));

        Click("ScrollPrewBtn", 1);
        Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.currentGunActive));
        Click("NextBtn", 0.1f);
        Assert.Equal("MissionSelectPage", Application.loadedLevelName);
    }

    [Fact]
    public void MissionSelectOpensUnlockedLevelsOnly()
    {
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 3);
        Open("MissionSelectPage");
        Player.Run(2);
        for (int i = 1; i <= 12; i++)
        {
            // Level i is findable, and so active, only for the three unlocked missions.
            Assert.Equal(i <= 3, GameObject.Find("level" + i) != null);
            // Every Lock object is found, so all of them stay active; only their sprites show
            // which levels are locked.
            Assert.Equal(i > 3, GameObject.Find("Lock" + i).GetComponent<SpriteRenderer>().enabled);
        }
        // Clicking the lock over level 5 hits Lock5, because level5 is hidden, and the page stays
        // put.
        Click("Lock5", 0.1f);
        Assert.Equal("MissionSelectPage", Application.loadedLevelName);
        Click("level2", 0.1f);
        Assert.Equal("Loading", Application.loadedLevelName);
        Assert.Equal("level2", Loading.levelName);
        Assert.Equal(2, Status.currentlevel);

        PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 12);
        Open("MissionSelectPage");
        Player.Run(2);
        Click("level12", 0.1f);
        Assert.Equal("level12", Loading.levelName);
    }

    [Fact]
    public void LoadingOpensTheLevelAfterTwoSeconds()
    {
        Loading.levelName = "level3";
        Open("Loading");
        // Open's frame plus 95 frames is 1.92 seconds, just short of the two-second load; 10 more
        // frames reach 2.12 seconds.
        Player.Run(1.9f);
        Assert.Equal("Loading", Application.loadedLevelName);
        Player.Run(0.2f);
        Assert.Equal("level3", Application.loadedLevelName);
    }

    [Fact]
    public void LevelCompletesTwoSecondsAfterItsTarget()
    {
        Open("level1");
        // Four of five targets for three seconds must not finish the level; reaching five starts a
        // two-second wait.
        Status.zombieCount = 4;
        Player.Run(3);
        Assert.Equal("level1", Application.loadedLevelName);
        Status.zombieCount = 5;
        Player.Run(1.9f);
        Assert.Equal("level1", Application.loadedLevelName);
        Player.Run(0.2f);
        Assert.Equal("LevelCompletePage", Application.loadedLevelName);
    }

    [Fact]
    public void LevelCompleteUnlocksShowsScoresAndRetriesOrGoesOn()
    {
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 3);
        PlayerPrefs.SetInt(GameEnums.unlockdGuns, 1);
        Status.currentlevel = 3;
        Status.pointsScore = 120;
        Status.bonus = 30;
        Status.headShotsScore = 7;
        Open("LevelCompletePage");
        // Completing level 3 with three missions unlocked raises missions to 4 and, since level 3
        // unlocks a gun, guns from 1 to 2.
        Assert.Equal(new[] { 4, 2 }, new[] { Missions, Guns });
        string shown = Player.Describe();
        // The scores appear as GUI.Label text recorded during the OnGUI of Open's frame.
        Assert.Contains("label 120 at", shown);
        Assert.Contains("label 30 at", shown);
        Assert.Contains("label 7 at", shown);
        Player.Run(1.5f);
        Click("retrybtn", 0.1f);
        Assert.Equal("Loading", Application.loadedLevelName);
        Player.Run(2.1f);
        Assert.Equal("level3", Application.loadedLevelName);
        Status.zombieCount = 5;
        Player.Run(2.1f);
        Assert.Equal("LevelCompletePage", Application.loadedLevelName);
        // Completing the same level a second time leaves missions at 4, with no second increase.
        Assert.Equal(4, Missions);

        Open("LevelCompletePage");
        Player.Run(1.5f);
        Click("nextbtn", 2.2f);
        Assert.Equal("UpgradePage", Application.loadedLevelName);
    }

    [Fact]
    public void GameWinAdvancesRaisesNeverLowersAndOpensTheNextLevel()
    {
        Status.currentlevel = 2;
        Open("GameWin");
        // Opening GameWin advances currentlevel from 2 to 3 and raises missions to match.
        Assert.Equal(3, Status.currentlevel);
        Assert.Equal(3, Missions);
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 9);
        Open("GameWin");
        Assert.Equal(4, Status.currentlevel);
        // Missions already at 9 are kept when the level only reaches 4.
        Assert.Equal(9, Missions);
        Player.Run(2);
        Click("NextLevelBtn", 2.2f);
        Assert.Equal("level4", Application.loadedLevelName);
    }

    [Fact]
    public void LevelFailRetriesTheSameLevelOrGoesHome()
    {
        Status.currentlevel = 4;
        Open("LevelFailPage");
        Player.Run(1.5f);
        Click("Retrybtn", 2.2f);
        Assert.Equal("level4", Application.loadedLevelName);
        Open("LevelFailPage");
        Player.Run(1.5f);
        Click("homebtn", 0.1f);
        Assert.Equal("MenuPage", Application.loadedLevelName);
    }

    /// <summary>
    /// Each row gives the level completed, the guns before and the guns after. Levels 3, 6, 8 and
    /// 10 each add one gun, level 4 adds none, and the row (3, 4, 4) shows that a count already at
    /// 4 is not lowered back to 2.
    /// </summary>
    [Theory]
    [InlineData(3, 1, 2)]
    [InlineData(6, 2, 3)]
    [InlineData(8, 3, 4)]
    [InlineData(10, 4, 5)]
    [InlineData(4, 1, 1)]
    [InlineData(3, 4, 4)]
    public void LevelCompleteUnlocksGunsOnExactLevelsOnly(int played, int gunsBefore, int gunsAfter)
    {
        PlayerPrefs.SetInt(GameEnums.unlockdGuns, gunsBefore);
        Status.currentlevel = played;
        Open("LevelCompletePage");
        Assert.Equal(gunsAfter, Guns);
    }

    [Fact]
    public void GuiControlSizesAgainstThe1280Reference()
    {
        guiControl.buttoncalculations(200, 100, 1280, 480);
        // With Screen.width 1280, these asserts imply ydashval 6.4 and zval 12.8, so
        // ScaleController.scaledRect gives back the full 200 by 100 at the reference width.
        // Equality is checked to three decimal places.
        Assert.Equal(100f, 640 / guiControl.ydashval, 3);
        Assert.Equal(50f, 640 / guiControl.zval, 3);
    }
}
