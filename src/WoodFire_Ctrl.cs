using UnityEngine;

public class WoodFire_Ctrl : MonoBehaviour {

	public GameObject Fire;


	/// <summary>
	/// Activates the assigned Fire object; repeated calls change nothing further.
	/// </summary>
	public void On_Fire()
	{
		Fire.gameObject.SetActive(true);
		  
	}

}
