/*
 * Shows the mission grid. Start slides in the controls, then shows the levels that are unlocked up
 * to the saved mission count. Update starts a clicked, unlocked level through the Loading scene,
 * or handles home and more-games clicks.
 */
using UnityEngine;

public class MissionSelectPage1 : MonoBehaviour
{
	GameObject levels;

	public GameObject[] AllLevels;

	public GameObject _levels,  _homeBtn , _moregamesBtn , _title;

	[HideInInspector]
    public int totalUnlockedLevels;
    public static string lvlName;

    void Awake()
    {
    }
    /// <summary>
    /// AllLevels needs at least this many entries, each with a parent that holds a SpriteRenderer
    /// and a BoxCollider.
    /// </summary>
    int totalMissions = 12;

    void Start()
    {
        iTween.MoveTo(_title.gameObject, iTween.Hash("y", 3.68, "time", 1f, "delay", 0.1, "easetype", "easeIn"));
        iTween.FadeFrom(_levels.gameObject, iTween.Hash("alpha",0,"time", 1f, "delay", 0.5, "easetype", "easeIn"));
        iTween.MoveTo(_homeBtn.gameObject, iTween.Hash("y", -3.27, "time", 1f, "delay", 0.7, "easetype", "easeIn"));
        iTween.MoveTo(_moregamesBtn.gameObject, iTween.Hash("y", -3.27, "time", 1f, "delay", 0.7, "easetype", "easeIn"));

        
     
        // This is read before the default below is written, so on a first visit with no saved key
        // the field holds 0 while the loop sees 1.
        totalUnlockedLevels = PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions);
      
        if (!PlayerPrefs.HasKey(GameEnums.TotalUnlockedMissions))
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 1);


		for(int x = 0 ; x< totalMissions ; x++)
		{
            // The indexes are zero-based and the level numbers one-based. With 3 saved, indexes 0
            // to 2 (levels 1 to 3) are shown with their parent's sprite and collider off, and the
            // rest have the parent's sprite and collider on with the level object hidden.
            if (x < PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions))
			{
				print("falos ...");
                AllLevels[x].SetActive(true);
                AllLevels[x].transform.parent.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                AllLevels[x].transform.parent.gameObject.GetComponent<BoxCollider>().enabled = false;
			}

			else 
			{
				print("truee ...");
                AllLevels[x].transform.parent.gameObject.GetComponent<SpriteRenderer>().enabled = true;
                AllLevels[x].transform.parent.gameObject.GetComponent<BoxCollider>().enabled = true;
                AllLevels[x].SetActive(false);
			}
		}
    }
   
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray ,out hit))
            {
                for (int i = 1; i <= totalMissions ; i++)
                {
                    
                    if (hit.transform.name == "level" + i)
                    {
						// A matching name is not enough: level 5 starts only if at least 5
						// missions are saved. Its number is copied to Status.currentlevel for the
						// end screens.
						if(i <= PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions))
						{
							Loading.levelName = "level" + i;
							Status.currentlevel = i;
							Application.LoadLevel("Loading");
						}
					
                    }
                }
				if (hit.transform.name == "homebtn")
                {
                     
                            Application.LoadLevel("MenuPage");
                    
                }
                if (hit.transform.name == "moregames")
                {
                    PromiseAdsManager.Instance.ShowMoreGamesNew();
                   
                    print("moregame............");
                }
            }
        }
    }
}
