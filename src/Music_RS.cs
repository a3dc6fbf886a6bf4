/*
 * Keeps a music on/off setting in PlayerPrefs under Prefs_String as "true" or "false", and toggles
 * it when a press and release both land on Sound_Btn. Start applies the stored value to the
 * texture and SoundManager, and ButtonEventUp flips it.
 */
using UnityEngine;

public class Music_RS : MonoBehaviour {

	public GUITexture Sound_Btn;
	public Texture Sound_Off_Texture;
	public Texture Sound_On_Texture;
	public string SoundS;

	public bool Is_SoundBtn=false;
	public string Prefs_String ;

	// Use this for initialization
	void  Awake (){
		// On first run this defaults to "true", so music starts on when no setting exists.
		if(!PlayerPrefs.HasKey(Prefs_String))
			PlayerPrefs.SetString(Prefs_String,"true");
	}
	
	// Use this for initialization
	void Start () {
		SoundS = PlayerPrefs.GetString(Prefs_String);
				// Any stored value other than "false" turns music on.
				if (SoundS == "false") 
				{
										
					GetComponent<GUITexture>().texture=Sound_Off_Texture;
					SoundManager.myScript.Music_Off();
				}
				else
				{
					
					GetComponent<GUITexture>().texture=Sound_On_Texture;
					SoundManager.myScript.Music_On();
				}
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetMouseButtonDown(0)) 
		{
			ButtonEventDown(Input.mousePosition);
		}		
		if (Input.GetMouseButtonUp(0)) 
		{
		    ButtonEventUp(Input.mousePosition);
		}
		
	}
	
	
	void ButtonEventDown(Vector2 position) 
	{  
		if (Sound_Btn.GetScreenRect().Contains(position)) 
		{
			// Remembers that the press began on the button, because the release must also land on
			// it.
			Is_SoundBtn=true;
			
		} 
				
	}
	
	void ButtonEventUp (Vector2 position)
	{
		
		if (Sound_Btn.GetScreenRect().Contains(position)&& Is_SoundBtn)
		{
			
			print ("This is :"+ SoundS);
			
			// A value that is neither "true" nor "false" matches no branch, so the click changes
			// nothing.
			if (SoundS == "true") 
			{
				
				PlayerPrefs.SetString(Prefs_String,"false");
				SoundS = PlayerPrefs.GetString(Prefs_String);
				GetComponent<GUITexture>().texture=Sound_Off_Texture;
				SoundManager.myScript.Music_Off();
				print ("Off");
				
			}
			else if (SoundS == "false") 
			{
				PlayerPrefs.SetString(Prefs_String,"true");
				SoundS = PlayerPrefs.GetString(Prefs_String);
				GetComponent<GUITexture>().texture=Sound_On_Texture;
				SoundManager.myScript.Music_On();
				print ("On");
				
			}
			
		}
		
		// Cleared on every release, so a later release alone cannot toggle.
		Is_SoundBtn=false;

	}

}
