using UnityEngine;

public class GameVar : MonoBehaviour {
	public static GameVar myScript;
	public static int GameControls;
	// Use this for initialization

	void Awake()
	{
		myScript =this;
	}
	void Start () {

		if (Application.platform == RuntimePlatform.Android) {
			GameControls =3;
		} else {

			GameControls=1;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
