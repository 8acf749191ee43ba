/*
 * Shows the main menu. Start shows the menu ad, fades and slides the buttons in, and writes
 * first-run save values. Update raycasts each click from the main camera and opens the scene, or
 * the more-games view, named by the hit collider's object.
 */
using UnityEngine;

public class MenuPage : MonoBehaviour {

    public GameObject _menuBg, _title , _playBtn , _moregames , _storebtn,_settingBtn;

    /// <summary>
    /// Static, so the count of menu visits survives scene loads for the whole time the app runs.
    /// </summary>
    public static int showedtimes = 0;

    void Awake()
    {
    }

    void Start()
    {
       PromiseAdsManager.Instance.ShowAd(GameState.MENU);

       showedtimes++;

        iTween.FadeFrom(_menuBg.gameObject, iTween.Hash("alpha",0, "time", 1f, "delay", 0.1, "easetype", "easeOutQuint"));
        iTween.FadeFrom(_playBtn.gameObject, iTween.Hash("alpha",0, "time", 1f, "delay", 1.2, "easetype", "easeOutQuint"));
     
        iTween.MoveTo(_moregames.gameObject, iTween.Hash("y", -3.25, "time", 1, "delay", 0.5, "esetype", "easeIn"));
        iTween.MoveTo(_storebtn.gameObject, iTween.Hash("y", -3.25, "time", 1, "delay", 0.5, "esetype", "easeIn"));
         iTween.MoveTo(_settingBtn.gameObject, iTween.Hash("y", -3.25, "time", 1, "delay", 0.5, "esetype", "easeIn"));
        
		
		// First-run defaults: one mission and one gun unlocked. Existing saved values are left
		// alone.
		if(!PlayerPrefs.HasKey(GameEnums.TotalUnlockedMissions))
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 1);	

        if (!PlayerPrefs.HasKey(GameEnums.unlockdGuns))
            PlayerPrefs.SetInt(GameEnums.unlockdGuns, 1);	
		
        // Player health is reset to 100 on every menu visit, not only on the first run.
        PlayerPrefs.SetFloat(GameEnums.playerHealth, 100);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                // Hits are limited to 10000 units from the main camera.
                if (Physics.Raycast(ray,out hit,10000))
                {
                    if(hit.collider.gameObject.name=="PlayBtn")
                    {
                        Application.LoadLevel("UpgradePage");
                    }
                    if(hit.collider.gameObject.name == "SettingBtn")
                    {
                        Application.LoadLevel("SettingPage");
                    }
                    if(hit.collider.gameObject.name == "StoreBtn")
                    {
                        Application.LoadLevel("Store");
                    }
                    if(hit.collider.gameObject.name == "MoregamesBtn")
                    {
                        PromiseAdsManager.Instance.ShowMoreGamesNew();
                    }
        }
      }
   }

    void MovingControls(Vector2 position)
    {
      
    }
}
