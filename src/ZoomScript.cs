/*
 * Lets the pointer drag a vertical slider while Touch_Enable is set. The slider's height sets
 * ZoomValue, and CameraController's ExtraZoom is then called. Releasing the mouse button ends the
 * drag.
 */
using UnityEngine;

public class ZoomScript : MonoBehaviour {
	public static ZoomScript myScript;

	public GameObject SliderObj;

	public float Height_Min;
	public float Height_Max;
	float Height_Total;

	public bool Touch_Enable;
	Vector2 Pos_Touch;

	public int ZoomValue;



	void Awake () {
		myScript=this;
	}

	void Start () {
		Input.multiTouchEnabled = true;
		Height_Total=Height_Max-Height_Min;
	}

	// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if (SliderObj.GetComponent<GUITexture>().color.a >= 0.5f && SliderObj.GetComponent<GUITexture>().HitTest(Input.mousePosition, Camera.main))
			{
			}
		}

		if (Touch_Enable==true)
		{
			Pos_Touch = Camera.main.ScreenToViewportPoint(Input.mousePosition);

			if(Pos_Touch.y<=Height_Max && Pos_Touch.y>=Height_Min)
			{
				// Uses the slider's height from before this frame's move. With Min 0.2, Max 0.8
				// and y 0.5, the value is (0.3/0.6)*0.8*20 = 8.
				ZoomValue=(int)((((SliderObj.transform.position.y-Height_Min)/Height_Total)*Height_Max)*10*2);
				CameraController.myScript.ExtraZoom();
				SliderObj.transform.position=new Vector3(SliderObj.transform.position.x,Pos_Touch.y,10);
			}else{
			}
			if(Input.GetMouseButtonUp(0))
			{
				Touch_Enable=false;
			}
		}
	}
	void OnGUI () {
	}
}
