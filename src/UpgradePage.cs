/*
 * Runs the gun upgrade screen. Start finds each GUITexture by name, rescales its pixel inset
 * through guiControl, pushes the edge buttons off-screen and tweens them back in, and shows only
 * the first gun's info panel. MovingControls steps a five-gun carousel with the scroll buttons,
 * keeping clickCount (0 down to -4) and gunPosIndex (0 up to 4) in step and moving Guns to the
 * matching x in gunsPosArray. Update then checks whether the selected gun is unlocked, shows the
 * lock and message or saves the gun as active, and dims the next button, whose alpha
 * MovingControls treats as its enabled state.
 */
using UnityEngine;

public class UpgradePage : MonoBehaviour {
	//Guitexture gui textures....
	GUITexture backBtn,nextBtn,ugtitle,lUnlockBtn,lUnlockBuyBtn,moregameBtn;
	GUITexture storebtn,soundBtn;
	GUITexture healthBar,storeBg,title,boardBg,smallBoardBg;
	GUITexture lock2;
	//Upgrade page number......
	GUITexture gunTitle;
	/// <summary>
	/// Indexed by -clickCount (0 to 4) on every tap, so it needs an entry per gun.
	/// </summary>
	public Texture[] gunTitlesArray;
	/// <summary>
	/// Indexed by the selected gun index minus one, and read only while that gun is locked.
	/// </summary>
	public Texture[] gunUnlockMessage;
	//guns....
	GUITexture Gun1,Gun2,Gun3,Gun4,Gun5;
	GUITexture gun1Info,gun2Info,gun3Info,gun4Info,gun5Info;
	GUITexture ScrollNextBtn,ScrollPrewBtn ;
	GUITexture settingsBtn;
	GUITexture healthProgBar;
	GUITexture achieveMentsBtn;
	//GameObject
	GameObject Guns;
	/// <summary>
	/// Target x for the Guns carousel, one per gun, 20 units apart; gunPosIndex picks the current
	/// entry.
	/// </summary>
	float[] gunsPosArray;
	GUITexture gunMessage;
	bool onTimeclick;
	/// <summary>
	/// Starts at 0 and drops by one per next-scroll, so -clickCount is the selected gun's index.
	/// </summary>
	int clickCount;
	int gunPosIndex;
	Vector3 _GunsPos,_settingsPos,_Storepos,_soundPos,_morePos,_backPos,_GunTitlePos,_achievementsPos,_healthBarPos,_healthProgBarPos,_ScrollNextBtnPos,_ScrollPrewBtnPos,_nextBtnPos;
	
	/* Position calculations
	 * menupage buttons
	 */
	Vector3 _menuPos = new Vector3(0f,0f,1f);
	/// <summary>
	/// Replaced in Start by the title's scene position, which becomes its tween target.
	/// </summary>
	Vector3 _titlePos = new Vector3(0.39f,0.8f,2f);
	Vector3 _noAdsPos = new Vector3(0.27f,0.22f,6f);
	Vector3 _uLockPos = new Vector3(0.495f,0.22f,6f);
	
	Vector3 _noAdsBuyPos = new Vector3(0.3f,0.16f,7f);
	Vector3 _uLockBuyPos = new Vector3(0.522f,0.16f,7f);
	 /// <summary>
	 /// Likewise replaced in Start by the scene position before the title is lifted off-screen.
	 /// </summary>
	 Vector3 _ugTitlePos =	new Vector3(0f,0.9f,5f);
	 Vector3 _boardPos = new Vector3(0.2f,0.2f,1f);
	int totalGuns = 5;
	
	GameObject[] gunInfoArray;
	int increase = 20;
	
	// Use this for initialization
	void Start () {
		
		Guns = GameObject.Find("Guns");
		_GunsPos = Guns.transform.position;
		gunsPosArray =new float[] {5,-15,-35,-55,-75};
		gunInfoArray = new GameObject[totalGuns];
		
		//lock 2
		lock2 = GameObject.Find("Lock2").guiTexture;
		// Each buttoncalculations call overwrites guiControl's static results, so the inset must
		// be built straight after it. With reference width 1280, the inset becomes the texture
		// size times Screen.width/1280; 200x100 on a 1920-wide screen becomes 300x150.
		guiControl.buttoncalculations(lock2.gameObject.guiTexture.pixelInset.width,lock2.gameObject.guiTexture.pixelInset.height,1280f,480f);
		lock2.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		gunTitle = GameObject.Find("GunTitle").guiTexture;
		guiControl.buttoncalculations(gunTitle.gameObject.guiTexture.pixelInset.width,gunTitle.gameObject.guiTexture.pixelInset.height,1280f,480f);
		gunTitle.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		//unlock message
		gunMessage = GameObject.Find("UnlockMessage").guiTexture;
		guiControl.buttoncalculations(gunMessage.gameObject.guiTexture.pixelInset.width,gunMessage.gameObject.guiTexture.pixelInset.height,1280f,480f);
		gunMessage.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		gun1Info = GameObject.Find("gun1Info").guiTexture;
		gunInfoArray[0]=gun1Info.gameObject;
		guiControl.buttoncalculations(gun1Info.gameObject.guiTexture.pixelInset.width,gun1Info.gameObject.guiTexture.pixelInset.height,1280f,480f);
		gun1Info.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		gun2Info = GameObject.Find("gun2Info").guiTexture;
		gunInfoArray[1]=gun2Info.gameObject;
		guiControl.buttoncalculations(gun2Info.gameObject.guiTexture.pixelInset.width,gun2Info.gameObject.guiTexture.pixelInset.height,1280f,480f);
		gun2Info.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		gun3Info = GameObject.Find("gun3Info").guiTexture;
		gunInfoArray[2]=gun3Info.gameObject;

		guiControl.buttoncalculations(gun3Info.gameObject.guiTexture.pixelInset.width,gun3Info.gameObject.guiTexture.pixelInset.height,1280f,480f);
		gun3Info.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		gun4Info = GameObject.Find("gun4Info").guiTexture;
		gunInfoArray[3]=gun4Info.gameObject;
		guiControl.buttoncalculations(gun4Info.gameObject.guiTexture.pixelInset.width,gun4Info.gameObject.guiTexture.pixelInset.height,1280f,480f);
		gun4Info.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		gun5Info = GameObject.Find("gun5Info").guiTexture;
		gunInfoArray[4]=gun5Info.gameObject;
		guiControl.buttoncalculations(gun5Info.gameObject.guiTexture.pixelInset.width,gun5Info.gameObject.guiTexture.pixelInset.height,1280f,480f);
		gun5Info.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		
		
		title = GameObject.Find("Title").guiTexture;
		_titlePos = title.transform.position;
		guiControl.buttoncalculations(title.gameObject.guiTexture.pixelInset.width,title.gameObject.guiTexture.pixelInset.height,1280f,480f);
		title.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		
		backBtn = GameObject.Find("BackBtn").guiTexture;
		// GUITexture positions are in viewport units, so shifting one unit down (up for ugtitle)
		// puts the item off-screen. The tweens below then bring each item back to its saved
		// position with staggered delays.
		_backPos = backBtn.transform.position;
		backBtn.transform.position=new Vector3(_backPos.x,_backPos.y-1f,_backPos.z);
		guiControl.buttoncalculations(backBtn.gameObject.guiTexture.pixelInset.width,backBtn.gameObject.guiTexture.pixelInset.height,1280f,480f);
		backBtn.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		nextBtn = GameObject.Find("NextBtn").guiTexture;
		_nextBtnPos = nextBtn.transform.position;
		nextBtn.transform.position=new Vector3(_nextBtnPos.x,_nextBtnPos.y-1f,_nextBtnPos.z);
		guiControl.buttoncalculations(nextBtn.gameObject.guiTexture.pixelInset.width,nextBtn.gameObject.guiTexture.pixelInset.height,1280f,480f);
		nextBtn.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		ugtitle = GameObject.Find("UGTitle").guiTexture;
		_ugTitlePos = ugtitle.transform.position;
		ugtitle.transform.position=new Vector3(_ugTitlePos.x,_ugTitlePos.y+1f,_ugTitlePos.z);
		guiControl.buttoncalculations(ugtitle.gameObject.guiTexture.pixelInset.width,ugtitle.gameObject.guiTexture.pixelInset.height,1280f,480f);
		ugtitle.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		moregameBtn = GameObject.Find("moreGames").guiTexture;
		_morePos = moregameBtn.transform.position;
		moregameBtn.transform.position=new Vector3(_morePos.x,_morePos.y-1f,_morePos.z);
		guiControl.buttoncalculations(moregameBtn.gameObject.guiTexture.pixelInset.width,moregameBtn.gameObject.guiTexture.pixelInset.height,1280f,480f);
		moregameBtn.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		
		ScrollNextBtn = GameObject.Find("ScrollNextBtn").guiTexture;
		_ScrollNextBtnPos = ScrollNextBtn.transform.position;
		guiControl.buttoncalculations(ScrollNextBtn.gameObject.guiTexture.pixelInset.width,ScrollNextBtn.gameObject.guiTexture.pixelInset.height,1280f,480f);
		ScrollNextBtn.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		
		
		ScrollPrewBtn = GameObject.Find("ScrollPrewBtn").guiTexture;
		_ScrollPrewBtnPos = ScrollPrewBtn.transform.position;
		guiControl.buttoncalculations(ScrollPrewBtn.gameObject.guiTexture.pixelInset.width,ScrollPrewBtn.gameObject.guiTexture.pixelInset.height,1280f,480f);
		ScrollPrewBtn.pixelInset = new Rect(0f,0f,Screen.width/guiControl.ydashval,Screen.width/guiControl.zval);
		// Hidden because the carousel starts on the first gun and cannot scroll further back.
		ScrollPrewBtn.gameObject.SetActive(false);
		
		
		
		//itween animations....
		
		iTween.MoveTo(title.gameObject,iTween.Hash("x",_titlePos.x,"y",_titlePos.y,"time",0.4,"delay",0.5,"esetype","easeOutQuint"));
		iTween.MoveTo(ugtitle.gameObject,iTween.Hash("x",_ugTitlePos.x,"y",_ugTitlePos.y,"time",0.4,"delay",1,"esetype","easeOutQuint"));
		iTween.MoveTo(moregameBtn.gameObject,iTween.Hash("x",_morePos.x,"y",_morePos.y,"time",0.4,"delay",1.2,"esetype","easeOutQuint"));
		iTween.MoveTo(backBtn.gameObject,iTween.Hash("x",_backPos.x,"y",_backPos.y,"time",0.4,"delay",1.2,"esetype","easeOutQuint"));
		iTween.MoveTo(nextBtn.gameObject,iTween.Hash("x",_nextBtnPos.x,"y",_nextBtnPos.y,"time",0.4,"delay",0.8f,"esetype","easeOutQuint"));
		
		
		
		iTween.MoveTo(Guns.gameObject,iTween.Hash("x",_GunsPos.x,"y",_GunsPos.y,"time",0.4,"delay",0.8,"esetype","easeOutQuint"));
		
		iTween.MoveTo(ScrollNextBtn.gameObject,iTween.Hash("x",_ScrollNextBtnPos.x,"y",_ScrollNextBtnPos.y,"time",0.4,"delay",0.8,"esetype","easeOutQuint"));
		// Only the first info panel starts visible, matching gunPosIndex 0.
		for(int i = 0;i<gunInfoArray.Length;i++)
		{
			if(i==0){
				gunInfoArray[i].SetActive(true);
			}else
			{
				gunInfoArray[i].SetActive(false);
			}
		}

	}
	

	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0))
		{
			MovingControls(Input.mousePosition);
		}
		// Gun k (k = -clickCount) counts as unlocked when unlockdGuns is at least k+1, and a
		// missing key reads as 0. If unlocked, the lock hides and k is saved as currentGunActive;
		// otherwise the lock shows message k-1. For example, with unlockdGuns 2 and k 3,
		// gunUnlockMessage[2] is shown. This check runs every frame.
		if((-clickCount)==0 && PlayerPrefs.GetInt(GameEnums.unlockdGuns)>=1)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			PlayerPrefs.SetInt(GameEnums.currentGunActive,0);
		}
		else if((-clickCount)==1 && PlayerPrefs.GetInt(GameEnums.unlockdGuns)>=2)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			PlayerPrefs.SetInt(GameEnums.currentGunActive,1);
		}			
		else if((-clickCount)==2 && PlayerPrefs.GetInt(GameEnums.unlockdGuns)>=3)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			PlayerPrefs.SetInt(GameEnums.currentGunActive,2);
		}	
		else if((-clickCount)==3 && PlayerPrefs.GetInt(GameEnums.unlockdGuns)>=4)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			PlayerPrefs.SetInt(GameEnums.currentGunActive,3);
		}	
		else if((-clickCount)==4 && PlayerPrefs.GetInt(GameEnums.unlockdGuns)>=5)
		{
			lock2.gameObject.SetActive(false);
			gunMessage.guiTexture.enabled = false;
			PlayerPrefs.SetInt(GameEnums.currentGunActive,4);
		}	
		else{	
			lock2.gameObject.SetActive(true);
			gunMessage.guiTexture.texture = gunUnlockMessage[(-clickCount)-1];
			gunMessage.guiTexture.enabled = true;
		}
		
		
		// Alpha 0.2 marks the next button as disabled. MovingControls loads the mission scene only
		// when alpha is exactly 1, so these two values must stay in step.
		if(lock2.gameObject.activeInHierarchy)
		{
			Color alphaControl = nextBtn.guiTexture.color;
		  	alphaControl.a =0.2f;
		  	nextBtn.guiTexture.color = alphaControl;
		}
		else
		{
			Color alphaControl = nextBtn.guiTexture.color;
		  	alphaControl.a =1f;
		  	nextBtn.guiTexture.color = alphaControl;
		}
	
	}
	/// <summary>
	/// Tests a screen-pixel tap against every button's screen rect in turn, then refreshes the gun
	/// title whatever was hit.
	/// </summary>
	void MovingControls(Vector2 position)
	{
		// back btn
		Rect backBtnRect =backBtn.GetScreenRect();
		if(backBtnRect.Contains (position))
		{
			Application.LoadLevel("MenuPage");
		}
		// more Games btn
		Rect moreGamesRect =moregameBtn.GetScreenRect();
		if(moreGamesRect.Contains (position))
		{
			print("upgrade more games.........");
			PromiseAdsManager.Instance.ShowMoreGamesNew();
		}
		
		
		Rect scrollPrewRect =ScrollPrewBtn.GetScreenRect();
		// Scrolling back counts only while the button is active.
		if(scrollPrewRect.Contains (position) && ScrollPrewBtn.gameObject.activeInHierarchy)
		{
			// clickCount rises toward 0 and gunPosIndex drops by one. From -2 and index 2, a tap
			// leads to -1 and index 1, tweens Guns to x -15 and leaves only gun2Info visible.
			clickCount++;
			ScrollNextBtn.gameObject.SetActive(true);
			Vector3 gunPosition = Guns.transform.position;
			// The carousel moves only when Guns is not at exactly x 0.
			if(gunPosition.x!=0)
			{
				if(clickCount==0)
				{
					ScrollPrewBtn.gameObject.SetActive(false);
				}
				iTween.MoveTo(Guns,iTween.Hash("x",gunsPosArray[gunPosIndex-=1],"time",0.2));
				for(int i = 0;i<gunInfoArray.Length;i++)
				{
					if(i==gunPosIndex)
					{
						gunInfoArray[i].SetActive(true);
					}else
					{
						gunInfoArray[i].SetActive(false);
					}
				}
			}
		}
		Rect scrollNextRect =ScrollNextBtn.GetScreenRect();	
		if(scrollNextRect.Contains (position) && ScrollNextBtn.gameObject.activeInHierarchy)	
		{
			// Next-scroll lowers clickCount and raises gunPosIndex. At -4 (the fifth gun) the next
			// button hides, which keeps the index within the five entries.
			clickCount--;
			if(clickCount < (totalGuns -1))
			{	
				ScrollPrewBtn.gameObject.SetActive(true);
				if(clickCount == -4)
				{
					ScrollNextBtn.gameObject.SetActive(false);
				}
				// There is no tween while Guns sits at exactly x -30. Otherwise it moves to the
				// next gunsPosArray entry and only that gun's info panel stays visible.
				if(Guns.transform.position.x!=-30)
				{
					iTween.MoveTo(Guns,iTween.Hash("x",gunsPosArray[gunPosIndex+=1],"time",0.2));
					for(int i = 0;i<gunInfoArray.Length;i++)
					{
						if(i==gunPosIndex)
						{
							gunInfoArray[i].SetActive(true);
						}else
						{
							gunInfoArray[i].SetActive(false);
						}
					}
				}
				print("next Level ....");
			}
		}
		
		// next btn
		Rect nextRect =nextBtn.GetScreenRect();
		if(nextRect.Contains (position))	
		{
			// Update sets alpha 1 only when the selected gun is unlocked.
			if(nextBtn.guiTexture.color.a==1)
				Application.LoadLevel("MissionSelectPage");
		}
		// Runs on every tap, so the title always matches the selected gun.
		gunTitle.guiTexture.texture = gunTitlesArray[-clickCount];
		
		
	}
	
	
	void SetToScaleController (GUITexture guiObject)
	{
		// Same rebuild as StorePage's: origin (0,0) with the size scaled by ScaleController.
		guiObject.pixelInset = ScaleController.scaledRect (0,0, guiObject.gameObject.guiTexture.pixelInset.width,guiObject.gameObject.guiTexture.pixelInset.height);
	}
}
