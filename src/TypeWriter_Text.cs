/*
 * Every half second, starting after one second, a counter steps up toward MyString's length, and
 * MyString is appended to MyText whenever that text is longer than the counter.
 */
using UnityEngine;

public class TypeWriter_Text : MonoBehaviour {

	public string MyString;
	public GUIText MyText;
	
	private int Text_Length; 
	private int Text_Length_Temp;
	
	void Awake()
	{
		InvokeRepeating("loadingprogress",1,0.5f);
		
		// The length is read once, so changing MyString later keeps the old cap.
		Text_Length=MyString.Length;
	}
	
	void loadingprogress()
	{
		if(Text_Length_Temp<Text_Length)
		{
			Text_Length_Temp=Text_Length_Temp+1;
		}
			
		if(MyText.text.Length>Text_Length_Temp)
		{
			MyText.text=MyText.text+MyString;
		}
	}
}
