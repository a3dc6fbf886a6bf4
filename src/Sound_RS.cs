/*
 * Keeps an on/off sound setting in PlayerPrefs under Prefs_String and shows it on a GUITexture
 * button. Awake seeds the key, Start applies the stored value to SoundManager, and Update turns a
 * mouse press and release into a toggle that both saves and applies the new state.
 */
using UnityEngine;

public class Sound_RS : MonoBehaviour 
{
	
	
	public GUITexture Sound_Btn	;
	public Texture Sound_Off_Texture;
	public Texture Sound_On_Texture;
	
	public string SoundS;
	public bool Is_SoundBtn=false;
	
	
	public string Prefs_String;
	
	void Awake()
	{
		// Seeding "true" means a first run starts with sound on and Start always finds the key.
		if(!PlayerPrefs.HasKey(Prefs_String))
		{
			PlayerPrefs.SetString(Prefs_String,"true");
		}	
	}
	
	void Start()
	{
		SoundS=PlayerPrefs.GetString(Prefs_String);
		// Only the exact string "false" mutes; any other stored value is treated as on.
		if(SoundS=="false")
		{
			GetComponent<GUITexture>().texture=Sound_Off_Texture;
			SoundManager.myScript.Sound_Off();
		}
		else
		{
			GetComponent<GUITexture>().texture=Sound_On_Texture;
			SoundManager.myScript.Sound_On();
		}
	}
	
	
	void Update ()
	{
		if (Input.GetMouseButtonDown(0))
		    {
			ButtonEventDown(Input.mousePosition);
		}
		
		if (Input.GetMouseButtonUp(0))
		    {
			ButtonEventUp(Input.mousePosition);
		}
	}
	
	
	
	
	void ButtonEventDown (Vector2 position)
	{

		if (Sound_Btn.GetScreenRect().Contains(position))
		{
			Is_SoundBtn=true;
		}
		
	}
	
	
	void ButtonEventUp (Vector2 position)
	{

		// A toggle needs both the press and the release inside the button rect; releasing anywhere
		// else only clears the press flag below.
		if (Sound_Btn.GetScreenRect().Contains(position) && Is_SoundBtn==true)
		{
			print("This is :"+SoundS);
				// If SoundS holds neither "true" nor "false", a click changes nothing.
				if(SoundS=="true")
				{
					PlayerPrefs.SetString(Prefs_String,"false");
					SoundS=PlayerPrefs.GetString(Prefs_String);
					GetComponent<GUITexture>().texture=Sound_Off_Texture;
					SoundManager.myScript.Sound_Off();
					print ("Off");
				}
				else if (SoundS=="false")
				{
					PlayerPrefs.SetString(Prefs_String,"true");
					SoundS=PlayerPrefs.GetString(Prefs_String);
					GetComponent<GUITexture>().texture=Sound_On_Texture;
					SoundManager.myScript.Sound_On();
					print ("On");
				}				
		}
		Is_SoundBtn=false;
	}
}
