/*
 * Drives a pause screen built from GUITexture buttons that are polled with mouse input each frame.
 * A button acts only when both the press and the release fall inside its screen rect:
 * ButtonEventDown sets a flag and dims the button, and ButtonEventUp checks that flag before
 * resuming, reloading the level, going home or opening more games. Every release clears all flags
 * and restores every button's colour, whether or not an action ran. Target and boss texts are
 * copied from PlayAreaController each time the page is enabled.
 */
using UnityEngine;
using System;

public class PausePage : MonoBehaviour {

	public GUITexture Btn_Resume;

	public GUITexture Btn_Retry;

	public GUITexture Btn_Home;

	public GUITexture Btn_Mg;

	public GUITexture Btn_Sound, Btn_Music;
	/// <summary>
	/// Set on a press inside the matching button and read on release, so dragging from one button
	/// onto another triggers neither.
	/// </summary>
	private bool Is_Btn_Resume;
	
	private bool Is_Btn_Retry;
	
	private bool Is_Btn_Home;

	private bool Is_Btn_Mg;

	private bool Is_Btn_Sound;

	private bool Is_Btn_Music;

	public GameObject Pause_Page;

	public GUIText Text_Target, Text_TargetText, Text_BossName;
	// Use this for initialization
	void Awake () 
	{
		Text_Target.text = PlayAreaController.myScript.Text_Target.text;
		Text_TargetText.text = PlayAreaController.myScript.Text_TargetText.text;
		Text_BossName.text = PlayAreaController.myScript.Text_BossName.text;
	}

	/// <summary>
	/// Runs on every re-enable as well, so the page shows the current texts rather than only those
	/// copied once in Awake.
	/// </summary>
	void OnEnable()
	{
		Text_Target.text = PlayAreaController.myScript.Text_Target.text;
		Text_TargetText.text = PlayAreaController.myScript.Text_TargetText.text;
		Text_BossName.text = PlayAreaController.myScript.Text_BossName.text;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			ButtonEventDown(Input.mousePosition);
		}
		if(Input.GetMouseButtonUp(0))
		{
			ButtonEventUp(Input.mousePosition);
		}
	}
	
	private void ButtonEventDown(Vector3 Pos)
	{
			if(Btn_Resume.GetScreenRect().Contains(Pos))
			{
				Is_Btn_Resume = true;
				// The pressed look is alpha 0.1, and the reset on release puts it back to 0.5.
				Btn_Resume.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.1f);
			}
			
			if(Btn_Retry.GetScreenRect().Contains(Pos))
			{
				Is_Btn_Retry = true;
				Btn_Retry.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.1f);
			}
		
			if(Btn_Home.GetScreenRect().Contains(Pos))
			{
				Is_Btn_Home = true;
				Btn_Home.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.1f);
			}
			if(Btn_Mg.GetScreenRect().Contains(Pos))
			{
				Is_Btn_Mg = true;
				Btn_Mg.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.1f);
			}
			// The music and sound buttons are only tinted here, and no flag or action is tied to
			// them in this script.
			if(Btn_Music.GetScreenRect().Contains(Pos))
		    {
				Btn_Music.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.1f);

			}

			if(Btn_Sound.GetScreenRect().Contains(Pos))
		    {
				Btn_Sound.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.1f);
			}
			
		
	}
	
	private void ButtonEventUp(Vector2 Pos)
	{
			if(Btn_Resume.GetScreenRect().Contains(Pos))
			{
				if(Is_Btn_Resume)
				{
					Time.timeScale = 1;
					Pause_Page.gameObject.SetActive(false);
				}
			}
			if(Btn_Retry.GetScreenRect().Contains(Pos))
			{
				if(Is_Btn_Retry)
				{
					Time.timeScale = 1;
					// The scene to reload is handed over through the static Loading_RS.levelName
					// before the Loading_T1 scene opens.
					Loading_RS.levelName = Application.loadedLevelName;
					Application.LoadLevel("Loading_T1");
				}
			}
			if(Btn_Home.GetScreenRect().Contains(Pos))
			{
				if(Is_Btn_Home)
				{
					Time.timeScale = 1;
					SoundManager.myScript.Stop_AllSound();
					SoundManager.myScript.Stop_Ambience();
					SoundManager.myScript.Sound_Menu.GetComponent<AudioSource>().Play();
					// CameFrom is stored as 0 before the Menu scene is loaded through the same
					// loader.
					PlayerPrefs.SetInt(MyGameEnums.CameFrom, 0);
					Loading_RS.levelName = "Menu";
					Application.LoadLevel("Loading_T1");
				}
			}
		if(Btn_Mg.GetScreenRect().Contains(Pos))
		{
			if(Is_Btn_Mg)
			{
				GameConfigs2015.moreGames();
			}
		}
			
			Is_Btn_Home = false;
			Is_Btn_Resume = false;
			Is_Btn_Retry = false;
			Is_Btn_Mg = false;
			
			Btn_Mg.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.5f);
			Btn_Resume.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.5f);
			Btn_Retry.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.5f);
			Btn_Home.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.5f);
			Btn_Sound.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.5f);
			Btn_Music.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.5f);

	}
	
	private void MobileBackEvent()
	{
		
	}
}
