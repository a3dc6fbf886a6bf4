/*
 * Checks aiming and shooting inside a level. Covered are the crosshair, enemy name and life bar
 * while aiming, head, chest and leg shots with their damage, enemies alerted to cover and the boss
 * that follows, and props that react to shots. Also covered are running out of bullets, enemy fire
 * draining the player, and the arrows drawn toward shooting enemies. Play.Shoot aims the camera at
 * a collider, fires with RightControl and waits 1.1 seconds. Bullets are read back from
 * Total_Bullets, which Play.Level seeds at 10.
 */
using UnityEngine;
using Xunit;

public class ShootingTests
{
	static int Bullets => PlayerPrefs.GetInt(MyGameEnums.Total_Bullets);

	[Fact]
	public void Aiming_at_an_enemy_marks_it_and_aiming_at_the_ground_a_dead_enemy_or_the_sky_loses_it()
	{
		Play.Level(1);
		BulletScript gun = BulletScript.myScript;
		// Right after setup the view already rests on enemy 0. The crosshair shows TargetTex[1],
		// along with the name "Enemy 1", the enemy's arrow and a life bar 200 wide.
		Assert.True(gun.TargetTex[1].gameObject.activeSelf);
		Assert.False(gun.TargetTex[0].gameObject.activeSelf);
		Assert.True(GameManager.myScript.Text_EnemyName.enabled);
		Assert.Equal("Enemy 1", GameManager.myScript.Text_EnemyName.text);
		Assert.True(Play.Enemy(0).Arrow.activeSelf);
		Assert.Equal(200, GameManager.myScript.Enemy_LifeBar.GetComponent<GUITexture>().pixelInset.width);

		float yaw = Camera.main.transform.eulerAngles.y;
		// A horizontal drag from 0.5 to 0.6 adds 128 × Turn_Speed degrees of yaw, compared to 3
		// decimals.
		Play.Do("drag 0.5 0.5 0.6 0.5");
		Assert.Equal(yaw + 128 * CameraController.myScript.Turn_Speed, Camera.main.transform.eulerAngles.y, 3);

		// A chest hit on enemy 1 halves its life bar from 200 to 100.
		Play.Aim(Play.Part(1, 1));
		Play.Do("key RightControl", "wait 0.1");
		Assert.Equal(100, GameManager.myScript.Enemy_LifeBar.GetComponent<GUITexture>().pixelInset.width);

		// Aiming at the ground swaps back to TargetTex[0] and hides the name and the life bar.
		Play.Aim(GameObject.Find("Base"));
		Play.Do("wait 0.1");
		Assert.True(gun.TargetTex[0].gameObject.activeSelf);
		Assert.False(gun.TargetTex[1].gameObject.activeSelf);
		Assert.False(GameManager.myScript.Text_EnemyName.enabled);
		Assert.False(GameManager.myScript.Enemy_LifeBar.GetComponent<GUITexture>().enabled);

		// A dead enemy and the empty sky are lost alike.
		Play.Do("wait 1");
		// Once enemy 0 is dead, aiming at it gives the same no-target view as a live enemy's loss
		// of aim. The same holds for a view pitched to -80 into the sky.
		Play.Shoot(Play.Part(0, 0));
		Assert.True(Play.Enemy(0).Is_Dead);
		Play.Aim(Play.Part(2, 0));
		Play.Do("wait 0.1");
		Assert.True(gun.TargetTex[1].gameObject.activeSelf);
		Play.Aim(Play.Part(0, 0));
		Play.Do("wait 0.1");
		Assert.True(gun.TargetTex[0].gameObject.activeSelf);
		Assert.False(GameManager.myScript.Text_EnemyName.enabled);
		Play.Aim(Play.Part(2, 0));
		Play.Do("wait 0.1");
		Camera.main.transform.eulerAngles = new Vector3(-80, 0, 0);
		Play.Do("wait 0.1");
		Assert.True(gun.TargetTex[0].gameObject.activeSelf);
		Assert.False(GameManager.myScript.Text_EnemyName.enabled);
	}

	[Fact]
	public void A_head_shot_spends_a_bullet_kills_shows_the_banner_and_kicks_the_view()
	{
		Play.Level(1);
		// The first key press, with no Aim, kills enemy 0 with a head shot: bullets go from 10 to
		// 9, AnimationTo is 20, and both head-shot counters become 1. The view kicks to a field of
		// view above 63. A second press straight away spends nothing. After one second the field
		// of view is back at 60, with the banner letters at alpha 0.5, and the banner is hidden by
		// 1.7 seconds.
		Play.Do("key RightControl");
		EnemyDetails enemy = Play.Enemy(0);
		Assert.Equal(9, Bullets);
		Assert.True(enemy.Is_Dead);
		Assert.Equal(20, enemy.GetComponent<Animator>().GetInteger("AnimationTo"));
		Assert.True(enemy.Blood_HeadShot.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt(MyGameEnums.Total_HeadShots));
		Assert.Equal(1, PlayerPrefs.GetInt(MyGameEnums.Total_Kills));
		Assert.Equal(1, GameManager.myScript.Count_HeadShots);
		Assert.True(BulletScript.myScript.HeadShot_Obj.activeSelf);
		Assert.True(Camera.main.fieldOfView > 63);
		Assert.True(Play.Source(SoundManager.myScript.Sound_InGame_Aftr).isPlaying);

		Play.Do("key RightControl");
		Assert.Equal(9, Bullets);
		Play.Do("wait 1");
		Assert.Equal(60, Camera.main.fieldOfView);
		Assert.Equal(0.5f, BulletScript.myScript.HeadShot_Obj.GetComponent<Headshot_Script>().HeadShot_Letters[7].color.a);
		Play.Do("wait 0.7");
		Assert.False(BulletScript.myScript.HeadShot_Obj.activeSelf);
	}

	[Fact]
	public void The_shoot_button_fires_once_a_tap_and_body_shots_hurt_until_death()
	{
		Play.Level(1);
		// Pitched to -30, the shoot button at 0.9, 0.15 still spends a bullet with no target. A
		// chest hit takes enemy 1 from 100 to 50, marks it hurt and sets AnimationTo to 3. A
		// second chest hit kills it, sets AnimationTo to 5 and stops its gun.
		Camera.main.transform.eulerAngles = new Vector3(-30, 0, 0);
		Play.Do("tap 0.9 0.15");
		Assert.Equal(9, Bullets);

		Play.Aim(Play.Part(1, 1));
		Play.Do("tap 0.9 0.15");
		EnemyDetails enemy = Play.Enemy(1);
		Assert.Equal(50, enemy.Enemy_Health);
		Assert.True(enemy.Is_Hurted);
		Assert.Equal(3, enemy.GetComponent<Animator>().GetInteger("AnimationTo"));
		Play.Do("wait 1.1");
		Play.Shoot(Play.Part(1, 1));
		Assert.True(enemy.Is_Dead);
		Assert.Equal(5, enemy.GetComponent<Animator>().GetInteger("AnimationTo"));
		Assert.Equal(1, PlayerPrefs.GetInt(MyGameEnums.Total_Kills));
		Assert.False(enemy.transform.parent.GetComponent<EnemyController_New>().GunObject.GetComponent<SimpleShootingScript>().Is_Shooting);

		// A leg hit leaves enemy 2 at 65 health. Four shots from 10 bullets leave 6.
		Play.Shoot(Play.Part(2, 2));
		Assert.Equal(65, Play.Enemy(2).Enemy_Health);
		Assert.Equal(6, Bullets);
	}

	[Fact]
	public void The_first_shot_alerts_every_enemy_to_cover_and_the_boss_comes_last()
	{
		Play.Level(3);
		// In level 3, the first kill alerts the others, while the dead enemy stays where it stood.
		// Enemy 1 moves to its CrouchPoint and shoots, and two arrows are drawn. The boss appears
		// only after the three others are down. Its health goes 100 → 50 from a chest hit and 50 →
		// 15 from a leg hit, and a head shot then completes the level.
		Vector3 fallen = Play.Enemy(0).transform.parent.position;
		Play.Shoot(Play.Part(0, 0));
		Assert.True(Level_EnemyController.myScript.Is_Alert);
		Assert.Equal(fallen, Play.Enemy(0).transform.parent.position);
		EnemyController_New second = Play.Enemy(1).transform.parent.GetComponent<EnemyController_New>();
		Assert.Equal(3, Play.Enemy(1).GetComponent<Animator>().GetInteger("AnimationTo"));
		Assert.True(second.GunObject.GetComponent<SimpleShootingScript>().Is_Shooting);
		Assert.Equal(second.CrouchPoint.position, second.transform.position);
		Assert.False(Level_EnemyController.myScript.Boss[0].activeSelf);
		Assert.Equal(2, GUI.drawn.Count);

		Play.Shoot(Play.Part(1, 0));
		Play.Shoot(Play.Part(2, 0));
		Assert.True(Level_EnemyController.myScript.Boss[0].activeSelf);
		Assert.Single(GUI.drawn);
		Play.Shoot(Play.Part(3, 1));
		Assert.Equal(50, Play.Enemy(3).Enemy_Health);
		Play.Shoot(Play.Part(3, 2));
		Assert.Equal(15, Play.Enemy(3).Enemy_Health);
		Assert.False(GameManager.myScript.Page_LC.activeSelf);
		Play.Shoot(Play.Part(3, 0));
		Assert.True(GameManager.myScript.Page_LC.activeSelf);
	}

	[Fact]
	public void Shots_blow_the_barrel_fire_the_boxes_and_smoke_the_ground()
	{
		// A barrel hit shows the blast and the wreck, hides the barrel itself and alerts the
		// enemies. A box hit sets the boxes on fire. A ground hit leaves a Smoke clone 1000 from
		// the Base's position, within 1 decimal.
		Play.Level(1);
		GameObject barrel = GameObject.Find("Oil_Barrel");
		Play.Shoot(barrel);
		Assert.True(barrel.GetComponent<OilBar_Ctrl>().Bomb.activeSelf);
		Assert.True(barrel.GetComponent<OilBar_Ctrl>().Barrel_Dest.activeSelf);
		Assert.False(barrel.GetComponent<Renderer>().enabled);
		Assert.True(Level_EnemyController.myScript.Is_Alert);

		GameObject boxes = GameObject.Find("WoodBoxes");
		Play.Shoot(boxes);
		Assert.True(boxes.GetComponent<WoodFire_Ctrl>().Fire.activeSelf);

		GameObject ground = GameObject.Find("Base");
		Play.Shoot(ground);
		Assert.Equal(1000, Vector3.Distance(GameObject.Find("Smoke(Clone)").transform.position, ground.transform.position), 1);
	}

	[Fact]
	public void Out_of_bullets_the_store_button_goes_through_loading_to_the_store()
	{
		// With no bullets, firing shows the out-of-bullets panel and store button within 0.4
		// seconds. The button stores CameFrom 5 and LoadingPage 6, then goes through Loading_T1 to
		// the menu with the store page open.
		Play.Level(1, "Theme1_1", (MyGameEnums.Total_Bullets, 0), (MyGameEnums.FirstTime, "false"));
		Play.Do("key RightControl", "wait 0.4");
		Assert.Equal(0.5f, Play.Alpha(BulletScript.myScript.Panel_OutOfBullets));
		Assert.Equal(0.5f, Play.Alpha(BulletScript.myScript.Btn_Store));

		Play.Do("tap 0.5 0.35");
		Assert.Equal(5, PlayerPrefs.GetInt(MyGameEnums.CameFrom));
		Assert.Equal(6, LoadingScreenManager.LoadingPage);
		Assert.Equal("Loading_T1", Application.loadedLevelName);
		Play.Do("wait 3");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Menu_TheMission.myScript.Page_Store.activeSelf);
	}

	[Fact]
	public void Enemy_fire_drains_the_player_shows_blood_and_fails_the_level_at_zero()
	{
		// The barrel blast alerts the enemies, whose fire leaves the player at 94 after 0.7
		// seconds with a life bar 282 wide. With health forced to 10, the blood effect reaches
		// alpha 0.9. Two seconds later health is 0, the level fails with its sound and no arrows
		// remain.
		Play.Level(1);
		Play.Shoot(GameObject.Find("Oil_Barrel"));
		Play.Do("wait 0.7");
		Assert.Equal(94, GameManager.myScript.Player_Health);
		Assert.Equal(282, GUI_PlayerLifebar.myScript.GetComponent<GUITexture>().pixelInset.width, 3);

		GameManager.myScript.Player_Health = 10;
		Play.Do("wait 0.1");
		Assert.Equal(0.9f, GUI_PlayerLifebar.myScript.Blood_Effects[1].color.a, 3);
		Play.Do("wait 2");
		Assert.Equal(0, GameManager.myScript.Player_Health);
		Assert.True(EnemyController_New.Is_LevelFailByHealth);
		Assert.True(GameManager.myScript.Page_LF.activeSelf);
		Assert.True(Play.Source(SoundManager.myScript.Sound_LF).isPlaying);
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void Arrows_point_at_shooting_enemies_but_not_while_paused()
	{
		// No arrows are drawn before the alert, and the barrel blast brings 3. After one kill, 2
		// remain, pointing at different angles. Pausing clears them all.
		Play.Level(1);
		Assert.Empty(GUI.drawn);
		Play.Shoot(GameObject.Find("Oil_Barrel"));
		Assert.Equal(3, GUI.drawn.Count);
		Play.Shoot(Play.Part(0, 0));
		Assert.Equal(2, GUI.drawn.Count);
		Assert.NotEqual(GUI.drawn[0].angle, GUI.drawn[1].angle);
		Play.Do("tap 0.95 0.92");
		Assert.Empty(GUI.drawn);
	}
}
