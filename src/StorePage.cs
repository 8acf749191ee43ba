/*
 * Drives the store screen. Start slides the title and buttons in with iTween, initialises Google
 * Play billing, attaches its purchase and inventory handlers, and queries the account's items.
 * Update resolves taps by raycasting from the main camera and matching the hit collider's name,
 * which either changes scene, opens the more-games view or starts a purchase. Purchase and
 * inventory results become PlayerPrefs unlock flags read elsewhere in the game, so an inventory
 * query also restores earlier purchases.
 */
using UnityEngine;
using System.Collections.Generic;


public class StorePage : MonoBehaviour {
	
	public GameObject _title;
	public GameObject _homeBtn;
	public GameObject _moregames;
	public GameObject _storebtns;
	bool onTimeclick;
    bool  mgamesclicked;
	 
	
	
	// Use this for initialization
	void Start () {
		
		iTween.MoveTo(_title.gameObject,iTween.Hash("y",3.68f,"time",0.3f,"delay",0.1,"easetype","easeIn"));
		iTween.MoveTo(_storebtns.gameObject,iTween.Hash("x",0,"time",1,"delay",0.3,"esetype","easeIn"));
		iTween.MoveTo(_homeBtn.gameObject,iTween.Hash("y",-2.8,"time",1,"delay",0.7,"esetype","easeIn"));
		iTween.MoveTo(_moregames.gameObject,iTween.Hash("y",-2.8,"time",1,"delay",0.7,"esetype","easeIn"));
		
		checkLocks();
		
		
		
		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init(key);
		
			// Listen to all events for illustration purposes
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		
		onTimeclick = false;
		// Query inventory
		var skus = new string[] { "com.norvatec.policesniper3d.noads", "com.norvatec.policesniper3d.unlockallbows","com.norvatec.policesniper3d.unlockalllevelsandguns" };
		// The result comes back through queryInventorySucceededEvent or queryInventoryFailedEvent,
		// which is why the handlers are attached before this call.
		GoogleIAB.queryInventory( skus );
	}
		
	void checkLocks()
	{
		
		if(PlayerPrefs.GetString(GameEnums.NoAdsDone) == "true")
		{
		}
		if(PlayerPrefs.GetInt("archerylocks")>=12)
		{
		}
		if(PlayerPrefs.GetInt("archerylocks")>=15 && PlayerPrefs.GetInt("bow2buy")==1 && PlayerPrefs.GetInt("bow3buy")==1 && PlayerPrefs.GetInt("bow4buy")==1 && PlayerPrefs.GetInt("bow5buy")==1 && PlayerPrefs.GetInt("bow6buy")==1)
		{
		}
	}
	/// <summary>
	/// Only the no-ads and unlock-all-levels-and-guns product ids change anything; any other id
	/// only resets onTimeclick. The flags written here are the same ones the inventory handler
	/// writes, so writing them twice is harmless.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		onTimeclick = false;
		if(purchase.productId == "com.norvatec.policesniper3d.noads")
		{
			PlayerPrefs.SetString(GameEnums.NoAdsDone,"true");
		}		
		if(purchase.productId == "com.norvatec.policesniper3d.unlockalllevelsandguns")
		{
			// Unlock-all writes the top values: archerylocks 15, bowNbuy set to 1 for bows 2 to 6,
			// and unlockdGuns 5, which UpgradePage compares with the selected gun index plus one.
			PlayerPrefs.SetInt("archerylocks",15);
			PlayerPrefs.SetInt("bow2buy",1);
			PlayerPrefs.SetInt("bow3buy",1);
			PlayerPrefs.SetInt("bow4buy",1);
			PlayerPrefs.SetInt("bow5buy",1);
			PlayerPrefs.SetInt("bow6buy",1);
			PlayerPrefs.SetInt(GameEnums.unlockdGuns,5);
		}	
		checkLocks();

	}
	
	
	void purchaseFailedEvent( string error, int errorCode )
	{
		
		onTimeclick = false;
		// After a failed purchase, inventory is queried again so anything the account already owns
		// is re-applied through queryInventorySucceededEvent.
		var skus = new string[] { "com.norvatec.policesniper3d.noads", "com.norvatec.policesniper3d.unlockallbows", "com.norvatec.policesniper3d.unlockalllevelsandguns" };
		GoogleIAB.queryInventory( skus );
	}
	
	
	void queryInventoryFailedEvent( string error )
	{
	}
	
	
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		// Each owned purchase rewrites its matching flags; an empty list leaves PlayerPrefs
		// untouched, so flags set earlier are kept.
		foreach(var p in purchases)
		{
			if(p.productId == "com.norvatec.policesniper3d.noads")
			{
				PlayerPrefs.SetString(GameEnums.NoAdsDone,"true");
			}		
			if(p.productId == "com.norvatec.policesniper3d.unlockalllevelsandguns")
			{
				PlayerPrefs.SetInt("archerylocks",15);
				PlayerPrefs.SetInt("bow2buy",1);
				PlayerPrefs.SetInt("bow3buy",1);
				PlayerPrefs.SetInt("bow4buy",1);
				PlayerPrefs.SetInt("bow5buy",1);
				PlayerPrefs.SetInt("bow6buy",1);
				PlayerPrefs.SetInt(GameEnums.unlockdGuns,5);
			}	
		
		}
		checkLocks();
	}
		
	void Update () {
		// Only the frame the primary button goes down is handled. The ray reaches 10000 units, and
		// the name checks are separate ifs, but one hit collider has one name, so at most one
		// branch runs.
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit, 10000f))
			{
				if(hit.collider.gameObject.name == "homebtn")
				{
					Application.LoadLevel("Menupage");
				
				}
				if(hit.collider.gameObject.name == "Buybtn1")
				{
						string YouProductIdentifierHere = "com.norvatec.policesniper3d.noads";
						// The payload string travels with the order; nothing in the handlers here
						// reads it back.
						GoogleIAB.purchaseProduct(YouProductIdentifierHere, "payload that gets stored and returned");
				
				}
				if(hit.collider.gameObject.name == "Buybtn2")
				{
						string YouProductIdentifierHere = "com.norvatec.policesniper3d.unlockalllevelsandguns";
						GoogleIAB.purchaseProduct(YouProductIdentifierHere, "payload that gets stored and returned");
				
				}
				if(hit.collider.gameObject.name == "moregamesbtn")
				{
                    PromiseAdsManager.Instance.ShowMoreGamesNew();
				}
				
			}
		}
			
	}
	
	/// <summary>
	/// Rebuilds the inset at origin (0,0), using the width and height ScaleController.scaledRect
	/// returns for the texture's current size.
	/// </summary>
	void  SetToScaleController (GUITexture guiObject){
		guiObject.pixelInset = ScaleController.scaledRect(0,0,guiObject.gameObject.guiTexture.pixelInset.width, guiObject.gameObject.guiTexture.pixelInset.height);
	}

}
