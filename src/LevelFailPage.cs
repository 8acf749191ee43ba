/*
 * Runs the level-failed screen. Start shows the level-fail ad and slides the title and buttons in,
 * and each click is raycast from this object's camera and acted on by the hit object's name.
 * Status.currentlevel is not changed here, so retry reloads the same level.
 */
using UnityEngine;

public class LevelFailPage : MonoBehaviour
{
    public GameObject _title, _retryBtn, _moregames, _homeBtn;

    bool levelFailBool;
    void Start()
    {

        PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
        iTween.MoveTo(_title.gameObject, iTween.Hash("y", 1.95f, "time", 1f, "delay", 0.1, "esetype", "easeIn"));
        iTween.MoveTo(_retryBtn.gameObject, iTween.Hash("y", -0.5f, "time", 1f, "delay", 0.9, "esetype", "easeIn"));
        iTween.MoveTo(_moregames.gameObject, iTween.Hash("y", -1.95, "time", 1f, "delay", 0.3, "esetype", "easeIn"));
        iTween.MoveTo(_homeBtn.gameObject, iTween.Hash("y", -1.95, "time", 1f, "delay", 0.3, "esetype", "easeIn"));
    }

    void foradd()
    {
        print("LF ad adding here.........");
        CancelInvoke("foradd");
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))

        {

            Ray ray = camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform.name == "Retrybtn")
                {
                    levelFailBool = true;

                }
                if (hit.transform.name == "homebtn")
                {
                    Application.LoadLevel("MenuPage");

                }

                if (hit.transform.name == "moregames")
                {
                    print("more games...........");
                    PromiseAdsManager.Instance.ShowMoreGamesNew();
                }
                // The retry flag is set and used within the same click, sending the current level
                // through the Loading scene. It is cleared first so it does not carry into the
                // next click.
                if (levelFailBool)
                {
                    levelFailBool = false;
                    Loading.levelName = "level" + Status.currentlevel;
                    Application.LoadLevel("Loading");
                }
            }
        }
    }
}
