/*
 * Drag-to-scroll for a list shown through Camera_Slide. It runs only while Is_LevelSel is set,
 * that camera is active and RewardNewBie.Is_InRewardPage is false. While the mouse is held, each
 * frame's vertical finger movement becomes an offset, which decays after release. dragObj moves by
 * twice the offset and Scroller by -0.75 times it, and both ease back when dragObj leaves the
 * range 0 to 1.
 */
using UnityEngine;

public class Swipe_Slider_SL1 : MonoBehaviour {
	
	public static Swipe_Slider_SL1 myScript;
	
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
		
		if(Is_LevelSel==true && Camera_Slide.activeInHierarchy==true && RewardNewBie.Is_InRewardPage==false)
		{
			
		
		
		if (Input.GetMouseButtonDown(0))
		    {
			// The press point is stored so the first dragged frame measures from where the finger
			// went down.
			inity=Input.mousePosition.y;
			onpress=true;
		}
		
		if (Input.GetMouseButtonUp(0))
		    {
			onpress=false;
		}
		
		
		
		if(onpress==true) 
		{
			
			ydiff=Input.mousePosition.y-inity;
			inity=Input.mousePosition.y;
			offset=ydiff*0.001f;
			
			// Worked example: a ydiff of 0.05 counts as still and sets isMoving false, while a
			// ydiff of 3 counts as moving.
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
			offset=offset*0.9f;
		}
		
		
		dragObj.transform.position=new Vector3(dragObj.transform.position.x,offset*2+dragObj.transform.position.y,dragObj.transform.position.z);
		
		
		if(Scroller.transform.position.y>=0.144f)
		{
			if(Scroller.transform.position.y<=0.56f)
			{
				// The scroller only follows while it lies within 0.144 to 0.56; an offset of 0.01
				// lowers it by 0.0075 while dragObj rises 0.02.
				Scroller.transform.position=new Vector3(Scroller.transform.position.x,offset*-0.75f+Scroller.transform.position.y,Scroller.transform.position.z);
			}
		}
		
		
		if(dragObj.transform.position.y>=1f)
		{
			// Above the upper limit of 1 both ease back, with the scroller heading to 0.145; at or
			// below 0 it heads to 0.55.
			dragObj.transform.position=Vector3.Lerp(dragObj.transform.position,new Vector3(dragObj.transform.position.x,1f,dragObj.transform.position.z),10*Time.deltaTime);
			Scroller.transform.position=Vector3.Lerp(Scroller.transform.position,new Vector3(Scroller.transform.position.x,0.145f,Scroller.transform.position.z),10*Time.deltaTime);
			
		}
		
		if(dragObj.transform.position.y<=0f)
		{
			dragObj.transform.position=Vector3.Lerp(dragObj.transform.position,new Vector3(dragObj.transform.position.x,0f,dragObj.transform.position.z),10*Time.deltaTime);
			Scroller.transform.position=Vector3.Lerp(Scroller.transform.position,new Vector3(Scroller.transform.position.x,0.55f,Scroller.transform.position.z),10*Time.deltaTime);	
		}
		
		}
		
	}
	
	
}
