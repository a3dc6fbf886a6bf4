/*
 * Uses the same drag-to-scroll logic as StoreDrag, but a drag only counts when the press starts
 * inside SlideTexture. Update first runs that hit test on every frame. Then, only while
 * Camera_Slide is active, it records the press and turns finger movement into a decaying offset.
 * That offset moves dragObj and the opposite-moving Scroller, and both ease back when dragObj
 * leaves the range 0 to 0.478.
 */
using UnityEngine;

public class Swipe_Slider_Armour : MonoBehaviour {
	
	public static Swipe_Slider_Armour myScript;
	
	public GameObject dragObj;
	public GameObject Scroller;
	
	public GameObject Camera_Slide;
	
	
	public bool Is_OnTexture=false;
	
	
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
	
	public GUITexture SlideTexture;
	
	// Use this for initialization
	void Start () {
		myScript=this;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if (Input.GetMouseButtonDown(0))
		    {
			
			// The rect is computed for Camera_Slide's camera, and the mouse position is shifted by
			// that camera's viewport origin in screen pixels before the test.
			if (SlideTexture.GetComponent<GUITexture>().GetScreenRect(Camera_Slide.GetComponent<Camera>()).Contains(Input.mousePosition-Camera_Slide.GetComponent<Camera>().ViewportToScreenPoint(Vector3.zero)))
			{
			
			
			
			Is_OnTexture=true;
			
		}
			
		
		}
		
		
		// This release check runs even when Camera_Slide is inactive, so the texture flag never
		// stays latched past a release.
		if (Input.GetMouseButtonUp(0))
		    {
			 
			Is_OnTexture=false;
		}
		
		
		
		
		
		
		
		
		
		
		
		if(Camera_Slide.activeInHierarchy==true )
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
		
		
		
		// After a press outside SlideTexture the offset keeps decaying, so the list coasts on but
		// doesn't follow the finger.
		if(Is_OnTexture==true && onpress==true)
		{
			
			ydiff=Input.mousePosition.y-inity;
			inity=Input.mousePosition.y;
			offset=ydiff*0.001f;
			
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
		
		
		if(Scroller.transform.position.y>=0.01875f)
		{
			if(Scroller.transform.position.y<=0.4255f)
			{
				// The scroller moves by -0.2 times the offset, against dragObj's 2 times, and only
				// while it lies within 0.01875 to 0.4255.
				Scroller.transform.position=new Vector3(Scroller.transform.position.x,offset*-0.2f+Scroller.transform.position.y,Scroller.transform.position.z);
			}
		}
		
		
		// Above 0.478 the list eases back and the scroller goes toward 0.019; at or below 0 they
		// go toward 0 and 0.425.
		if(dragObj.transform.position.y>=0.478f)
		{
			dragObj.transform.position=Vector3.Lerp(dragObj.transform.position,new Vector3(dragObj.transform.position.x,0.478f,dragObj.transform.position.z),10*Time.deltaTime);
			Scroller.transform.position=Vector3.Lerp(Scroller.transform.position,new Vector3(Scroller.transform.position.x,0.019f,Scroller.transform.position.z),10*Time.deltaTime);
			
		}
		
		if(dragObj.transform.position.y<=0f)
		{
			dragObj.transform.position=Vector3.Lerp(dragObj.transform.position,new Vector3(dragObj.transform.position.x,0f,dragObj.transform.position.z),10*Time.deltaTime);
			Scroller.transform.position=Vector3.Lerp(Scroller.transform.position,new Vector3(Scroller.transform.position.x,0.425f,Scroller.transform.position.z),10*Time.deltaTime);	
		}
		
		}
		
	}
	
	
}
