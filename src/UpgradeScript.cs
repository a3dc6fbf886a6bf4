using UnityEngine;

/// <summary>
/// Holds the sniper count, reachable through the static instance set in Awake.
/// </summary>
public class UpgradeScript : MonoBehaviour {
	
	public static UpgradeScript myScript;
	
	
	
	public int Sniper_Count=0;
	
	// Use this for initialization
	void Awake () {
		
	myScript=this;
	
	}
	
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
