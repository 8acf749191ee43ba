/*
 * Runs the level-complete screen, built from world-space objects. Start shows the level-complete
 * ad, slides the title and buttons in, advances Status.currentlevel and saves higher mission and
 * gun unlock counts. Clicks are handled by raycasting from this object's camera and comparing the
 * name of the hit object. OnGUI draws the points, bonus and headshot counters.
 */
using UnityEngine;
using System.Collections;

public class LevelCompletPage : MonoBehaviour
{
    public GameObject _title, _nextBtn, _retryBtn, _moregames, _shareBtn, _homeBtn;
    public GUIStyle guiStyle;
    bool hidegui = false;

    void Start()
    {
        PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
        // Each tween passes only one axis, so the other coordinates stay where the scene placed
        // the object.
        iTween.MoveTo(_title.gameObject, iTween.Hash("y", 3.68, "time", 1f, "delay", 0.1, "esetype", "easeIn"));
        iTween.MoveTo(_nextBtn.gameObject, iTween.Hash("x", 2.0, "time", 1f, "delay", 0.1, "esetype", "easeIn"));
        iTween.MoveTo(_retryBtn.gameObject, iTween.Hash("x", -2.0, "time", 1f, "delay", 0.1, "esetype", "easeIn"));
        iTween.MoveTo(_moregames.gameObject, iTween.Hash("y", -3.25, "time", 1f, "delay", 0.5, "esetype", "easeIn"));
        iTween.MoveTo(_homeBtn.gameObject, iTween.Hash("y", -3.25, "time", 1f, "delay", 0.5, "esetype", "easeIn"));
        iTween.MoveTo(_shareBtn.gameObject, iTween.Hash("y", -3.25, "time", 1f, "delay", 0.7, "esetype", "easeIn"));

        Status.currentlevel++;

        if (Status.currentlevel > PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions))
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, Status.currentlevel);



        // Guns unlock on reaching exact levels. Finishing level 3 makes currentlevel 4 and sets
        // the gun count to 2 if it was 2 or less. Reaching levels 7, 9 and 11 sets 3, 4 and 5 the
        // same way, and any other level changes nothing.
        if (Status.currentlevel == 4 && PlayerPrefs.GetInt(GameEnums.unlockdGuns)<=2)
        {
            PlayerPrefs.SetInt(GameEnums.unlockdGuns, 2);
        }

        else   if (Status.currentlevel == 7 && PlayerPrefs.GetInt(GameEnums.unlockdGuns)<=3)
        {
            PlayerPrefs.SetInt(GameEnums.unlockdGuns, 3);
        }
        else if (Status.currentlevel == 9 && PlayerPrefs.GetInt(GameEnums.unlockdGuns)<=4)
        {
            PlayerPrefs.SetInt(GameEnums.unlockdGuns, 4);
        }
        else if (Status.currentlevel == 11 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) <= 5)
        {
            PlayerPrefs.SetInt(GameEnums.unlockdGuns, 5);
        }
    }

    void Update()
    {

        if (Input.GetMouseButtonDown(0))

        {

            // Uses the camera on this object, so the script must sit on the camera that renders
            // the buttons. The names below must match the scene objects exactly, including case.
            Ray ray = camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {

                if (hit.transform.name == "nextbtn")
                {
                    // Next goes to UpgradePage through the Loading scene, not straight to the
                    // following level.
                    Loading.levelName = "UpgradePage";
                    Application.LoadLevel("Loading");

                }
                if (hit.transform.name == "retrybtn")
                {
                    // After finishing level 5, currentlevel is 6. The pre-decrement reloads level5
                    // and leaves currentlevel at 5 for the next completion.
                    Loading.levelName = "level" + (--Status.currentlevel);

                    Application.LoadLevel("Loading");


                }
                if (hit.transform.name == "homeBtn")
                {
                    Application.LoadLevel("MenuPage");

                }
                if (hit.transform.name == "moregames")
                {

                    PromiseAdsManager.Instance.ShowMoreGamesNew();
                }
                if (hit.transform.name == "sharebtn")
                {
                 IntegerMoreGames.Share();

                }
            }
        }
    }

    void foradd()
    {
        print("LC Ad adding here..............");
        CancelInvoke("foradd");
    }

    void OnGUI()
    {
        // Sets the size and weight on the Inspector-assigned style every frame, before the labels
        // use it.
        guiStyle.fontSize = 16;
        guiStyle.fontStyle = FontStyle.Bold;
        GUI.Label(new Rect(Screen.width / 2.1f, Screen.height / 2.75f, 1000, 1000), Status.pointsScore.ToString(), guiStyle);
        GUI.Label(new Rect(Screen.width / 2.1f, Screen.height / 1.93f, 1000, 1000), Status.bonus.ToString(), guiStyle);
        GUI.Label(new Rect(Screen.width / 2.1f, Screen.height / 1.53f, 1000, 1000), Status.headShotsScore.ToString(), guiStyle);
    }

    IEnumerator wait()
    {
        GUI.contentColor = Color.white;
        yield return new WaitForSeconds(5.0f);
        hidegui = true;
    }
}
