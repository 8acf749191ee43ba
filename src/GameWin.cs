/*
 * Builds the level-won screen from legacy GUITexture objects found by name in the scene. Start
 * sizes each texture from Screen.width and fades the backgrounds in. It then slides the title,
 * panels and buttons to their places with staggered iTween delays, moves Status.currentlevel on by
 * one and raises the saved unlocked-mission count. Update sends each left click to MovingControls,
 * which tests the click against button screen rects and loads a scene. OnGUI draws four Status
 * counters over the panel every frame.
 */
using UnityEngine;
using System.Collections;

public class GameWin : MonoBehaviour
{
    // variables

    Vector3 _menuPos = new Vector3(0f, 0f, 1f);
    /// <summary>
    /// Tween targets are fractions of the screen, not pixels: an x of 0.61 sends the next button's
    /// transform to 61% of the screen width. Only x and y are passed to MoveTo.
    /// </summary>
    Vector3 _titlePos = new Vector3(0.3f, 0.87f, 5f);
    Vector3 _charactorPos = new Vector3(0.65f, 0.38f, 6f);
    Vector3 _scoreTextsPos = new Vector3(0.3f, 0.44f, 6f);
    Vector3 _innerBgPos = new Vector3(0.28f, 0.4f, 5f);
    Vector3 _homePos = new Vector3(0.29f, 0.16f, 6f);
    Vector3 _nextBtnPos = new Vector3(0.61f, 0.17f, 6f);
    Vector3 _morePos = new Vector3(0.455f, 0.16f, 6f);
    Vector3 _retryPos = new Vector3(0.6f, 0.16f, 6f);

    // textures
    GUITexture homeBtn;
    GUITexture moregameBtn;
    GUITexture retryBtn;
    GUITexture levelCompletBg;
    GUITexture title;
    GUITexture boardBg;
    GUITexture nextLevelBtn;
    GUITexture innerBg;
    GUITexture charactor;
    GUITexture scoreTexts;
    GUITexture gPlusBtn;
    GUITexture fbBtn;
    GUITexture lBoardBtn;
    GUITexture achivementBtn;
    GUITexture congratestxt;
    GUITexture greatjobtxt;

    int cLevelNum;

    public GUIStyle guiStyle;
    bool hidegui = false;

    void Start()
    {
        cLevelNum = 1;

        #region InnerBoard
        levelCompletBg = GameObject.Find("LevelCompletBg").guiTexture;
        // The inset is set to the full screen size, so this background fills the screen at any
        // resolution.
        levelCompletBg.pixelInset = new Rect(0, 0, Screen.width, Screen.height);

        #endregion

        #region title Button
        title = GameObject.Find("Title").guiTexture;
        // buttoncalculations is given the texture's current inset size and the 1280 by 480
        // reference, and ydashval and zval are read right after it as divisors of Screen.width.
        // Each of the five panel textures repeats this call-then-read pair with its own size.
        guiControl.buttoncalculations(title.gameObject.guiTexture.pixelInset.width, title.gameObject.guiTexture.pixelInset.height, 1280, 480);
        title.pixelInset = new Rect(0, 0, (Screen.width / guiControl.ydashval), (Screen.width / guiControl.zval));
        #endregion


        #region InnerBoard
        boardBg = GameObject.Find("BoardBg").guiTexture;
        guiControl.buttoncalculations(boardBg.gameObject.guiTexture.pixelInset.width, boardBg.gameObject.guiTexture.pixelInset.height, 1280, 480);
        boardBg.pixelInset = new Rect(0, 0, (Screen.width / guiControl.ydashval), (Screen.width / guiControl.zval));


        innerBg = GameObject.Find("InnerBg").guiTexture;
        guiControl.buttoncalculations(innerBg.gameObject.guiTexture.pixelInset.width, innerBg.gameObject.guiTexture.pixelInset.height, 1280, 480);
        innerBg.pixelInset = new Rect(0, 0, (Screen.width / guiControl.ydashval), (Screen.width / guiControl.zval));


        charactor = GameObject.Find("Charactor").guiTexture;
        guiControl.buttoncalculations(charactor.gameObject.guiTexture.pixelInset.width, charactor.gameObject.guiTexture.pixelInset.height, 1280, 480);
        charactor.pixelInset = new Rect(0, 0, (Screen.width / guiControl.ydashval), (Screen.width / guiControl.zval));


        scoreTexts = GameObject.Find("ScoreTexts").guiTexture;
        guiControl.buttoncalculations(scoreTexts.gameObject.guiTexture.pixelInset.width, scoreTexts.gameObject.guiTexture.pixelInset.height, 1280, 480);
        scoreTexts.pixelInset = new Rect(0, 0, (Screen.width / guiControl.ydashval), (Screen.width / guiControl.zval));
        #endregion

        ///////////////////////HOME BUTTON

        homeBtn = GameObject.Find("HomeBtn").guiTexture;
        // Screen.width / 10 is integer division, so on a 1285-pixel-wide screen the button is 128
        // by 128 pixels and the remainder is dropped.
        homeBtn.pixelInset = new Rect(0, 0, (Screen.width / 10), (Screen.width / 10));

        ///////////////////////////MOREGAME BUTTON

        moregameBtn = GameObject.Find("MoreGameBtn").guiTexture;
        moregameBtn.pixelInset = new Rect(0, 0, (Screen.width / 10), (Screen.width / 10));

        ///////////////////////////RETRY BUTTON

        retryBtn = GameObject.Find("RetryBtn").guiTexture;
        // The float divisors keep the fraction, so at 1280 wide the retry button is about 150.6 by
        // 121.9 pixels.
        retryBtn.pixelInset = new Rect(0, 0, (Screen.width / 8.5f), (Screen.width / 10.5f));

        // The next-level and share textures keep the inset set in the scene. They are looked up
        // here so MovingControls can test clicks against them.
        nextLevelBtn = GameObject.Find("NextLevelBtn").guiTexture;
        fbBtn = GameObject.Find("FbBtn").guiTexture;


        // Scaling a GUITexture's transform to zero leaves its size set by pixelInset alone. Both
        // backgrounds fade to opaque over 0.8 s after a 0.1 s delay.
        iTween.FadeTo(levelCompletBg.gameObject, iTween.Hash("alpha", 1, "time", 0.8f, "delay", 0.1, "easetype", "easeOutQuint"));
        iTween.ScaleTo(levelCompletBg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.8f, "delay", 0.1, "easetype", "easeOutQuint"));
        iTween.FadeTo(boardBg.gameObject, iTween.Hash("alpha", 1, "time", 0.8f, "delay", 0.1, "easetype", "easeOutQuint"));
        iTween.ScaleTo(boardBg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.8f, "delay", 0.1, "easetype", "easeOutQuint"));

        // Slide-ins are staggered by delay: the title at 0.5 s, the character, score and inner
        // panels at 0.8 s, then retry at 0.9 s, home at 1.0 s and more games at 1.1 s.
        iTween.MoveTo(charactor.gameObject, iTween.Hash("x", _charactorPos.x, "y", _charactorPos.y, "time", 0.4, "delay", 0.8, "esetype", "easeOutQuint"));
        iTween.MoveTo(scoreTexts.gameObject, iTween.Hash("x", _scoreTextsPos.x, "y", _scoreTextsPos.y, "time", 0.4, "delay", 0.8, "esetype", "easeOutQuint"));
        iTween.MoveTo(innerBg.gameObject, iTween.Hash("x", _innerBgPos.x, "y", _innerBgPos.y, "time", 0.4, "delay", 0.8, "esetype", "easeOutQuint"));
        iTween.MoveTo(title.gameObject, iTween.Hash("x", _titlePos.x, "y", _titlePos.y, "time", 0.4, "delay", 0.5, "esetype", "easeOutQuint"));

        iTween.MoveTo(homeBtn.gameObject, iTween.Hash("x", _homePos.x, "y", _homePos.y, "time", 0.4, "delay", 1, "esetype", "easeOutQuint"));
        iTween.MoveTo(moregameBtn.gameObject, iTween.Hash("x", _morePos.x, "y", _morePos.y, "time", 0.4, "delay", 1.1, "esetype", "easeOutQuint"));
        iTween.MoveTo(retryBtn.gameObject, iTween.Hash("x", _retryPos.x, "y", _retryPos.y, "time", 0.4, "delay", 0.9, "esetype", "easeOutQuint"));
        // The next button's move is the one that reports back: when its 0.5 s slide ends, iTween
        // calls animDone on this object.
        iTween.MoveTo(nextLevelBtn.gameObject, iTween.Hash("x", _nextBtnPos.x, "y", _nextBtnPos.y, "time", 0.5, "delay", 0.8, "esetype", "easeOutQuint", "onComplete", "animDone", "onCompleteTarget", gameObject));

        // After this step, every later use of Status.currentlevel on this screen, in the buttons
        // and in the unlock checks, refers to the following level.
        Status.currentlevel++;

        Debug.Log(Status.currentlevel);

        // Saves the new level as the unlocked count only if it is higher. Finishing level 4 with 4
        // saved gives currentlevel 5 and saves 5, while replaying level 2 leaves a saved 5
        // unchanged.
        if (Status.currentlevel > PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions))
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, Status.currentlevel);

        if (Status.currentlevel >= 3 && PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) < 2)
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 2);

        if (Status.currentlevel >= 6 && PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) < 3)
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 3);

        if (Status.currentlevel >= 9 && PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions) < 4)
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 4);

        print("GameEnums.TotalUnlockedLevs : " + PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
    }


    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            MovingControls(Input.mousePosition);
        }
    }
    void MovingControls(Vector2 position)
    {
        // Each button is tested in its own if, so a click inside overlapping rects runs every
        // matching action in turn.
        if (nextLevelBtn.GetScreenRect().Contains(position))
        {
            // The next level goes through the Loading scene, which reads Loading.levelName and
            // loads that scene once it has streamed.
            Loading.levelName = "level" + Status.currentlevel;
            Application.LoadLevel("Loading");
        }
        if (retryBtn.GetScreenRect().Contains(position))
        {
                Application.LoadLevel("level" + Status.currentlevel);
        }
        if (homeBtn.GetScreenRect().Contains(position))
        {
            Application.LoadLevel("MenuPage");
        }
        if (fbBtn.GetScreenRect().Contains(position))
        {

        }
    }
    void OnGUI()
    {
        // Label positions divide the screen size so they follow the resolution: at 1280 by 720,
        // the first label starts near x 624 and y 236.
        GUI.Label(new Rect(Screen.width / 2.05f, Screen.height / 3.05f, 1000, 1000), Status.zombieCount.ToString(), guiStyle);
        GUI.Label(new Rect(Screen.width / 2.05f, Screen.height / 2.56f, 1000, 1000), Status.levelScore.ToString(), guiStyle);
        GUI.Label(new Rect(Screen.width / 2.05f, Screen.height / 2.25f, 1000, 1000), Status.totalScore.ToString(), guiStyle);
        GUI.Label(new Rect(Screen.width / 2.05f, Screen.height / 1.97f, 1000, 1000), Status.pointsScore.ToString(), guiStyle);
    }
    IEnumerator wait()
    {
        GUI.contentColor = Color.white;
        yield return new WaitForSeconds(5.0f);
        hidegui = true;
    }
}
