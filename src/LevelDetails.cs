/*
 * Runs one mission button on the level-selection screen. Start fills in any missing progress keys
 * with defaults, then shows the mission's title or a locked label along with its stars. Update
 * turns a press and release on the button into Level_Tap. Progress lives in PlayerPrefs: each
 * theme's unlocked count decides whether MissionNo is playable, and stars come from one LevelStars
 * array shared by all three themes at twenty entries per theme.
 */
using UnityEngine;
using System.Collections.Generic;
public class LevelDetails : MonoBehaviour {

	public GameObject LevelObj;
	public string MissionNo,MissionName;
	/// <summary>
	/// Filled in Start from LevelObj's children: GUIText index 0 is the title and index 1 shows
	/// MissionNo.
	/// </summary>
	public List<Component> Text_Level,Stars;
	public bool Is_TwoLines;
	/// <summary>
	/// Load_Stars fills this with the textures tagged "Stars", in child order.
	/// </summary>
	public GameObject[] MyStars;
	public  int ThemeNum;
	public int StarCount=0;
	bool Is_LevelBtn=false;
	// Use this for initialization
	void Start () {
		// A fresh install starts with mission 1 of each theme unlocked and no stars anywhere.
		if(PlayerPrefs.HasKey(MyGameEnums.Ul_Level1_Count)==false) {
		      PlayerPrefs.SetInt(MyGameEnums.Ul_Level1_Count,1);    
		 }
		 if(PlayerPrefs.HasKey(MyGameEnums.Ul_Level2_Count)==false) {
		     PlayerPrefs.SetInt(MyGameEnums.Ul_Level2_Count,1);    
		 }
		 if(PlayerPrefs.HasKey(MyGameEnums.Ul_Level3_Count)==false) {
		     PlayerPrefs.SetInt(MyGameEnums.Ul_Level3_Count,1);        
		 }
		for(int i=0;i<MyGameEnums.LevelStars.Length;i++){
			if(PlayerPrefs.HasKey(MyGameEnums.LevelStars[i])==false) {
				PlayerPrefs.SetInt(MyGameEnums.LevelStars[i],0);    
			}
		}		 
		Text_Level = new List<Component>( LevelObj.GetComponentsInChildren(typeof (GUIText)) );
		Stars = new List<Component>( LevelObj.GetComponentsInChildren(typeof (GUITexture)) );

		if(ThemeNum==1){
			// A mission is open when its number is at most the theme's unlocked count; MissionNo
			// must parse as an integer.
			if(PlayerPrefs.GetInt(MyGameEnums.Ul_Level1_Count) >= int.Parse(MissionNo)){
				
				if(Is_TwoLines){
					Text_Level[0].GetComponent<GUIText>().text ="Mission\n"+MissionName; 
				}
				else{
					Text_Level[0].GetComponent<GUIText>().text ="Mission "+MissionName; 
				}
				
				Text_Level[0].GetComponent<GUIText>().color =Color.black;
				
				StarCount=PlayerPrefs.GetInt(MyGameEnums.LevelStars[int.Parse(MissionNo)-1]);
				Load_Stars();
			}
			else{
				Text_Level[0].GetComponent<GUIText>().text ="-- Locked --"; 
				StarCount =0;
				Load_Stars();
				
			}
		}
		if(ThemeNum==2){
			if(PlayerPrefs.GetInt(MyGameEnums.Ul_Level2_Count) >= int.Parse(MissionNo)){
				
				if(Is_TwoLines){
					Text_Level[0].GetComponent<GUIText>().text ="Mission\n"+MissionName; 
				}
				else{
					Text_Level[0].GetComponent<GUIText>().text ="Mission "+MissionName; 
				}
				
				Text_Level[0].GetComponent<GUIText>().color =Color.black;
				
				// Theme 2 reads index MissionNo + 19, so its mission 1 uses entry 20. Theme 3
				// below uses entry 40 for mission 1, and theme 1 uses MissionNo - 1.
				StarCount=PlayerPrefs.GetInt(MyGameEnums.LevelStars[int.Parse(MissionNo)+(20-1)]);
				Load_Stars();
			}
			else{
				Text_Level[0].GetComponent<GUIText>().text ="-- Locked --"; 
				StarCount =0;
				Load_Stars();
				
			}
		}
		if(ThemeNum==3){
			if(PlayerPrefs.GetInt(MyGameEnums.Ul_Level3_Count) >= int.Parse(MissionNo)){
				
				if(Is_TwoLines){
					Text_Level[0].GetComponent<GUIText>().text ="Mission\n"+MissionName; 
				}
				else{
					Text_Level[0].GetComponent<GUIText>().text ="Mission "+MissionName; 
				}
				
				Text_Level[0].GetComponent<GUIText>().color =Color.black;
				
				StarCount=PlayerPrefs.GetInt(MyGameEnums.LevelStars[int.Parse(MissionNo)+(40-1)]);
				Load_Stars();
			}
			else{
				Text_Level[0].GetComponent<GUIText>().text ="-- Locked --"; 
				StarCount =0;
				Load_Stars();
				
			}
		}

		Text_Level[1].GetComponent<GUIText>().text =MissionNo;

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			// Remembers whether the press began on this button, so the release check below
			// requires both ends of the tap to land on it.
			Is_LevelBtn=LevelObj.GetComponent<GUITexture>().GetScreenRect().Contains(Input.mousePosition);
		}
		if (Input.GetMouseButtonUp(0)) {
			// A tap is a press and release on the level, not a drag of the list, nor a tap behind a popup.
			if(Is_LevelBtn && LevelObj.GetComponent<GUITexture>().GetScreenRect().Contains(Input.mousePosition) && !Swipe_Slider_SL1.myScript.isMoving && !RewardNewBie.Is_InRewardPage){
				Level_Tap();
			}
			Is_LevelBtn=false;
		}
	}

	/// <summary>The key of a theme's unlocked level count.</summary>
	public static string Get_UlCount(int Theme){
		// Any theme other than 1 or 2 falls through to the third theme's key.
		return Theme==1 ? MyGameEnums.Ul_Level1_Count : Theme==2 ? MyGameEnums.Ul_Level2_Count : MyGameEnums.Ul_Level3_Count;
	}

	void Level_Tap(){
		// A locked mission opens its theme's unlock popup; an open mission still needs at least
		// one bullet to play.
		if(PlayerPrefs.GetInt(Get_UlCount(ThemeNum)) < int.Parse(MissionNo)){
			if(ThemeNum==1) RewardNewBie.myScript.UlT1L_Popup_In();
			if(ThemeNum==2) RewardNewBie.myScript.UlT2L_Popup_In();
			if(ThemeNum==3) RewardNewBie.myScript.UlT3L_Popup_In();
		}
		else if(PlayerPrefs.GetInt(MyGameEnums.Total_Bullets) < 1){
			RewardNewBie.myScript.NoBullets_PopUp_On();
		}
		else{
			PlayerPrefs.SetInt(MyGameEnums.Selected_Level,int.Parse(MissionNo));
			// The chosen mission is stored for the game scene, and the loading scene is told which
			// theme scene to open next.
			Loading_RS.levelName ="Theme"+ThemeNum+"_1";
			Application.LoadLevel("Loading_T1");
		}
	}

	public void Load_Stars(){
		int i = 0;
		for(int j =0; j< Stars.Count;j++)
		{
			if(Stars[j].transform.tag =="Stars")
			{
				
				MyStars[i] = Stars[j].gameObject;
				i++;

				
				// Check_Stars runs only once a third tagged star has been found; with fewer than
				// three, the stars are left as they are.
				if(i==3){
					Check_Stars();
				}
			}
		}

	}
	public void Check_Stars(){
		
		// StarCount 1 shows MyStars[1], 2 shows MyStars[0] and 3 shows MyStars[2]. 12 shows the
		// first two, 13 the last two and 123 all three. Any other value changes nothing.
		if(StarCount ==0)
		{
			
			MyStars[0].gameObject.SetActive(false);
			MyStars[1].gameObject.SetActive(false);
			MyStars[2].gameObject.SetActive(false);
		}
		else if(StarCount == 1)
		{
			MyStars[0].gameObject.SetActive(false);
			MyStars[1].gameObject.SetActive(true);
			MyStars[2].gameObject.SetActive(false);
		}
		else if(StarCount == 2)
		{
			MyStars[0].gameObject.SetActive(true);
			MyStars[1].gameObject.SetActive(false);
			MyStars[2].gameObject.SetActive(false);
		}
		else if(StarCount == 3)
		{
			MyStars[0].gameObject.SetActive(false);
			MyStars[1].gameObject.SetActive(false);
			MyStars[2].gameObject.SetActive(true);
		}
		else if(StarCount == 12)
		{
			MyStars[0].gameObject.SetActive(true);
			MyStars[1].gameObject.SetActive(true);
			MyStars[2].gameObject.SetActive(false);
		}
		else if(StarCount == 123)
		{
			MyStars[0].gameObject.SetActive(true);
			MyStars[1].gameObject.SetActive(true);
			MyStars[2].gameObject.SetActive(true);
		}
		else if(StarCount == 13)
		{
			MyStars[0].gameObject.SetActive(false);
			MyStars[1].gameObject.SetActive(true);
			MyStars[2].gameObject.SetActive(true);
		}
	}
}
