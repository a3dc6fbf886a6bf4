using UnityEngine;

/// <summary>
/// An enemy's gun: while it shoots, the game is on and its enemy lives, each shot takes Damage from
/// the player's health.
/// </summary>
public class SimpleShootingScript : MonoBehaviour {

	public bool Is_Shooting;
	public float Fire_Interval=1f;
	public float Damage=2f;
	float Fire_Timer;

	void Update () {
		if(!Is_Shooting || !GameManager.myScript.Is_GameStarted || transform.parent.GetComponent<EnemyController_New>().Body.Is_Dead)
			return;
		Fire_Timer+=Time.deltaTime;
		if(Fire_Timer<Fire_Interval)
			return;
		Fire_Timer=0;
		GameManager.myScript.Player_Health=Mathf.Max(0,GameManager.myScript.Player_Health-Damage);
		if(GameManager.myScript.Player_Health<=0 && !EnemyController_New.Is_LevelFailByHealth)
		{
			EnemyController_New.Is_LevelFailByHealth=true;
			GameManager.myScript.LF_In(2);
		}
	}
}
