using UnityEngine;

/// <summary>
/// The menu: shows the player's totals and opens the store and gold-pack pages.
/// </summary>
public class Menu_TheMission : MonoBehaviour {

	public static Menu_TheMission myScript;

	public GUIText Text_Cash, Text_Gold, Text_Bullets;
	public GameObject Page_Store;
	public GameObject Page_GoldPack;

	void Awake()
	{
		myScript=this;
	}

	void Start () {
		Get_Prefs();
		// BulletScript's store button, out of bullets in a level, sends the player here.
		if(PlayerPrefs.GetInt(MyGameEnums.CameFrom)==5)
			GoToStore();
	}

	public void Get_Prefs()
	{
		Text_Cash.text=""+PlayerPrefs.GetInt(MyGameEnums.Total_Cash);
		Text_Gold.text=""+PlayerPrefs.GetInt(MyGameEnums.Total_Gold);
		Text_Bullets.text=""+PlayerPrefs.GetInt(MyGameEnums.Total_Bullets);
	}

	public void GoToStore()
	{
		Page_Store.SetActive(true);
	}

	public void BullionPackFast_In()
	{
		Page_GoldPack.SetActive(true);
	}
}
