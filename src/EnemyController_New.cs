using UnityEngine;

/// <summary>
/// Moves an enemy: once alerted or hurt it runs to its crouch point, where its gun starts shooting.
/// A hidden boss makes the run once it shows; a dead enemy stops where it fell.
/// </summary>
public class EnemyController_New : MonoBehaviour {

	/// <summary>Set once the enemies' fire has spent the player's health.</summary>
	public static bool Is_LevelFailByHealth;

	public bool Is_OnlyRun;
	public GameObject GunObject;
	public EnemyDetails Body;
	public Transform CrouchPoint;
	public float Speed=2f;
	bool Is_GoingToCrouch;

	public void Check_CrouchPoint()
	{
		if(Is_OnlyRun || Body.Is_Dead)
			return;
		Is_GoingToCrouch=true;
		Body.GetComponent<Animator>().SetInteger("AnimationTo",3);
	}

	void Update () {
		if(Is_GoingToCrouch && !Body.Is_Dead)
		{
			transform.position=Vector3.MoveTowards(transform.position,CrouchPoint.position,Speed*Time.deltaTime);
			Is_GoingToCrouch=transform.position!=CrouchPoint.position;
			if(!Is_GoingToCrouch)
				GunObject.GetComponent<SimpleShootingScript>().Is_Shooting=true;
		}
	}
}
