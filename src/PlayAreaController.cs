using UnityEngine;

/// <summary>
/// The play area's texts, which the pause page copies, and its pause button.
/// </summary>
public class PlayAreaController : MonoBehaviour {

	public static PlayAreaController myScript;

	public GUIText Text_Target, Text_TargetText, Text_BossName;
	public GameObject Pause_Page;
	public GUITexture Btn_Pause;
	bool Is_Btn_Pause;

	void Awake()
	{
		myScript=this;
	}

	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Is_Btn_Pause=Btn_Pause.GetScreenRect().Contains(Input.mousePosition);
		}
		if(Input.GetMouseButtonUp(0))
		{
			// PausePage's Resume sets the time scale back and hides the page.
			if(Is_Btn_Pause && Btn_Pause.GetScreenRect().Contains(Input.mousePosition))
			{
				Time.timeScale=0;
				Pause_Page.SetActive(true);
			}
			Is_Btn_Pause=false;
		}
	}
}
