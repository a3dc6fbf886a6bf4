/*
 * Plays a timed headshot banner each time its object is enabled. The head texture and eight letter
 * textures fade in one after another, all vanish together, and then the object switches itself off
 * so the next enable replays the sequence.
 */
using UnityEngine;

public class Headshot_Script : MonoBehaviour {
	public GUITexture Head;
	public GUITexture[] HeadShot_Letters;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnEnable () {
		
		HeadShotIn();
	}

	/// <summary>
	/// Each fade-in lasts 0.2 s and starts 0.1 s after the previous one, so the head begins at 0 s
	/// and the last letter finishes at 1.0 s. HeadShot_Letters needs at least eight entries.
	/// </summary>
	void HeadShotIn() {
		iTween.FadeTo(Head.gameObject,iTween.Hash("alpha",0.5,"time",0.2,"delay",0,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[0].gameObject,iTween.Hash("alpha",0.5,"time",0.2,"delay",0.1,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[1].gameObject,iTween.Hash("alpha",0.5,"time",0.2,"delay",0.2,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[2].gameObject,iTween.Hash("alpha",0.5,"time",0.2,"delay",0.3,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[3].gameObject,iTween.Hash("alpha",0.5,"time",0.2,"delay",0.4,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[4].gameObject,iTween.Hash("alpha",0.5,"time",0.2,"delay",0.5,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[5].gameObject,iTween.Hash("alpha",0.5,"time",0.2,"delay",0.6,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[6].gameObject,iTween.Hash("alpha",0.5,"time",0.2,"delay",0.7,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[7].gameObject,iTween.Hash("alpha",0.5,"time",0.2,"delay",0.8,"easetype",iTween.EaseType.linear));

		// Zero-length tweens delayed 1.5 s hide every piece at once, half a second after the last
		// fade-in ends.
		iTween.FadeTo(Head.gameObject,iTween.Hash("alpha",0,"time",0,"delay",1.5,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[0].gameObject,iTween.Hash("alpha",0,"time",0,"delay",1.5,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[1].gameObject,iTween.Hash("alpha",0,"time",0,"delay",1.5,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[2].gameObject,iTween.Hash("alpha",0,"time",0,"delay",1.5,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[3].gameObject,iTween.Hash("alpha",0,"time",0,"delay",1.5,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[4].gameObject,iTween.Hash("alpha",0,"time",0,"delay",1.5,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[5].gameObject,iTween.Hash("alpha",0,"time",0,"delay",1.5,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[6].gameObject,iTween.Hash("alpha",0,"time",0,"delay",1.5,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(HeadShot_Letters[7].gameObject,iTween.Hash("alpha",0,"time",0,"delay",1.5,"easetype",iTween.EaseType.linear));
		// Deactivation is due 0.1 s after the hide tweens, and since OnEnable starts the sequence,
		// reactivating the object is what shows the banner again.
		Invoke("MakeFalse",1.6f);
		
	}
	void MakeFalse(){
		gameObject.SetActive(false);
	}
}
