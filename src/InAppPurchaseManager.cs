/*
 * Connects the game to Google Play billing through GoogleIAB. Start initialises the plugin,
 * subscribes the handlers once and queries the catalogue five seconds later. The query handler
 * stores product info and prices and consumes any owned purchase. A successful purchase either
 * writes unlocks straight to PlayerPrefs or is consumed, and a successful consume grants the
 * matching coin pack's gold. Coin packs are recognised by their position in allSkus, so the array
 * order must match the gold amounts in consumePurchaseSucceededEvent.
 */
using UnityEngine;
using System.Collections.Generic;

public class InAppPurchaseManager : MonoBehaviour {
	/// <summary>
	/// Product details from the latest successful inventory query; null until one completes.
	/// </summary>
	public static List<GoogleSkuInfo> storeProducts;
	#region GoogleSKU_Info
	public static string pricesArrayKey = "pricesArrayKey";
	
	/// <summary>
	/// Indices 0 to 5 are coin packs and the rest are unlocks; the whole array is sent with every
	/// inventory query.
	/// </summary>
	public static string[] allSkus = {"com.integer.themissionsniper.minipack","com.integer.themissionsniper.boosterpack","com.integer.themissionsniper.propack",
		"com.integer.themissionsniper.superpack","com.integer.themissionsniper.megapack","com.integer.themissionsniper.ultrapack",
		"com.integer.themissionsniper.unlockallguns","com.integer.themissionsniper.unlockalllevels","com.integer.themissionsniper.unlockalllevelsofbrownwilly",
		"com.integer.themissionsniper.unlockalllevelsofhellgate","com.integer.themissionsniper.unlockalllevelsofshagrocks"
	};
	
	public static List<string> prices = new List<string>();
	/// <summary>
	/// Static so the handlers stay subscribed once even when the component is created again.
	/// </summary>
	static bool Is_Listening = false;
	
	#endregion
	// Use this for initialization
	void Start () {
		#region Initialize_Settings
		// Every Start overwrites the stored price array with these three fixed strings.
		string[] array = new string[]{"1", "2", "3"};
		PlayerPrefsX.SetStringArray(pricesArrayKey, array);
		
		string base64EncodedPublicKey ="your public key from the Android developer portal here";
		
		
		base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY"	;
		GoogleIAB.init(base64EncodedPublicKey);
		// The events are static: each menu visit adding its handlers again would pay every purchase once per visit.
		if (!Is_Listening) {
		Is_Listening = true;
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		}
		// The first inventory query runs five seconds after Start; purchaseFailedEvent also
		// queries again with the same list.
		Invoke("initQueryInventory",5);
		#endregion
	}
	
	void initQueryInventory()
	{
		GoogleIAB.queryInventory( allSkus);
	}
	
	void billingSupportedEvent()
	{
		Debug.Log("Renlatia billingSupportedEvent");	
	}



	void billingNotSupportedEvent( string error )
	{
		Debug.Log( "Renlatia billingNotSupportedEvent: " + error );

	}


	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log("Renlatia purchased Item=" + purchase.productId);
		if(purchase.productId=="com.integer.themissionsniper.unlockallguns"){//Unlock all guns

			// Marks the first ten sniper unlock keys as "true", so MyGameEnums.Ul_Sniper_Count
			// needs at least ten entries.
			for(int i=0;i<10;i++){
				PlayerPrefs.SetString(MyGameEnums.Ul_Sniper_Count[i],"true");
			}
		}
		if(purchase.productId=="com.integer.themissionsniper.unlockalllevels"){//Unlock all levels

				// Sets twenty unlocked levels in each theme and three unlocked themes in total.
				PlayerPrefs.SetInt(MyGameEnums.Ul_Level1_Count,20);
				PlayerPrefs.SetInt(MyGameEnums.Ul_Level2_Count,20);
				PlayerPrefs.SetInt(MyGameEnums.Ul_Level3_Count,20);

			PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels,3);
			
		}

		if(purchase.productId=="com.integer.themissionsniper.unlockalllevelsofbrownwilly"){//Unlock all levels
			
			PlayerPrefs.SetInt(MyGameEnums.Ul_Level1_Count,20);
			// Each single-theme pack adds one to the unlocked-theme total rather than setting it.
			PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels,(PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels)+1));
			
		}
		if(purchase.productId=="com.integer.themissionsniper.unlockalllevelsofhellgate"){//Unlock all levels
			
			PlayerPrefs.SetInt(MyGameEnums.Ul_Level2_Count,20);
			PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels,(PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels)+1));
			
		}
		if(purchase.productId=="com.integer.themissionsniper.unlockalllevelsofshagrocks"){//Unlock all levels
			
			PlayerPrefs.SetInt(MyGameEnums.Ul_Level3_Count,20);
			PlayerPrefs.SetInt(MyGameEnums.Total_UlLevels,(PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels)+1));
			
		}
		else{
			// This else pairs only with the check directly above it, so every product except that
			// last level pack is consumed here, the unlock products included. For a coin pack, the
			// gold is granted in consumePurchaseSucceededEvent.
			GoogleIAB.consumeProduct( purchase.productId );
		}
	}
	
	void purchaseFailedEvent( string error ,int response)
	{
		Debug.Log( "purchaseFailedEvent: " + error +", response: "+response );
		
		// Querying again after a failure lets any owned items be consumed and refreshes the
		// prices.
		GoogleIAB.queryInventory( allSkus );
		
		
	}
	
	void queryInventoryFailedEvent( string error )
	{

	}
	
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		
		storeProducts = skus;

		foreach( GooglePurchase purchase in purchases )
		{

			Debug.Log("Renlatia found owned Item Warning..###" + purchase.productId);
			// Consuming an owned purchase leads to consumePurchaseSucceededEvent, which for a coin
			// pack grants its gold.
			GoogleIAB.consumeProduct( purchase.productId );
		}
		
		foreach(GoogleSkuInfo sku in skus)
		{
			// Each price is saved as the store formats it, keyed by its product id.
			PlayerPrefs.SetString(sku.productId,sku.price);
			Debug.Log("-- Found items prices "+PlayerPrefs.GetString(sku.productId)+" "+sku.productId);
		}
		

	}
	
	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		// Gold per pack rises from 50 to 3500 with the allSkus index. Every coin pack also sets
		// the no-ads flag and has the menu reload its prefs, which needs Menu_TheMission.myScript
		// to be set.
		if(purchase.productId == allSkus[0])
		{
			PlayerPrefs.SetInt(MyGameEnums.Total_Gold, PlayerPrefs.GetInt(MyGameEnums.Total_Gold)+50); 	
			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");

			Menu_TheMission.myScript.Get_Prefs();
		}
		else if(purchase.productId == allSkus[1])
		{
			PlayerPrefs.SetInt(MyGameEnums.Total_Gold, PlayerPrefs.GetInt(MyGameEnums.Total_Gold)+130);
			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
			Menu_TheMission.myScript.Get_Prefs();
		}
		else if(purchase.productId == allSkus[2])
		{
			PlayerPrefs.SetInt(MyGameEnums.Total_Gold, PlayerPrefs.GetInt(MyGameEnums.Total_Gold)+300); 
			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
			Menu_TheMission.myScript.Get_Prefs();
		}
		else if(purchase.productId == allSkus[3])
		{
			PlayerPrefs.SetInt(MyGameEnums.Total_Gold, PlayerPrefs.GetInt(MyGameEnums.Total_Gold)+650); 
			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
			Menu_TheMission.myScript.Get_Prefs();
		}
		else if(purchase.productId == allSkus[4])
		{
			PlayerPrefs.SetInt(MyGameEnums.Total_Gold, PlayerPrefs.GetInt(MyGameEnums.Total_Gold)+1700); 
			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
			Menu_TheMission.myScript.Get_Prefs();
		}
		else if(purchase.productId == allSkus[5])
		{
			PlayerPrefs.SetInt(MyGameEnums.Total_Gold, PlayerPrefs.GetInt(MyGameEnums.Total_Gold)+3500);
			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
			Menu_TheMission.myScript.Get_Prefs();
		}
		
		if(Application.loadedLevelName == "InGame")
		{
		}
		
		else if(Application.loadedLevelName == "LevelSelection")
		{
		}
		
	}
	
	
	void consumePurchaseFailedEvent( string error )
	{
		Debug.Log( "consumePurchaseFailedEvent: " + error );		
		
		
	}
}
