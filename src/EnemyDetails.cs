using UnityEngine;

/// <summary>
/// An enemy's body: its health, name and death. The Animator sits beside it and EnemyController_New
/// on its parent.
/// </summary>
public class EnemyDetails : MonoBehaviour {

	public bool Is_Dead;
	public bool Is_Hurted;
	public int Enemy_Health=100;
	public string Enemy_Name;
	public GameObject Arrow;
	public GameObject Blood_HeadShot;

	/// <summary>
	/// After a body shot: an enemy whose health is spent dies once.
	/// </summary>
	public void CheckDead()
	{
		if(Enemy_Health<=0 && !Is_Dead)
		{
			Is_Dead=true;
			GetComponent<Animator>().SetInteger("AnimationTo",5);
			PlayerPrefs.SetInt(MyGameEnums.Total_Kills,PlayerPrefs.GetInt(MyGameEnums.Total_Kills)+1);
			SoundManager.myScript.Sound_EnemyDie.GetComponent<AudioSource>().Play();
			Down();
		}
	}

	/// <summary>
	/// After a head shot, whose kill, sound and animation BulletScript has already seen to.
	/// </summary>
	public void CheckDead2()
	{
		Is_Dead=true;
		Down();
	}

	void Down()
	{
		transform.parent.GetComponent<EnemyController_New>().GunObject.GetComponent<SimpleShootingScript>().Is_Shooting=false;
		if(Arrow!=null)
			Arrow.SetActive(false);
		GameManager.myScript.Check_MC();
	}
}
