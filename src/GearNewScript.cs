/*
 * Drives a two-position gear lever. A press on the knob texture starts a drag, and the knob
 * follows the pointer's viewport height while that stays between 0.5 and 0.7. On release it snaps
 * to drive or reverse and publishes the choice in the static IsReverseGear. The button helpers
 * pass values through shared fields, so buttoncalculations must call them in its order.
 */
using UnityEngine;

public class GearNewScript : MonoBehaviour {
	GUITexture GearSlot;
	GUITexture GearMainHead;
	float xval;
	float xdashval;
	float ydashval;
	float zval;
	public GameObject guitextureObj ;
	bool touchenable=false;
	Vector2 pos;
	public static bool IsReverseGear;
	bool FirstClick;
	// Use this for initialization
	void Start () {
		IsReverseGear =false;
		FirstClick =true;
		Input.multiTouchEnabled = true;
		IsReverseGear = false;


	}
	
	// Update is called once per frame
	void Update () {


		
		if (Input.GetMouseButtonDown(0) &&
           guitextureObj.GetComponent<GUITexture>().HitTest(Input.mousePosition, Camera.main))
		{
			touchenable =true;
		}
		
		if(touchenable ==true)
		{
			pos = Camera.main.ScreenToViewportPoint(Input.mousePosition);
			
			if (pos.y <= 0.7f && pos.y >= 0.5f) {
				guitextureObj.transform.position = new Vector3 (guitextureObj.transform.position.x, pos.y, 0f);
			}

			if(Input.GetMouseButtonUp(0)){
				touchenable =false;
				// pos holds the last viewport point read during the drag, so a release at y 0.6
				// snaps to 0.65 for drive and one at 0.55 snaps to 0.525 for reverse.
				if(pos.y >0.575f)
				{
					guitextureObj.transform.position  = new Vector2 (guitextureObj.transform.position.x,0.65f);
					print("Drive Gear");
					IsReverseGear =false;
				}
				
				if(pos.y <= 0.575f && pos.y >= 0f)
				{
					guitextureObj.transform.position  = new Vector2 (guitextureObj.transform.position.x,0.525f);
					print("Reverse Gear");
					IsReverseGear =true;
					
				}
			}
		}


	}

	
	
	void xfun(float buttonwidth ,float buttonheight){
		xval = buttonwidth / buttonheight;
		
	}
	
	void xdashfun(float buttonwidth,float pageres,float minscreen){
		xdashval= buttonwidth* minscreen / pageres;
		
	}
	
	void ydashfun(float minscreen,float xdashval){
		
		ydashval= minscreen / xdashval;
		
	}
	
	void zfun(){
		
		zval=xval * ydashval;
		
	}
	/// <summary>
	/// The net result is zval = pageres / buttonheight. For example, width 100, height 50, pageres
	/// 800 and minscreen 400 give xval 2, xdashval 50, ydashval 8 and zval 16.
	/// </summary>
	void buttoncalculations (float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		xfun(buttonwidth ,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
		
	}


}
