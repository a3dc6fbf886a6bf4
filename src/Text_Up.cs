/*
 * Shows a floating "-N" label that appears at another GUIText's position, then drifts upward and
 * fades out; other scripts reach it through the static myScript set in Awake.
 */
using UnityEngine;

public class Text_Up : MonoBehaviour {
	
	public static Text_Up myScript;
	
	
	// Use this for initialization
	void Awake () {
	
	myScript=this;
	
	}
	
	void Start () {

	}
	
	void OnEnable()
	{
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	public void TextUp (GUIText Text_Source,int Number_ToShow)
	{
		if(Text_Source !=  null)
		{
			
		transform.position=new Vector3(Text_Source.transform.localPosition.x,Text_Source.transform.localPosition.y,50);
		
		// The zero-time fade makes the label fully visible at once, before the one-second fade-out
		// that starts 0.1 s later.
		iTween.FadeTo(gameObject,iTween.Hash("alpha",1,"time",0,"delay",0,"easetype",iTween.EaseType.linear));
		
		GetComponent<GUIText>().text="-"+Number_ToShow;
		
		iTween.FadeTo(gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.1,"easetype",iTween.EaseType.linear));
		
		// The target y is read after the reposition above, so each call rises 0.055 from where the
		// label was just placed.
		iTween.MoveTo(gameObject,iTween.Hash("y",transform.localPosition.y+0.055f,"time",1,"islocal",true,"delay",0.01,"easetype",iTween.EaseType.easeOutSine));
		print ("Text_Up");
		}
		
	}
	
}
