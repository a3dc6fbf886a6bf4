using UnityEngine;

/// <summary>
/// Sets every listed text's font size from the screen width read once in Awake.
/// </summary>
public class TextSizer : MonoBehaviour {
	
	public GUIText[] Texts;
	
	private int TextValue;
	
	public int Value=80;
	
	
	
	void Awake()
	{
		TextValue=Screen.width;
	}
	
	// Use this for initialization
	void Start () {
	
	for(int i=0;i<Texts.Length;i++)
	{
		// Integer division: 1280 wide with Value 80 gives size 16; Value must not be 0.
		Texts[i].fontSize=TextValue/Value;
	}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
