using UnityEngine;

/// <summary>
/// Empty placeholder for the first loading theme.
/// </summary>
public class Theme1_Controller : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
