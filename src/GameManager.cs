using UnityEngine;

/// <summary>
/// Runs the level in a theme scene: starts it, tracks the player's health and the enemy under the
/// crosshair, and ends it as complete or failed.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager myScript;

	public bool Is_GameStarted;
	public bool Is_MissionComp;

	/// <summary>100 is full health.</summary>
	public float Player_Health=100;

	public int Count_FiredBullets;
	public int Count_HeadShots;

	public float EnemyLife;
	public GUIText Text_EnemyName;
	public GUI_LifeBar Enemy_LifeBar;

	public GameObject Page_LC;
	public GameObject Page_LF;

	void Awake()
	{
		myScript=this;
	}

	/// <summary>
	/// Nothing else sets the level going: targets, the level's enemies, the arrows' enemy list and the
	/// music before the first shot.
	/// </summary>
	void Start () {
		LevelManager.myScript.SetTargets();
		LevelManager.myScript.Check_Level_On();
		TextureRotation.myScript.Load_EnemysToFind();
		EnemyController_New.Is_LevelFailByHealth=false;
		SoundManager.myScript.Sound_InGame_B4Shoot.GetComponent<AudioSource>().Play();
		Is_GameStarted=true;
	}

	void Update () {
		GUI_PlayerLifebar.myScript.mf_Percentage=Player_Health;
	}

	public void Check_EnemyLife_On()
	{
		Text_EnemyName.enabled=true;
		Enemy_LifeBar.GetComponent<GUITexture>().enabled=true;
		Enemy_LifeBar.mf_Percentage=EnemyLife;
	}

	public void Check_EnemyLife_Off()
	{
		Text_EnemyName.enabled=false;
		Enemy_LifeBar.GetComponent<GUITexture>().enabled=false;
	}

	int Count_Kills()
	{
		int Kills=0;
		foreach(GameObject Enemy in Level_EnemyController.myScript.This_LevelEnemys)
		{
			if(Enemy.GetComponent<EnemyDetails>().Is_Dead)
				Kills++;
		}
		return Kills;
	}

	/// <summary>
	/// Called on each enemy death. Levels 5 and 15 are won by any kill and ended by the clock; the
	/// others call the boss once the other enemies are down, and end when every enemy is.
	/// </summary>
	public void Check_MC()
	{
		int Level=LevelManager.myScript.SelectedLevel;
		int Kills=Count_Kills();
		if(Level==5 || Level==15)
		{
			if(Kills>0)
				Is_MissionComp=true;
			return;
		}
		int Enemies=LevelManager.myScript.Level_EnemyCounts[Level-1];
		int Bosses=LevelManager.myScript.Level_EnemyBossCounts[Level-1];
		if(Bosses>0 && Kills==Enemies-Bosses)
		{
			Level_EnemyController.myScript.On_Boss();
		}
		if(Kills==Enemies)
		{
			LevelUp();
		}
	}

	/// <summary>
	/// Pays the level's reward, unlocks the next level of the theme, keeps the star code that
	/// LevelDetails reads (123 with no missed shot, 12 with at most twice the shots, else 1) and ends
	/// the help level.
	/// </summary>
	public void LevelUp()
	{
		Is_MissionComp=true;
		Is_GameStarted=false;
		Page_LC.SetActive(true);
		SoundManager.myScript.Sound_LC.GetComponent<AudioSource>().Play();
		print("Level Complete");

		int Level=LevelManager.myScript.SelectedLevel;
		PlayerPrefs.SetInt(MyGameEnums.Total_Cash,PlayerPrefs.GetInt(MyGameEnums.Total_Cash)+LevelManager.myScript.Level_Money[Level-1]);

		if(Application.loadedLevelName.StartsWith("Theme"))
		{
			int Theme=int.Parse(Application.loadedLevelName.Substring(5,1));
			string Ul_Count=LevelDetails.Get_UlCount(Theme);
			if(PlayerPrefs.GetInt(Ul_Count)<Level+1)
				PlayerPrefs.SetInt(Ul_Count,Level+1);

			int Kills=Count_Kills();
			int Stars= Count_FiredBullets<=Kills ? 123 : Count_FiredBullets<=2*Kills ? 12 : 1;
			PlayerPrefs.SetInt(MyGameEnums.LevelStars[(Theme-1)*20+Level-1],Stars);
		}

		PlayerPrefs.SetInt(MyGameEnums.Is_NewGame,1);
		if(PlayerPrefs.GetString(MyGameEnums.Help_Need)=="true")
			PlayerPrefs.SetString(MyGameEnums.Help_Need,"false");
	}

	/// <summary>
	/// Level failed: 1 when the time ran out, 2 when the player's health did.
	/// </summary>
	public void LF_In(int Reason)
	{
		Is_GameStarted=false;
		Page_LF.SetActive(true);
		SoundManager.myScript.Sound_LF.GetComponent<AudioSource>().Play();
		print("Level Failed : "+(Reason==1 ? "Time Up" : "Health Out"));
	}
}
