using UnityEngine;

/// <summary>
/// Shows the help page on the first game, while Help_Need is "true"; the clock waits until a tap
/// on the page closes it.
/// </summary>
public class Help_Manager : MonoBehaviour {

	public static Help_Manager myScript;

	public bool Is_HelpShowing;
	public GUITexture Help_Page;
	bool Is_Btn_Help;

	void Awake()
	{
		myScript=this;
		// A first run has no key yet: the first game plays the help level.
		if(!PlayerPrefs.HasKey(MyGameEnums.Help_Need))
			PlayerPrefs.SetString(MyGameEnums.Help_Need,"true");
	}

	void Start () {
		Is_HelpShowing=PlayerPrefs.GetString(MyGameEnums.Help_Need)=="true";
		Help_Page.gameObject.SetActive(Is_HelpShowing);
	}

	void Update () {
		if(!Is_HelpShowing)
			return;
		if(Input.GetMouseButtonDown(0))
		{
			Is_Btn_Help=Help_Page.GetScreenRect().Contains(Input.mousePosition);
		}
		if(Input.GetMouseButtonUp(0))
		{
			if(Is_Btn_Help && Help_Page.GetScreenRect().Contains(Input.mousePosition))
			{
				Is_HelpShowing=false;
				Help_Page.gameObject.SetActive(false);
			}
			Is_Btn_Help=false;
		}
	}
}
