using UnityEngine;

public class GUI_LifeBar : MonoBehaviour {
	
	private Rect _TextureCompleteRect;
	private Rect _TextureCurrentRect;
	
	public float mf_Percentage;

	/// <summary>
	/// Starting at 1 makes the first Update redraw the bar unless mf_Percentage is already exactly
	/// 1.
	/// </summary>
	private float f_PercentageVisible = 1f;
	
	
	// Use this for initialization
	void Start () {
		// Captured here, before the first Update resizes the inset, so every resize uses it as the
		// full size.
		SetBasicRect();
	}
	
	void SetBasicRect(){
		_TextureCompleteRect = GetComponent< GUITexture >().pixelInset;
		_TextureCurrentRect = _TextureCompleteRect;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(f_PercentageVisible != mf_Percentage ){
			f_PercentageVisible = mf_Percentage;
			SetPercentage( f_PercentageVisible );
		}
	}
	
	void SetPercentage( float percentageToShow ){
		// With a 200 px full width, 50 gives 100 px; values outside 0 to 100 clamp to the ends.
		float f_Width = _TextureCompleteRect.width * ( percentageToShow / 100f );
		
		if( f_Width < 0 )
			f_Width = 0;
		else
			if( f_Width > _TextureCompleteRect.width )
				f_Width = _TextureCompleteRect.width;
		
		_TextureCurrentRect = new Rect( 0f, 0f, f_Width, _TextureCompleteRect.height );
		GetComponent< GUITexture >().pixelInset = _TextureCurrentRect;
	}
	
}
