/*
 * Drag-to-scroll for a list whose drags must start on SlideTexture, hit-tested against MyCamera,
 * while the scrolling itself runs only when Camera_Slide is active. Update sets Is_OnTexture on a
 * press inside the texture and clears it on release. It then turns per-frame finger movement into
 * a decaying offset that moves dragObj up and Scroller down, and eases both back when dragObj
 * leaves the range 0.02 to 1.48.
 */
using UnityEngine;

public class Swipe_Slider_Sniper : MonoBehaviour {
	
	public static Swipe_Slider_Sniper myScript;
	
	public GameObject dragObj;
	public GameObject Scroller;
	
	public GameObject Camera_Slide;
	
	public GUITexture SlideTexture;
	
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
	
	 public bool Is_OnTexture=false;
	
	public GameObject MyCamera;
	
	// Use this for initialization
	void Start () {
		myScript=this;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		
		if (Input.GetMouseButtonDown(0))
		    {
			
			// The mouse position is shifted by MyCamera's viewport origin in pixels before it is
			// tested against the rect computed for that same camera.
			if (SlideTexture.GetComponent<GUITexture>().GetScreenRect(MyCamera.GetComponent<Camera>()).Contains(Input.mousePosition-MyCamera.GetComponent<Camera>().ViewportToScreenPoint(Vector3.zero)))
			{
			
			
			
			Is_OnTexture=true;
			
		}
			
		
		}
		
		
		if (Input.GetMouseButtonUp(0))
		    {
			 
			Is_OnTexture=false;
		}
		
		
		
		
		
		
		// The press tracking below also sits inside this gate, so inity and onpress only change
		// while Camera_Slide is active.
		if(Camera_Slide.gameObject.activeInHierarchy==true)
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
		
		
		
		// Both flags are needed: after a press that started off the texture, the offset just
		// decays instead of following the finger.
		if(onpress==true && Is_OnTexture==true)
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
		
		
		if(Scroller.transform.position.y>=0.049f)
		{
			if(Scroller.transform.position.y<=0.567f)
			{
				// With a factor of -0.75, an offset of 0.01 raises dragObj by 0.02 and lowers the
				// scroller by 0.0075, but only while the scroller lies within 0.049 to 0.567.
				Scroller.transform.position=new Vector3(Scroller.transform.position.x,offset*-0.75f+Scroller.transform.position.y,Scroller.transform.position.z);
			}
		}
		
		
		if(dragObj.transform.position.y>=1.48f)
		{
			dragObj.transform.position=Vector3.Lerp(dragObj.transform.position,new Vector3(dragObj.transform.position.x,1.48f,dragObj.transform.position.z),10*Time.deltaTime);
			Scroller.transform.position=Vector3.Lerp(Scroller.transform.position,new Vector3(Scroller.transform.position.x,0.05f,Scroller.transform.position.z),10*Time.deltaTime);
			
		}
		
		// The lower limit here is 0.02 rather than 0, with the scroller eased toward 0.566; the
		// upper limit of 1.48 sends it toward 0.05.
		if(dragObj.transform.position.y<=0.02f)
		{
			dragObj.transform.position=Vector3.Lerp(dragObj.transform.position,new Vector3(dragObj.transform.position.x,0.02f,dragObj.transform.position.z),10*Time.deltaTime);
			Scroller.transform.position=Vector3.Lerp(Scroller.transform.position,new Vector3(Scroller.transform.position.x,0.566f,Scroller.transform.position.z),10*Time.deltaTime);	
		}
		
		}
		
	}
	
	
}
