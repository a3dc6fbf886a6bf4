/*
 * Switches on bomb effects with a sound, then one second later shows destroyed barrel objects and
 * hides the intact barrels' renderers. ReplaceBarrel is reached through Invoke by its string name.
 */
using UnityEngine;

public class OilBar_Ctrl : MonoBehaviour {

	public static OilBar_Ctrl myScript;

	public GameObject Bomb;
	public GameObject Barrel_Dest;
	public GameObject[] Bombs;
	public GameObject[] Barrels;
	public GameObject[] Barrels_Dest;

	void Awake()
	{
		myScript = this;
	}

	public void Bomb_On()
	{
		if(Bombs != null)
		{
		for(int i = 0; i < Bombs.Length; i = i + 1)
		{
			Bombs[i].SetActive(true);
		}
		}
		Bomb.SetActive(true);
		SoundManager.myScript.Sound_Bomb.GetComponent<AudioSource>().Play();
		Invoke("ReplaceBarrel", 1);
	}

	public void ReplaceBarrel()
	{
		Barrel_Dest.SetActive(true);
		gameObject.GetComponent<Renderer>().enabled = false;
		if(Bombs != null)
		{
		for(int i = 0; i < Bombs.Length; i = i + 1)
		{
			// Barrels and Barrels_Dest are indexed in step with Bombs, so each needs at least
			// Bombs.Length entries.
			Barrels_Dest[i].SetActive(true);
			Barrels[i].gameObject.GetComponent<Renderer>().enabled = false;
		}
		}
	}
	
}
