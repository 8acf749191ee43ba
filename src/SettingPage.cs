/*
 * Shows the settings screen. Start fades in the logo background and slides the title and buttons
 * into place. Update raycasts each click from the main camera to reach the home scene or the
 * more-games view.
 */
using UnityEngine;

public class SettingPage : MonoBehaviour {


    public GameObject _title, _logoBg, _homebtn, _soundBtn, _moregames;
    void Awake()
    { }

    void Start()
    {
        iTween.FadeFrom(_logoBg.gameObject, iTween.Hash("alpha", 0, "time", 0.8f, "delay", 0.1));
        iTween.MoveTo(_title.gameObject, iTween.Hash("y", 3.68, "time", 1f, "delay", 0.1, "esetype", "easeIn"));

        iTween.MoveTo(_moregames.gameObject, iTween.Hash("y", -1.8, "time", 1f, "delay", 0.4, "esetype", "easeIn"));
        iTween.MoveTo(_homebtn.gameObject, iTween.Hash("y", -1.8, "time", 1f, "delay", 0.4, "esetype", "easeIn"));
        iTween.MoveTo(_soundBtn.gameObject, iTween.Hash("y", -1.8, "time", 1f, "delay", 0.6, "esetype", "easeIn"));
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Matches on the collider's object name, so Homebtn and Moregamesbtn must be spelled
            // exactly as in this scene, including case.
            if (Physics.Raycast(ray,out hit,10000))
            {
                if(hit.collider.gameObject.name=="Homebtn")
                {
                    Application.LoadLevel("MenuPage");
                }
                if(hit.collider.gameObject.name== "Moregamesbtn")
                {
                    PromiseAdsManager.Instance.ShowMoreGamesNew();
                }

                }
        }
    }
}
