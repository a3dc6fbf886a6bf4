/*
 * Swaps a GUITexture between two textures on a repeating timer, started only once Start finds all
 * three references set.
 */
using UnityEngine;

public class Texture_Blink : MonoBehaviour {

	public GUITexture MyGUITexture;
	public Texture MyTexture1;
	public Texture MyTexture2;
	public int Temp_Int;
	public float Delay;

	// Use this for initialization
	void Start () {

		// A zero Delay is treated as unset and becomes 0.2 s, giving five swaps a second and a
		// full cycle every 0.4 s.
		if(Delay == 0.0f)
		{
			Delay = 0.2f;
		}

		if(MyGUITexture != null  && MyTexture1 != null && MyTexture2 != null)
		{
			InvokeRepeating("Texture_Blinking", Delay, Delay);
		}

	}
	
	void Texture_Blinking()
	{
		if(Temp_Int == 0)
		{
			MyGUITexture.texture = MyTexture2;
			Temp_Int = 1;
		}
		else
		{
			MyGUITexture.texture = MyTexture1;
			Temp_Int = 0;
		}
	}
}
