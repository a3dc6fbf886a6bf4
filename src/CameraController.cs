using UnityEngine;

/// <summary>
/// The game camera: a drag turns it, which is the aim that BulletScript's rays follow, and its field
/// of view eases back to the zoom after each shot's kick.
/// </summary>
public class CameraController : MonoBehaviour {

	public static CameraController myScript;

	public float Base_FieldOfView=60f;
	public float Turn_Speed=0.05f;
	public float Ease_Speed=10f;
	Vector3 Last_Mouse;

	void Awake()
	{
		myScript=this;
	}

	/// <summary>ZoomScript calls this as its slider moves.</summary>
	public void ExtraZoom()
	{
		GetComponent<Camera>().fieldOfView=Base_FieldOfView-ZoomScript.myScript.ZoomValue;
	}

	void Update () {
		Camera MyCamera=GetComponent<Camera>();
		MyCamera.fieldOfView=Mathf.MoveTowards(MyCamera.fieldOfView,Base_FieldOfView-ZoomScript.myScript.ZoomValue,Ease_Speed*Time.deltaTime);

		// A drag on the zoom slider zooms; any other drag turns the camera.
		if(Input.GetMouseButton(0) && !Input.GetMouseButtonDown(0) && !ZoomScript.myScript.Touch_Enable)
		{
			Vector3 Move=Input.mousePosition-Last_Mouse;
			transform.eulerAngles=new Vector3(transform.eulerAngles.x-Move.y*Turn_Speed,transform.eulerAngles.y+Move.x*Turn_Speed,0);
		}
		Last_Mouse=Input.mousePosition;
	}
}
