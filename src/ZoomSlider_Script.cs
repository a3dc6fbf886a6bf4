/*
 * Sets ZoomScript's Touch_Enable while this GUITexture is held, using per-finger touches on
 * Android and the left mouse button elsewhere. A press counts only inside the texture's screen
 * rect when its alpha is at most 0.5. The texture is scaled up while held and scaled to zero on
 * release.
 */
using UnityEngine;

public class ZoomSlider_Script : MonoBehaviour {

	public static ZoomSlider_Script myScript;

	public int MyTouch_Id;
	public Vector2 MyTouch_Pos;
	// Use this for initialization
	void Start () {
	
		// Set in Start rather than Awake, so other scripts cannot rely on it during their own
		// Awake.
		myScript = this;
	}
	
	// Update is called once per frame
	void Update () {

		if(Application.platform == RuntimePlatform.Android)
		{
		//Multitouch Starts Here

		for(int TouchesCount = 0;TouchesCount < Input.touchCount;TouchesCount ++)
		{
			Touch MyTouch = Input.GetTouch(TouchesCount);

			MyTouch_Pos = MyTouch.position;
			if(GetComponent<GUITexture>().enabled == true && gameObject.activeInHierarchy == true)
			{
				if(GetComponent<GUITexture>().GetScreenRect().Contains(MyTouch.position))
				{
					if(GetComponent<GUITexture>().color.a <= 0.5f)
					{
						//Touch On
						print("Finger Id : " + MyTouch.fingerId);
						// The finger that started the hold is remembered, so only that finger's
						// Ended phase, anywhere on screen, ends the zoom.
						MyTouch_Id = MyTouch.fingerId;
						ZoomScript.myScript.Touch_Enable = true;
						GetComponent<GUITexture>().transform.localScale = new Vector3(0.025f,0.02f,0);
					}
				}
			}
			
			//Touch up Events
			if(MyTouch.phase == TouchPhase.Ended && MyTouch.fingerId == MyTouch_Id)
			{
				ZoomScript.myScript.Touch_Enable = false;
				GetComponent<GUITexture>().transform.localScale = new Vector3(0.0f,0.0f,0);
			}
		   }

		}
		//Multitouch Ends Here
		else
		{
		//Single touch Starts Here
		
			 if(Input.GetMouseButtonDown(0))
			 {
			if(GetComponent<GUITexture>().GetScreenRect().Contains(Input.mousePosition))
			{
				if(GetComponent<GUITexture>().color.a <= 0.5f)
				{
					//Touch On
					ZoomScript.myScript.Touch_Enable = true;
					GetComponent<GUITexture>().transform.localScale = new Vector3(0.025f,0.02f,0);
				}
			}
		}
		if(Input.GetMouseButtonUp(0))
		{
			// Touch_Enable is cleared only when the release lands inside the rect, but the scale
			// reset below runs on every release.
			if(GetComponent<GUITexture>().GetScreenRect().Contains(Input.mousePosition))
			{
				ZoomScript.myScript.Touch_Enable = false;
						GetComponent<GUITexture>().transform.localScale = new Vector3(0.0f,0.0f,0);
			}
			GetComponent<GUITexture>().transform.localScale = new Vector3(0.0f,0.0f,0);
		}
		//Single touch Ends Here
		}
	
	}
}
