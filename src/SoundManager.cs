/*
 * Keeps one set of objects carrying AudioSources alive across scene loads and exposes it through
 * the static myScript, so other scripts play or silence sounds by reaching the fields directly.
 * Volume is controlled in two groups: music and ambience through Music_On and Music_Off, and
 * effects through Sound_On and Sound_Off. Switching off only sets volume to 0, so sources keep
 * playing and become audible again when switched back on. Only Stop_AllSound and the helicopter in
 * Stop_Ambience actually stop playback.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake, so it points to whichever instance woke last; loading a scene that holds
	/// another SoundManager moves the reference to the new one.
	/// </summary>
	public static SoundManager myScript;

	public GameObject Sound_B4Menu;
	public GameObject Sound_Menu;
	public GameObject Sound_SelectionPage;

	public GameObject Sound_InGame_B4Shoot;
	public GameObject Sound_InGame_Aftr;

	public GameObject Sound_Theme1_1;
	public GameObject Sound_Theme1_2;

	public GameObject Sound_Theme2_1;
	public GameObject Sound_Theme2_2;

	public GameObject Sound_Theme3_1;
	public GameObject Sound_Theme3_2;

	public GameObject Sound_LF;
	public GameObject Sound_LC;

	public GameObject Sound_Helicopter;

	public GameObject Sound_PlayBtn;
	public GameObject Sound_BtnTap;
	public GameObject Sound_BtnNext;

	public GameObject Sound_TypeWriter;
	public GameObject Sound_Bullet;
	public GameObject Sound_EnemyDie;
	public GameObject Sound_Bomb;

	public GameObject Sound_Die;
	public GameObject Sound_PopUp;

	void Awake()
	{
			myScript = this;
	}
	
	// Use this for initialization
	void Start () {

		// Marks the whole object to survive scene changes, so its sources carry on through level
		// loads such as the pause page's switch to the loader scene.
		GameObject.DontDestroyOnLoad (transform.gameObject);
	}
	
	/// <summary>
	/// A null object is ignored, but a non-null object must carry an AudioSource, since the
	/// GetComponent result is used directly.
	/// </summary>
	public void PlaySound(GameObject SoundObj)
	{
		if(SoundObj != null)
		SoundObj.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Every music field must be assigned, because each one is dereferenced without a null check.
	/// </summary>
	public void Music_Off()
	{
		Sound_B4Menu.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Menu.GetComponent<AudioSource>().volume = 0.0f;
		Sound_SelectionPage.GetComponent<AudioSource>().volume = 0.0f;
		Sound_InGame_B4Shoot.GetComponent<AudioSource>().volume = 0.0f;
		Sound_InGame_Aftr.GetComponent<AudioSource>().volume = 0.0f;
		Sound_InGame_Aftr.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Theme1_1.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Theme1_2.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Theme2_1.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Theme2_2.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Theme3_1.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Theme3_2.GetComponent<AudioSource>().volume = 0.0f;
		Sound_LF.GetComponent<AudioSource>().volume = 0.0f;
		Sound_LC.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Helicopter.GetComponent<AudioSource>().volume = 0.0f;
	}

	public void Sound_Off()
	{
		Sound_PlayBtn.GetComponent<AudioSource>().volume = 0.0f;
		Sound_BtnTap.GetComponent<AudioSource>().volume = 0.0f;
		Sound_BtnNext.GetComponent<AudioSource>().volume = 0.0f;
		Sound_TypeWriter.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Bullet.GetComponent<AudioSource>().volume = 0.0f;
		Sound_EnemyDie.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Bomb.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Die.GetComponent<AudioSource>().volume = 0.0f;
		Sound_PopUp.GetComponent<AudioSource>().volume = 0.0f;
	}

	/// <summary>
	/// Theme loops and the helicopter return to 0.2 rather than 1.0, the same level LowAmbience
	/// uses, while menu, in-game, LF and LC music go back to full volume.
	/// </summary>
	public void Music_On()
	{
		Sound_B4Menu.GetComponent<AudioSource>().volume = 1.0f;
		Sound_Menu.GetComponent<AudioSource>().volume = 1.0f;
		Sound_SelectionPage.GetComponent<AudioSource>().volume = 1.0f;
		Sound_InGame_B4Shoot.GetComponent<AudioSource>().volume = 1.0f;
		Sound_InGame_Aftr.GetComponent<AudioSource>().volume = 1.0f;
		Sound_InGame_Aftr.GetComponent<AudioSource>().volume = 1.0f;
		Sound_Theme1_1.GetComponent<AudioSource>().volume = 0.2f;
		Sound_Theme1_2.GetComponent<AudioSource>().volume = 0.2f;
		Sound_Theme2_1.GetComponent<AudioSource>().volume = 0.2f;
		Sound_Theme2_2.GetComponent<AudioSource>().volume = 0.2f;
		Sound_Theme3_1.GetComponent<AudioSource>().volume = 0.2f;
		Sound_Theme3_2.GetComponent<AudioSource>().volume = 0.2f;
		Sound_LF.GetComponent<AudioSource>().volume = 1.0f;
		Sound_LC.GetComponent<AudioSource>().volume = 1.0f;
		Sound_Helicopter.GetComponent<AudioSource>().volume = 0.2f;
	}
	
	/// <summary>
	/// Effects return to full volume, except Sound_BtnNext, which is set to half.
	/// </summary>
	public void Sound_On()
	{
		Sound_PlayBtn.GetComponent<AudioSource>().volume = 1.0f;
		Sound_BtnTap.GetComponent<AudioSource>().volume = 1.0f;
		Sound_BtnNext.GetComponent<AudioSource>().volume = 0.5f;
		Sound_TypeWriter.GetComponent<AudioSource>().volume = 1.0f;
		Sound_Bullet.GetComponent<AudioSource>().volume = 1.0f;
		Sound_EnemyDie.GetComponent<AudioSource>().volume = 1.0f;
		Sound_Bomb.GetComponent<AudioSource>().volume = 1.0f;
		Sound_Die.GetComponent<AudioSource>().volume = 1.0f;
		Sound_PopUp.GetComponent<AudioSource>().volume = 1.0f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Stops only the menu, button, selection-page and after-shoot sources. Theme, helicopter and
	/// effect sources such as bullet or bomb keep playing.
	/// </summary>
	public void Stop_AllSound()
	{
		Sound_B4Menu.GetComponent<AudioSource>().Stop();
		Sound_Menu.GetComponent<AudioSource>().Stop();
		Sound_PlayBtn.GetComponent<AudioSource>().Stop();
		Sound_BtnTap.GetComponent<AudioSource>().Stop();
		Sound_BtnNext.GetComponent<AudioSource>().Stop();
		Sound_SelectionPage.GetComponent<AudioSource>().Stop();
		Sound_InGame_Aftr.GetComponent<AudioSource>().Stop();
	}

	/// <summary>
	/// Sets the six theme sources to 0.2 and leaves the helicopter alone, so it can bring ambience
	/// back after Stop_Ambience has zeroed it.
	/// </summary>
	public void LowAmbience()
	{
		Sound_Theme1_1.GetComponent<AudioSource>().volume = 0.2f;
		Sound_Theme1_2.GetComponent<AudioSource>().volume = 0.2f;
		Sound_Theme2_1.GetComponent<AudioSource>().volume = 0.2f;
		Sound_Theme2_2.GetComponent<AudioSource>().volume = 0.2f;
		Sound_Theme3_1.GetComponent<AudioSource>().volume = 0.2f;
		Sound_Theme3_2.GetComponent<AudioSource>().volume = 0.2f;
	}

	/// <summary>
	/// Themes are muted by volume and keep playing, whereas the helicopter is stopped and must be
	/// played again to be heard.
	/// </summary>
	public void Stop_Ambience()
	{
		Sound_Theme1_1.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Theme1_2.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Theme2_1.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Theme2_2.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Theme3_1.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Theme3_2.GetComponent<AudioSource>().volume = 0.0f;
		Sound_Helicopter.GetComponent<AudioSource>().Stop();
	}

}
