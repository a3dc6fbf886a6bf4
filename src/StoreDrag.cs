/*
 * Scrolls a list vertically by mouse drag while Is_LevelSel is set and Camera_Slide is active,
 * moving dragObj with the finger and a Scroller indicator the opposite way. A drag sets a
 * per-frame offset, which decays after release so the list coasts, and both objects are eased back
 * when dragObj passes its limits. Start publishes the instance through the static myScript.
 */
using UnityEngine;

public class StoreDrag : MonoBehaviour {
	
	
	public static StoreDrag myScript;
	
	public GameObject dragObj;
	public GameObject Scroller;
	
	public GameObject Camera_Slide;
	
	
	 float Pos1;
	 float Pos2;
	 bool ishold;
	
	public float diff;
	
	public float ydiff;
	
	public float inity;
	public float offset;
	
	public float Maxlimit;
	public float Minlimit;
	
	public bool onpress=false;
	
	public bool isMoving=false;
	
	
	public bool Is_LevelSel=false;
	
	// Use this for initialization
	void Start () {
		myScript=this;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Is_LevelSel==true && Camera_Slide.activeInHierarchy==true)
		{
			
		
		
		if (Input.GetMouseButtonDown(0))
		    {
			inity=Input.mousePosition.y;
			onpress=true;
		}
		
		if (Input.GetMouseButtonUp(0))
		    {
			onpress=false;
		}
		
		
		
		if(onpress==true)
		{
			
			// Per-frame finger delta; inity is reset each frame so ydiff is movement since the
			// last frame, not since the press.
			ydiff=Input.mousePosition.y-inity;
			inity=Input.mousePosition.y;
			// Worked example: a 20 px move in one frame gives an offset of 0.02, and the position
			// update below raises dragObj by 0.04.
			offset=ydiff*0.001f;
			
			// A move under 0.1 px in a frame counts as holding still, so isMoving tells whether
			// the finger moved this frame.
			if(ydiff<0.1f && ydiff>-0.1f)
			{
				isMoving=false;
			}
			else
			{
				isMoving=true;
			}
			
		}
		else
		{
			// After release the offset shrinks by 10% each frame, so 0.02 falls to about 0.0007
			// after 32 frames.
			offset=offset*0.9f;
		}
		
		
		dragObj.transform.position=new Vector3(dragObj.transform.position.x,offset*2+dragObj.transform.position.y,dragObj.transform.position.z);
		
		
		// The scroller is only nudged while it lies within 0.054 to 0.23; once it is outside that
		// range, only the snap-back below moves it.
		if(Scroller.transform.position.y>=0.054f)
		{
			if(Scroller.transform.position.y<=0.23f)
			{
				Scroller.transform.position=new Vector3(Scroller.transform.position.x,offset*-0.15f+Scroller.transform.position.y,Scroller.transform.position.z);
			}
		}
		
		
		if(dragObj.transform.position.y>=1.1f)
		{
			// A lerp factor of 10*deltaTime closes about a sixth of the remaining gap per frame at
			// 60 fps; hitting the upper limit also sends the scroller toward 0.055.
			dragObj.transform.position=Vector3.Lerp(dragObj.transform.position,new Vector3(dragObj.transform.position.x,1.1f,dragObj.transform.position.z),10*Time.deltaTime);
			Scroller.transform.position=Vector3.Lerp(Scroller.transform.position,new Vector3(Scroller.transform.position.x,0.055f,Scroller.transform.position.z),10*Time.deltaTime);
			
		}
		
		if(dragObj.transform.position.y<=0f)
		{
			dragObj.transform.position=Vector3.Lerp(dragObj.transform.position,new Vector3(dragObj.transform.position.x,0f,dragObj.transform.position.z),10*Time.deltaTime);
			Scroller.transform.position=Vector3.Lerp(Scroller.transform.position,new Vector3(Scroller.transform.position.x,0.22f,Scroller.transform.position.z),10*Time.deltaTime);	
		}
		
		}
		
	}
	
	
}
