using UnityEngine;

public class GameVar : MonoBehaviour {
	public static GameVar myScript;
	public static int GameControlles;
	// Use this for initialization

	void Awake()
	{
		myScript =this;
	}
	void Start () {

		if (Application.platform == RuntimePlatform.Android) {
			GameControlles =3;
		} else {

			GameControlles=1;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
