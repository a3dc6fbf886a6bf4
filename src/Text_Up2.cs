using UnityEngine;

/// <summary>
/// Like Text_Up, but the caller supplies the prefix symbol instead of a fixed minus.
/// </summary>
public class Text_Up2 : MonoBehaviour {
	
	public static Text_Up2 myScript;
	
	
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
	
	
	public void TextUp (GUIText Text_Source,int Number_ToShow, string Symbol)
	{
		if(Text_Source !=  null)
		{
			
		transform.position=new Vector3(Text_Source.transform.localPosition.x,Text_Source.transform.localPosition.y,50);
		
		iTween.FadeTo(gameObject,iTween.Hash("alpha",1,"time",0,"delay",0,"easetype",iTween.EaseType.linear));
		
		// Symbol goes directly before the number, e.g. "+" and 25 show "+25".
		GetComponent<GUIText>().text=Symbol+Number_ToShow;
		
		iTween.FadeTo(gameObject,iTween.Hash("alpha",0,"time",1,"delay",0.1,"easetype",iTween.EaseType.linear));
		
		iTween.MoveTo(gameObject,iTween.Hash("y",transform.localPosition.y+0.055f,"time",1,"islocal",true,"delay",0.01,"easetype",iTween.EaseType.easeOutSine));
		print ("Text_Up");
		}
		
	}
	
}
