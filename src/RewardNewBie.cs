/*
 * Runs a first-launch chain of six reward panels and several modal popups. They are drawn with
 * GUITexture elements, animated with iTween and driven by raw mouse input. Awake uses a
 * PlayerPrefs flag to decide whether to start the chain. Update passes each left-button press and
 * release to ButtonEventDown and ButtonEventUp, which test every button against its screen rect. A
 * press counts only on a button whose alpha is at least 0.5, so the delayed fades in the In
 * methods also act as an enable switch, and a release acts only if the same button was pressed
 * first. Collected gifts are written to PlayerPrefs, and the static Is_InRewardPage is raised when
 * an overlay opens and lowered when it closes.
 */
using UnityEngine;


public class RewardNewBie : MonoBehaviour 
{
	/// <summary>
	/// Set to whichever instance ran Awake last. Other scripts reach the public popup methods
	/// through RewardNewBie.myScript.
	/// </summary>
	public static RewardNewBie myScript;

	/// <summary>
	/// Dimming layer behind the panels. In the reward chain only Reward_Sniper_In raises it to
	/// alpha 0.45 and only Reward_HealthKit_Out lowers it to 0, so it stays dim while the middle
	/// panels change.
	/// </summary>
	public GUITexture Black_Png;

	/// <summary>
	/// Shown one at a time in the order sniper, armour, bullets, cash, gold, health kit. Each In
	/// method scales its panel to 0,0 and each Out method scales it to -0.4720,-0.3895.
	/// </summary>
	public GUITexture RPanel_Sniper;
	public GUITexture RPanel_Armour;
	public GUITexture RPanel_Bullets;
	public GUITexture RPanel_Cash;
	public GUITexture RPanel_Gold;
	public GUITexture RPanel_HealthKit;

	// What the bullets, cash, gold and health kit panels give.
	public int Gift_Bullets=20;
	public int Gift_Cash=500;
	public int Gift_Gold=10;
	public int Gift_HealthKits=2;

	/// <summary>
	/// One collect button per panel. Its Out method zeroes its alpha and moves it to 100,100,100,
	/// far from the 0 to 1 positions the popup buttons use, so later presses there miss it.
	/// </summary>
	public GUITexture Btn_Collect_Sniper;
	public GUITexture Btn_Collect_Armour;
	public GUITexture Btn_Collect_Bullets;
	public GUITexture Btn_Collect_Cash;
	public GUITexture Btn_Collect_Gold;
	public GUITexture Btn_Collect_HealthKit;

	/// <summary>
	/// Pressed flags, set in ButtonEventDown and read and then cleared in ButtonEventUp. An action
	/// needs a press and a release on the same button, so dragging off before releasing cancels it.
	/// </summary>
	public bool Is_Btn_Collect_Sniper=false;
	public bool Is_Btn_Collect_Armour=false;
	public bool Is_Btn_Collect_Bullets=false;
	public bool Is_Btn_Collect_Cash=false;
	public bool Is_Btn_Collect_Gold=false;
	public bool Is_Btn_Collect_HealthKit=false;

	public bool Is_Btn_NoThanks=false;
	public bool Is_Btn_ToStore=false;

	/// <summary>
	/// Static, so every instance shares it and it can be read without myScript. It goes true when
	/// an overlay opens and false once it closes, either at once or after the On_Tap delay.
	/// </summary>
	public static bool Is_InRewardPage=false;

	////// GoToStore Popup..

	public GUITexture Btn_ToStore;
	/// <summary>
	/// Not-enough-cash popup shown on Panel_NoCash. ToStore opens the bullion pack through
	/// Menu_TheMission before closing; NoThanks only closes.
	/// </summary>
	public GUITexture Btn_NoThanks;
	public GUITexture Panel_NoCash;

	/// <summary>
	/// T1, T2 and T3 are three popups with the same layout. Ok hands a product identifier to
	/// GoogleIAB.purchaseProduct and closes the popup; Cancel only closes it.
	/// </summary>
	public GUITexture Btn_CancelT1;
	public GUITexture Btn_OkT1;
	public GUITexture Panel_T1Ul;
	public bool Is_Btn_OkT1=false;
	public bool Is_Btn_CancelT1=false;

	public GUITexture Btn_CancelT2;
	public GUITexture Btn_OkT2;
	public GUITexture Panel_T2Ul;
	public bool Is_Btn_OkT2=false;
	public bool Is_Btn_CancelT2=false;

	public GUITexture Btn_CancelT3;
	public GUITexture Btn_OkT3;
	public GUITexture Panel_T3Ul;
	public bool Is_Btn_OkT3=false;
	public bool Is_Btn_CancelT3=false;

	/// <summary>
	/// No-bullets popup. Its single button calls Menu_TheMission.GoToStore and then closes the
	/// popup.
	/// </summary>
	public GUITexture Btn_StoreNB;
	public GUITexture Panel_NOBul;
	public bool Is_Btn_StoreNB=false;


	void Awake () 
	{
		myScript=this;

		// A missing key is seeded with "true", so a fresh install takes the branch below.
		if (!PlayerPrefs.HasKey(MyGameEnums.FirstTime)){
			PlayerPrefs.SetString(MyGameEnums.FirstTime,"true");
		}

		// The flag is set to "false" in this same branch, so later runs with the same saved prefs
		// skip the chain. Is_InRewardPage is raised at once, so it already holds during the 2 s
		// wait before the first panel. The method is invoked by its name as a string, so renaming
		// Reward_Sniper_In breaks this call without a compile error.
		if(PlayerPrefs.GetString(MyGameEnums.FirstTime)=="true"){
			Is_InRewardPage=true;
			Invoke("Reward_Sniper_In",2f);
			PlayerPrefs.SetString(MyGameEnums.FirstTime,"false");
		}
		else
		{
			Is_InRewardPage=false;
		}

	}

	void Start () 
	{

	}
	
	void Update () 
	{

		// Down is checked before up, so a tap whose press and release land in the same frame still
		// sets the pressed flag before the release test reads it.
		if (Input.GetMouseButtonDown(0))
		{
			ButtonEventDown(Input.mousePosition);
		}
		if (Input.GetMouseButtonUp(0))
		{
			ButtonEventUp(Input.mousePosition);
		}
	}

	/// <summary>
	/// Each button is tested on its own with no else, so overlapping rects could flag more than one
	/// button. A press darkens the button to alpha 0.1; this is below the 0.5 gate, so a second
	/// press on an already pressed button is ignored until the release restores it.
	/// </summary>
	void ButtonEventDown(Vector3 Pos)
	{
		if (Btn_Collect_Sniper.GetScreenRect().Contains(Pos))
		{
			// Buttons that are hidden (alpha 0) or still waiting for their delayed fade-in fail
			// this test, so taps during a panel's entrance do nothing.
			if (Btn_Collect_Sniper.color.a>=0.5f)
			{
				Is_Btn_Collect_Sniper=true;
				Btn_Collect_Sniper.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}

		if (Btn_Collect_Armour.GetScreenRect().Contains(Pos))
		{
			if (Btn_Collect_Armour.color.a>=0.5f)
			{
				Is_Btn_Collect_Armour=true;
				Btn_Collect_Armour.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}

		if (Btn_Collect_Bullets.GetScreenRect().Contains(Pos))
		{
			if (Btn_Collect_Bullets.color.a>=0.5f)
			{
				Is_Btn_Collect_Bullets=true;
				Btn_Collect_Bullets.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}

		if (Btn_Collect_Cash.GetScreenRect().Contains(Pos))
		{
			if (Btn_Collect_Cash.color.a>=0.5f)
			{
				Is_Btn_Collect_Cash=true;
				Btn_Collect_Cash.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}

		if (Btn_Collect_Gold.GetScreenRect().Contains(Pos))
		{
			if (Btn_Collect_Gold.color.a>=0.5f)
			{
				Is_Btn_Collect_Gold=true;
				Btn_Collect_Gold.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}

		if (Btn_Collect_HealthKit.GetScreenRect().Contains(Pos))
		{
			if (Btn_Collect_HealthKit.color.a>=0.5f)
			{
				Is_Btn_Collect_HealthKit=true;
				Btn_Collect_HealthKit.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}

		// GotoStore popUp..

		if (Btn_ToStore.GetScreenRect().Contains(Pos))
		{
			if (Btn_ToStore.color.a>=0.5f)
			{
				Is_Btn_ToStore=true;
				Btn_ToStore.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}

		if (Btn_NoThanks.GetScreenRect().Contains(Pos))
		{
			if (Btn_NoThanks.color.a>=0.5f)
			{
				Is_Btn_NoThanks=true;
				Btn_NoThanks.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}


		if (Btn_OkT1.GetScreenRect().Contains(Pos))
		{
			// Example: after UlT1L_Popup_In, Btn_OkT1 stays at alpha 0 for 0.35 s, so a press in
			// that window fails here and sets no flag.
			if (Btn_OkT1.color.a>=0.5f)
			{
				Is_Btn_OkT1=true;
				Btn_OkT1.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}

		if (Btn_CancelT1.GetScreenRect().Contains(Pos))
		{
			if (Btn_CancelT1.color.a>=0.5f)
			{
				Is_Btn_CancelT1=true;
				Btn_CancelT1.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}


		if (Btn_OkT2.GetScreenRect().Contains(Pos))
		{
			if (Btn_OkT2.color.a>=0.5f)
			{
				Is_Btn_OkT2=true;
				Btn_OkT2.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}

		if (Btn_CancelT2.GetScreenRect().Contains(Pos))
		{
			if (Btn_CancelT2.color.a>=0.5f)
			{
				Is_Btn_CancelT2=true;
				Btn_CancelT2.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}


		if (Btn_OkT3.GetScreenRect().Contains(Pos))
		{
			if (Btn_OkT3.color.a>=0.5f)
			{
				Is_Btn_OkT3=true;
				Btn_OkT3.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}

		if (Btn_CancelT3.GetScreenRect().Contains(Pos))
		{
			if (Btn_CancelT3.color.a>=0.5f)
			{
				Is_Btn_CancelT3=true;
				Btn_CancelT3.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}

		///// No_Bullets Popup..


		if (Btn_StoreNB.GetScreenRect().Contains(Pos))
		{
			if (Btn_StoreNB.color.a>=0.5f)
			{
				Is_Btn_StoreNB=true;
				Btn_StoreNB.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.1f);
			}
		}
	}//// ButtonEventDown...

	/// <summary>
	/// A button acts only when the release lands inside its rect and its flag was set on the press.
	/// Collecting a panel saves the gift, runs that panel's Out and schedules the next panel's In
	/// 0.4 s later by name. This links sniper, armour, bullets, cash, gold and health kit into one
	/// chain.
	/// </summary>
	void ButtonEventUp(Vector3 Pos)
	{
		if (Btn_Collect_Sniper.GetScreenRect().Contains(Pos) && Is_Btn_Collect_Sniper==true)
		{
			SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
			// Only the first element of MyGameEnums.Ul_Sniper_Count is used as the unlock key.
			Gift_Unlock(MyGameEnums.Ul_Sniper_Count[0]);
			Reward_Sniper_Out();
			Invoke("Reward_Armour_In",0.4f);
		}

		if (Btn_Collect_Armour.GetScreenRect().Contains(Pos) && Is_Btn_Collect_Armour==true)
		{
			SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
			Gift_Unlock(MyGameEnums.Ul_Armour_Count[0]);
			Reward_Armour_Out();
			Invoke("Reward_Bullet_In",0.4f);
		}

		if (Btn_Collect_Bullets.GetScreenRect().Contains(Pos) && Is_Btn_Collect_Bullets==true)
		{
			SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
			// The bullets, cash, gold and health kit gifts add the values of the public Gift_
			// fields, so changing those fields in the inspector changes what is granted.
			Gift_Add(MyGameEnums.Total_Bullets,Gift_Bullets);
			Reward_Bullet_Out();
			Invoke("Reward_Cash_In",0.4f);
		}

		if (Btn_Collect_Cash.GetScreenRect().Contains(Pos) && Is_Btn_Collect_Cash==true)
		{
			SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
			Gift_Add(MyGameEnums.Total_Cash,Gift_Cash);
			Reward_Cash_Out();
			Invoke("Reward_Gold_In",0.4f);
		}

		if (Btn_Collect_Gold.GetScreenRect().Contains(Pos) && Is_Btn_Collect_Gold==true)
		{
			SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
			Gift_Add(MyGameEnums.Total_Gold,Gift_Gold);
			Reward_Gold_Out();
			Invoke("Reward_HealthKit_In",0.4f);
		}

		if (Btn_Collect_HealthKit.GetScreenRect().Contains(Pos) && Is_Btn_Collect_HealthKit==true)
		{
			SoundManager.myScript.Sound_BtnTap.GetComponent<AudioSource>().Play();
			Gift_Add(MyGameEnums.Total_HealthPacks,Gift_HealthKits);
			// No Invoke follows here, because Reward_HealthKit_Out itself lowers the dimmer and
			// Is_InRewardPage to end the chain.
			Reward_HealthKit_Out();
		}

		// Every pressed button gets its alpha 0.5 look back whether or not the release hit it, so
		// a cancelled drag leaves the button usable.
		if (Is_Btn_Collect_Sniper)
		{
			Btn_Collect_Sniper.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}

		if (Is_Btn_Collect_Bullets)
		{
			Btn_Collect_Bullets.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}

		if (Is_Btn_Collect_Cash)
		{
			Btn_Collect_Cash.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}
	
		if (Is_Btn_Collect_Gold)
		{
			Btn_Collect_Gold.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}

		if (Is_Btn_Collect_HealthKit)
		{
			Btn_Collect_HealthKit.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}

		if (Is_Btn_Collect_Armour)
		{
			Btn_Collect_Armour.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}

		// All collect flags are cleared after every release, so a press never carries over to a
		// later release elsewhere.
		Is_Btn_Collect_Sniper=false;
		Is_Btn_Collect_Armour=false;
		Is_Btn_Collect_HealthKit=false;
		Is_Btn_Collect_Gold=false;
		Is_Btn_Collect_Bullets=false;
		Is_Btn_Collect_Cash=false;

		// The popup buttons follow the same press-then-release rule as the collect buttons.
		if (Btn_ToStore.GetScreenRect().Contains(Pos) && Is_Btn_ToStore==true)
		{
			Menu_TheMission.myScript.BullionPackFast_In();
			GoToStore_Popup_Out();
		}

		if (Is_Btn_ToStore)
		{
			Btn_ToStore.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}

		if (Btn_NoThanks.GetScreenRect().Contains(Pos) && Is_Btn_NoThanks==true)
		{
			GoToStore_Popup_Out();
		}

		if (Is_Btn_NoThanks)
		{
			Btn_NoThanks.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}

		if (Btn_OkT1.GetScreenRect().Contains(Pos) && Is_Btn_OkT1==true)
		{
			// The purchase call is made and the popup closes straight away. Nothing in this class
			// waits for or checks the result.
			GoogleIAB.purchaseProduct("com.integer.themissionsniper.unlockalllevelsofbrownwilly");

			UlT1L_Popup_Out();
		}

		if (Btn_CancelT1.GetScreenRect().Contains(Pos) && Is_Btn_CancelT1==true)
		{
			UlT1L_Popup_Out();
		}


		if (Btn_OkT2.GetScreenRect().Contains(Pos) && Is_Btn_OkT2==true)
		{
			GoogleIAB.purchaseProduct("com.integer.themissionsniper.unlockalllevelsofhellgate");

			UlT2L_Popup_Out();
		}

		if (Btn_CancelT2.GetScreenRect().Contains(Pos) && Is_Btn_CancelT2==true)
		{
			UlT2L_Popup_Out();
		}


		if (Btn_OkT3.GetScreenRect().Contains(Pos) && Is_Btn_OkT3==true)
		{
			GoogleIAB.purchaseProduct("com.integer.themissionsniper.unlockalllevelsofshagrocks");

			UlT3L_Popup_Out();
		}

		if (Btn_CancelT3.GetScreenRect().Contains(Pos) && Is_Btn_CancelT3==true)
		{
			UlT3L_Popup_Out();
		}



		if (Is_Btn_OkT1)
		{
			Btn_OkT1.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}

		if (Is_Btn_CancelT1)
		{
			Btn_CancelT1.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}

		if (Is_Btn_OkT2)
		{
			Btn_OkT2.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}

		if (Is_Btn_CancelT2)
		{
			Btn_CancelT2.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}


		if (Is_Btn_OkT3)
		{
			Btn_OkT3.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}

		if (Is_Btn_CancelT3)
		{
			Btn_CancelT3.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}

		// Cleared on every release, whether or not the popups are visible.
		Is_Btn_ToStore=false;
		Is_Btn_NoThanks=false;
		Is_Btn_CancelT1=false;
		Is_Btn_OkT1=false;
		Is_Btn_CancelT2=false;
		Is_Btn_OkT2=false;
		Is_Btn_CancelT3=false;
		Is_Btn_OkT3=false;

		///// No_Bullets Popup..


		if (Btn_StoreNB.GetScreenRect().Contains(Pos) && Is_Btn_StoreNB==true)
		{
			// The store opens before the popup closes. Is_Btn_StoreNB is handled after the other
			// flags but follows the same rule.
			Menu_TheMission.myScript.GoToStore();
			NoBullets_PopUp_Off();
		}

		if (Is_Btn_StoreNB)
		{
			Btn_StoreNB.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.5f);
		}
		Is_Btn_StoreNB=false;


	}///ButtonEventUp...

	/// <summary>
	/// The first sniper and armour are kept as "true", as a purchase keeps them.
	/// </summary>
	void Gift_Unlock(string Key)
	{
		PlayerPrefs.SetString(Key,"true");
		// Get_Prefs on Menu_TheMission runs after every gift write.
		Menu_TheMission.myScript.Get_Prefs();
	}

	void Gift_Add(string Key,int Amount)
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first gift counts from 0.
		// Example: with no saved cash and Gift_Cash 500, Total_Cash becomes 0 + 500 = 500; a saved
		// 1200 becomes 1700. The sum is plain unchecked int addition.
		PlayerPrefs.SetInt(Key,PlayerPrefs.GetInt(Key)+Amount);
		Menu_TheMission.myScript.Get_Prefs();
	}



	/// <summary>
	/// The only In method that raises Black_Png. The panel jumps to alpha 0.5 and bounces to scale
	/// 0,0 over 0.4 s, where the other panels take 0.5 s. The collect button becomes pressable when
	/// its fade to 0.5 fires 0.3 s later.
	/// </summary>
	void Reward_Sniper_In()
	{
		iTween.FadeTo (Black_Png.gameObject, iTween.Hash ("alpha", 0.45, "time", 0.2, "delay", 0,"easetype",iTween.EaseType.linear));

		iTween.FadeTo (RPanel_Sniper.gameObject, iTween.Hash ("alpha", 0.5, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (RPanel_Sniper.gameObject, iTween.Hash ("x",0, "y", 0, "time", 0.4, "delay", 0,"easetype",iTween.EaseType.easeOutBounce));
		iTween.FadeTo (Btn_Collect_Sniper.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay",0.3,"easetype",iTween.EaseType.linear));
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// The panel fades over 0.5 s while it shrinks over 0.3 s. The button is hidden at once and
	/// moved to 100,100,100. No method here moves it back, so each collect button works once per
	/// scene load.
	/// </summary>
	void Reward_Sniper_Out()
	{
		iTween.FadeTo (RPanel_Sniper.gameObject, iTween.Hash ("alpha", 0,"time", 0.5, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(RPanel_Sniper.gameObject,iTween.Hash ("x",-0.4720, "y",-0.3895, "time", 0.3, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_Collect_Sniper.gameObject, iTween.Hash ("alpha", 0,"time",0,"delay",0,"easetype",iTween.EaseType.linear));
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
		Btn_Collect_Sniper.transform.position=new Vector3(100,100,100);
	}



	/// <summary>
	/// Same steps as Reward_Sniper_In but without touching Black_Png, which stays dim from the
	/// first panel. It is called by name 0.4 s after the sniper is collected.
	/// </summary>
	void Reward_Armour_In()
	{
		iTween.FadeTo (RPanel_Armour.gameObject, iTween.Hash ("alpha", 0.5, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (RPanel_Armour.gameObject, iTween.Hash ("x",0, "y", 0, "time", 0.5, "delay", 0,"easetype",iTween.EaseType.easeOutBounce));
		iTween.FadeTo (Btn_Collect_Armour.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay",0.3,"easetype",iTween.EaseType.linear));
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
	}
	
	void Reward_Armour_Out()
	{
		iTween.FadeTo (RPanel_Armour.gameObject, iTween.Hash ("alpha", 0,"time", 0.5, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(RPanel_Armour.gameObject,iTween.Hash ("x",-0.4720, "y",-0.3895, "time", 0.3, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_Collect_Armour.gameObject, iTween.Hash ("alpha",0,"time",0,"delay",0,"easetype",iTween.EaseType.linear));
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
		Btn_Collect_Armour.transform.position=new Vector3(100,100,100);
	}

	/// <summary>
	/// Reached by name 0.4 s after the armour is collected. It follows the same 0.5 s bounce and
	/// 0.3 s button delay as the armour panel.
	/// </summary>
	void Reward_Bullet_In()
	{
		iTween.FadeTo (RPanel_Bullets.gameObject, iTween.Hash ("alpha", 0.5, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (RPanel_Bullets.gameObject, iTween.Hash ("x",0, "y", 0, "time", 0.5, "delay", 0,"easetype",iTween.EaseType.easeOutBounce));
		iTween.FadeTo (Btn_Collect_Bullets.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay",0.3,"easetype",iTween.EaseType.linear));
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Mirrors the other Out methods; the next panel's In is scheduled by the caller, not here.
	/// </summary>
	void Reward_Bullet_Out()
	{
		iTween.FadeTo (RPanel_Bullets.gameObject, iTween.Hash ("alpha", 0,"time", 0.5, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(RPanel_Bullets.gameObject,iTween.Hash ("x",-0.4720, "y",-0.3895, "time", 0.3, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_Collect_Bullets.gameObject, iTween.Hash ("alpha", 0,"time",0,"delay",0,"easetype",iTween.EaseType.linear));
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
		Btn_Collect_Bullets.transform.position=new Vector3(100,100,100);
	}

	/// <summary>
	/// Reached by name 0.4 s after the bullets are collected.
	/// </summary>
	void Reward_Cash_In()
	{
		iTween.FadeTo (RPanel_Cash.gameObject, iTween.Hash ("alpha", 0.5, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (RPanel_Cash.gameObject, iTween.Hash ("x",0, "y", 0, "time", 0.5, "delay", 0,"easetype",iTween.EaseType.easeOutBounce));
		iTween.FadeTo (Btn_Collect_Cash.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay",0.3,"easetype",iTween.EaseType.linear));
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
	}
	
	void Reward_Cash_Out()
	{
		iTween.FadeTo (RPanel_Cash.gameObject, iTween.Hash ("alpha", 0,"time", 0.5, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(RPanel_Cash.gameObject,iTween.Hash ("x",-0.4720, "y",-0.3895, "time", 0.3, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_Collect_Cash.gameObject, iTween.Hash ("alpha", 0,"time",0,"delay",0,"easetype",iTween.EaseType.linear));
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
		Btn_Collect_Cash.transform.position=new Vector3(100,100,100);
	}


	/// <summary>
	/// Reached by name 0.4 s after the cash is collected.
	/// </summary>
	void Reward_Gold_In()
	{
		iTween.FadeTo (RPanel_Gold.gameObject, iTween.Hash ("alpha", 0.5, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (RPanel_Gold.gameObject, iTween.Hash ("x",0, "y", 0, "time", 0.5, "delay", 0,"easetype",iTween.EaseType.easeOutBounce));
		iTween.FadeTo (Btn_Collect_Gold.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay",0.3,"easetype",iTween.EaseType.linear));
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
	}
	
	void Reward_Gold_Out()
	{
		iTween.FadeTo (RPanel_Gold.gameObject, iTween.Hash ("alpha", 0,"time", 0.5, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(RPanel_Gold.gameObject,iTween.Hash ("x",-0.4720, "y",-0.3895, "time", 0.3, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_Collect_Gold.gameObject, iTween.Hash ("alpha", 0,"time",0,"delay",0,"easetype",iTween.EaseType.linear));
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
		Btn_Collect_Gold.transform.position=new Vector3(100,100,100);
	}

	/// <summary>
	/// Last panel of the chain, reached by name 0.4 s after the gold is collected.
	/// </summary>
	void Reward_HealthKit_In()
	{
		iTween.FadeTo (RPanel_HealthKit.gameObject, iTween.Hash ("alpha", 0.5, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (RPanel_HealthKit.gameObject, iTween.Hash ("x",0, "y", 0, "time", 0.5, "delay", 0,"easetype",iTween.EaseType.easeOutBounce));
		iTween.FadeTo (Btn_Collect_HealthKit.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay",0.3,"easetype",iTween.EaseType.linear));
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Besides hiding its panel like the other Out methods, this lowers Black_Png and clears
	/// Is_InRewardPage at once, with no On_Tap delay, which ends the first-launch chain.
	/// </summary>
	void Reward_HealthKit_Out()
	{
		iTween.FadeTo (RPanel_HealthKit.gameObject, iTween.Hash ("alpha", 0,"time", 0.5, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(RPanel_HealthKit.gameObject,iTween.Hash ("x",-0.4720, "y",-0.3895, "time", 0.3, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_Collect_HealthKit.gameObject, iTween.Hash ("alpha",0, "time",0, "delay", 0,"easetype",iTween.EaseType.linear));
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
		Btn_Collect_HealthKit.transform.position=new Vector3(100,100,100);

		iTween.FadeTo (Black_Png.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0,"easetype",iTween.EaseType.linear));

		Is_InRewardPage=false;
	}


	/// <summary>
	/// Both buttons are first forced to alpha 0 so they ignore presses, then faded to 0.5 after
	/// 0.35 s while the panel bounces in over 0.5 s. They are placed at x 0.3750 (NoThanks) and
	/// 0.5519 (ToStore), y 0.33 and z 505.
	/// </summary>
	public void GoToStore_Popup_In()
	{
		Is_InRewardPage=true;
		iTween.FadeTo (Btn_NoThanks.gameObject, iTween.Hash ("alpha",0 , "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_ToStore.gameObject, iTween.Hash ("alpha",0,"time", 0, "delay", 0,"easetype",iTween.EaseType.linear));

		iTween.FadeTo (Black_Png.gameObject, iTween.Hash ("alpha", 0.45, "time", 0.2, "delay", 0,"easetype",iTween.EaseType.linear));
		
		iTween.FadeTo (Panel_NoCash.gameObject, iTween.Hash ("alpha", 0.5, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (Panel_NoCash.gameObject, iTween.Hash ("x",0, "y", 0, "time", 0.5, "delay", 0,"easetype",iTween.EaseType.easeOutBounce));
		iTween.FadeTo (Btn_NoThanks.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay",0.35,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_ToStore.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay",0.35,"easetype",iTween.EaseType.linear));
		
		Btn_NoThanks.transform.position=new Vector3(0.3750f,0.3300f,505f);
		Btn_ToStore.transform.position=new Vector3(0.5519f,0.3300f,505);
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Panel and buttons vanish at once while the panel shrinks over 0.3 s, and both buttons are
	/// parked at 100,100,100. Is_InRewardPage is lowered 1 s later through On_Tap, not right away.
	/// </summary>
	public void GoToStore_Popup_Out()
	{
		iTween.FadeTo (Black_Png.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0,"easetype",iTween.EaseType.linear));

		iTween.FadeTo (Panel_NoCash.gameObject, iTween.Hash ("alpha", 0, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(Panel_NoCash.gameObject,iTween.Hash ("x",-0.4720, "y",-0.3895, "time", 0.3, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_NoThanks.gameObject, iTween.Hash ("alpha",0,"time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_ToStore.gameObject, iTween.Hash ("alpha",0,"time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		
		Btn_NoThanks.transform.position=new Vector3(100,100,100);
		Btn_ToStore.transform.position=new Vector3(100,100,100);
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();

		Invoke("On_Tap",1f);
	}

	/// <summary>
	/// Called by name from the popup Out methods, so renaming it breaks those Invoke calls without
	/// a compile error.
	/// </summary>
	public void On_Tap()
	{
		Is_InRewardPage=false;
	}



	/// <summary>
	/// Same steps and timing as GoToStore_Popup_In, applied to Panel_T1Ul, with Cancel on the left
	/// at x 0.3750 and Ok on the right at x 0.5519.
	/// </summary>
	public void UlT1L_Popup_In()
	{
		Is_InRewardPage=true;
		iTween.FadeTo (Btn_CancelT1.gameObject, iTween.Hash ("alpha",0 , "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_OkT1.gameObject, iTween.Hash ("alpha",0,"time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		
		iTween.FadeTo (Black_Png.gameObject, iTween.Hash ("alpha", 0.45, "time", 0.2, "delay", 0,"easetype",iTween.EaseType.linear));
		
		iTween.FadeTo (Panel_T1Ul.gameObject, iTween.Hash ("alpha", 0.5, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (Panel_T1Ul.gameObject, iTween.Hash ("x",0, "y", 0, "time", 0.5, "delay", 0,"easetype",iTween.EaseType.easeOutBounce));
		iTween.FadeTo (Btn_CancelT1.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay",0.35,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_OkT1.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay",0.35,"easetype",iTween.EaseType.linear));
		
		Btn_CancelT1.transform.position=new Vector3(0.3750f,0.3300f,505f);
		Btn_OkT1.transform.position=new Vector3(0.5519f,0.3300f,505);
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// The panel shrinks with easeInBounce, where the GoToStore popup shrinks linearly. On_Tap
	/// follows after 1 s.
	/// </summary>
	public void UlT1L_Popup_Out()
	{
		iTween.FadeTo (Black_Png.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0,"easetype",iTween.EaseType.linear));
		
		iTween.FadeTo (Panel_T1Ul.gameObject, iTween.Hash ("alpha", 0, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(Panel_T1Ul.gameObject,iTween.Hash ("x",-0.4720, "y",-0.3895, "time", 0.3, "delay", 0,"easetype",iTween.EaseType.easeInBounce));
		iTween.FadeTo (Btn_CancelT1.gameObject, iTween.Hash ("alpha",0,"time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_OkT1.gameObject, iTween.Hash ("alpha",0,"time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		
		Btn_OkT1.transform.position=new Vector3(100,100,100);
		Btn_CancelT1.transform.position=new Vector3(100,100,100);
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();

		Invoke("On_Tap",1f);
	}



	/// <summary>
	/// T2 copy of UlT1L_Popup_In, using Panel_T2Ul and its own buttons.
	/// </summary>
	public void UlT2L_Popup_In()
	{
		Is_InRewardPage=true;
		iTween.FadeTo (Btn_CancelT2.gameObject, iTween.Hash ("alpha",0 , "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_OkT2.gameObject, iTween.Hash ("alpha",0,"time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		
		iTween.FadeTo (Black_Png.gameObject, iTween.Hash ("alpha", 0.45, "time", 0.2, "delay", 0,"easetype",iTween.EaseType.linear));
		
		iTween.FadeTo (Panel_T2Ul.gameObject, iTween.Hash ("alpha", 0.5, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (Panel_T2Ul.gameObject, iTween.Hash ("x",0, "y", 0, "time", 0.5, "delay", 0,"easetype",iTween.EaseType.easeOutBounce));
		iTween.FadeTo (Btn_CancelT2.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay",0.35,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_OkT2.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay",0.35,"easetype",iTween.EaseType.linear));
		
		Btn_CancelT2.transform.position=new Vector3(0.3750f,0.3300f,505f);
		Btn_OkT2.transform.position=new Vector3(0.5519f,0.3300f,505);
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Same as UlT1L_Popup_Out for the T2 panel, with On_Tap after 1 s.
	/// </summary>
	public void UlT2L_Popup_Out()
	{
		iTween.FadeTo (Black_Png.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0,"easetype",iTween.EaseType.linear));
		
		iTween.FadeTo (Panel_T2Ul.gameObject, iTween.Hash ("alpha", 0, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(Panel_T2Ul.gameObject,iTween.Hash ("x",-0.4720, "y",-0.3895, "time", 0.3, "delay", 0,"easetype",iTween.EaseType.easeInBounce));
		iTween.FadeTo (Btn_CancelT2.gameObject, iTween.Hash ("alpha",0,"time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_OkT2.gameObject, iTween.Hash ("alpha",0,"time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		
		Btn_OkT2.transform.position=new Vector3(100,100,100);
		Btn_CancelT2.transform.position=new Vector3(100,100,100);
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
		
		Invoke("On_Tap",1f);
	}


	/// <summary>
	/// T3 copy of UlT1L_Popup_In, using Panel_T3Ul and its own buttons.
	/// </summary>
	public void UlT3L_Popup_In()
	{
		Is_InRewardPage=true;
		iTween.FadeTo (Btn_CancelT3.gameObject, iTween.Hash ("alpha",0 , "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_OkT3.gameObject, iTween.Hash ("alpha",0,"time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		
		iTween.FadeTo (Black_Png.gameObject, iTween.Hash ("alpha", 0.45, "time", 0.2, "delay", 0,"easetype",iTween.EaseType.linear));
		
		iTween.FadeTo (Panel_T3Ul.gameObject, iTween.Hash ("alpha", 0.5, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo (Panel_T3Ul.gameObject, iTween.Hash ("x",0, "y", 0, "time", 0.5, "delay", 0,"easetype",iTween.EaseType.easeOutBounce));
		iTween.FadeTo (Btn_CancelT3.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay",0.35,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_OkT3.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay",0.35,"easetype",iTween.EaseType.linear));
		
		Btn_CancelT3.transform.position=new Vector3(0.3750f,0.3300f,505f);
		Btn_OkT3.transform.position=new Vector3(0.5519f,0.3300f,505);
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Same as the T1 and T2 close, except On_Tap fires after 0.5 s instead of 1 s.
	/// </summary>
	public void UlT3L_Popup_Out()
	{
		iTween.FadeTo (Black_Png.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0,"easetype",iTween.EaseType.linear));
		
		iTween.FadeTo (Panel_T3Ul.gameObject, iTween.Hash ("alpha", 0, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(Panel_T3Ul.gameObject,iTween.Hash ("x",-0.4720, "y",-0.3895, "time", 0.3, "delay", 0,"easetype",iTween.EaseType.easeInBounce));
		iTween.FadeTo (Btn_CancelT3.gameObject, iTween.Hash ("alpha",0,"time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_OkT3.gameObject, iTween.Hash ("alpha",0,"time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		
		Btn_OkT3.transform.position=new Vector3(100,100,100);
		Btn_CancelT3.transform.position=new Vector3(100,100,100);
		SoundManager.myScript.Sound_PopUp.GetComponent<AudioSource>().Play();
		
		Invoke("On_Tap",0.5f);
	}



	/// <summary>
	/// Btn_StoreNB keeps the position it already has and becomes pressable once its fade to 0.5
	/// fires after 0.35 s. The panel bounces to scale 0,0 over 0.5 s and its alpha is set to 0.5 at
	/// once.
	/// </summary>
	public void NoBullets_PopUp_On()
	{
		Is_InRewardPage=true;
		iTween.ScaleTo(Panel_NOBul.gameObject, iTween.Hash ("x",0,"y",0, "time", 0.5, "delay", 0,"easetype",iTween.EaseType.easeOutBounce));
		iTween.FadeTo (Btn_StoreNB.gameObject, iTween.Hash ("alpha", 0.5,"time",0,"delay", 0.35,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Black_Png.gameObject, iTween.Hash ("alpha", 0.45, "time", 0.2, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Panel_NOBul.gameObject, iTween.Hash ("alpha", 0.5, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
	}



	/// <summary>
	/// Everything closes instantly except the 0.2 s dimmer fade, and Is_InRewardPage drops at once.
	/// Btn_StoreNB is faded to 0 but not moved, so later presses on its rect still hit it but fail
	/// the alpha gate in ButtonEventDown.
	/// </summary>
	public void NoBullets_PopUp_Off()
	{
		iTween.FadeTo (Black_Png.gameObject, iTween.Hash ("alpha", 0, "time", 0.2, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Panel_NOBul.gameObject, iTween.Hash ("alpha", 0, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(Panel_NOBul.gameObject,iTween.Hash ("x",-0.4720, "y",-0.3895, "time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo (Btn_StoreNB.gameObject, iTween.Hash ("alpha",0,"time", 0, "delay", 0,"easetype",iTween.EaseType.linear));
		Is_InRewardPage=false;
	}

}
