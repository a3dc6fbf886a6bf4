/*
 * Shrinks the player's health bar GUITexture from the left to mf_Percentage (0 to 100) of its
 * starting width, and darkens two blood overlays as health falls. Awake publishes the instance in
 * myScript, and Start records the full inset before Update first resizes it.
 */
using UnityEngine;

public class GUI_PlayerLifebar : MonoBehaviour {
	
	public static GUI_PlayerLifebar	myScript;
	
	private Rect	_TextureCompleteRect;
	private Rect	_TextureCurrentRect;

	public float	mf_Percentage;
	public GUITexture[]	Blood_Effects;
	private float	f_PercentageVisible = 1f;
	
	
	void Awake(){
		myScript	= this;
	}
	
	// Use this for initialization
	void Start () {
		SetBasicRect();
	}
	
	void SetBasicRect(){
		_TextureCompleteRect = GetComponent< GUITexture >().pixelInset;
		_TextureCurrentRect = _TextureCompleteRect;
	}
	
	// Update is called once per frame
	void Update () {
	
		// Resizes only on change, but Blood_Alpha below still runs every frame.
		if(f_PercentageVisible != mf_Percentage ){
			f_PercentageVisible = mf_Percentage;
			SetPercentage( f_PercentageVisible );
		}
		
		Blood_Alpha();
	}
	
	void SetPercentage( float percentageToShow ){
		float f_Width = _TextureCompleteRect.width * ( percentageToShow / 100f );
		
		if( f_Width < 0 )
			f_Width = 0;
		else
			if( f_Width > _TextureCompleteRect.width )
				f_Width = _TextureCompleteRect.width;
		
		_TextureCurrentRect = new Rect( 0f, 0f, f_Width, _TextureCompleteRect.height );
		GetComponent< GUITexture >().pixelInset = _TextureCurrentRect;
	}
	
	void Blood_Alpha(){
		// Alpha works out to 10 / mf_Percentage - 0.1: 0 at 100, 0.1 at 50, 0.9 at 10.
		// Blood_Effects needs at least two entries.
		Blood_Effects[0].GetComponent< GUITexture >().color = new Color(0.5f,0.5f,0.5f,(100f / (mf_Percentage * 1000f) - 0.001f) *100f);
		Blood_Effects[1].GetComponent< GUITexture >().color = new Color(0.5f,0.5f,0.5f,(100f / (mf_Percentage * 1000f) - 0.001f) *100f);
	}
}
