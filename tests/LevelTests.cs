/*
 * Checks how a level scene sets itself up from saved prefs and how it ends. Setup covers the theme
 * objects, camera spot, skybox, fog, music, target texts and boss name chosen by the selected
 * level and scene, plus the help level on a first game. The ending covers the countdown with its
 * video offer, the clock-bound levels 5 and 15, and the payment, unlocks and stars on completion.
 * Prefs are seeded through Play.Start or Play.Level, and results are read back from PlayerPrefs
 * and the managers' myScript instances.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void Level_setup_follows_the_chosen_level_and_tracks_it_once()
	{
		// Level 4 in Theme1_1 maps to index 3 of Cam_Pos, Level_Target1 and Levels_Objs. It uses
		// theme object 1, the first night skybox and the night fog, and loops the Theme1_2 music.
		// The level prints one analytics line tagged SC1LV4 and asks for no ad.
		string printed = Play.Printed(() => Play.Level(4));
		LevelManager levels = LevelManager.myScript;
		Assert.Equal(4, levels.SelectedLevel);
		Assert.True(levels.Theme_Obj[1].activeSelf);
		Assert.False(levels.Theme_Obj[0].activeSelf);
		Assert.Equal(levels.Cam_Pos[3].transform.position, Camera.main.transform.position);
		Assert.Same(levels.SkyBox_Night1, RenderSettings.skybox);
		Assert.Equal(levels.Fog_Night, RenderSettings.fogColor);
		Assert.True(Play.Source(SoundManager.myScript.Sound_Theme1_2).isPlaying && Play.Source(SoundManager.myScript.Sound_Theme1_2).loop);
		Assert.Equal(levels.Level_Target1[3], levels.Text_Target.text);
		Assert.Equal("+350", levels.Text_TargetMoney.text);
		Assert.Equal("''HARVEY MORAN''", levels.Text_BossName.text);
		Assert.True(levels.Levels_Objs[3].activeSelf);
		Assert.False(levels.Levels_Objs[20].activeSelf);
		Assert.Contains("Analytics: InGameUnique SC1LV4", printed);
		Assert.DoesNotContain("Ads:", printed);

		// Reloading the same level on Android prints an in-game ad request for level 4 and no
		// further analytics line.
		Application.platform = RuntimePlatform.Android;
		printed = Play.Printed(() => Host.Load("Theme1_1"));
		Assert.DoesNotContain("Analytics", printed);
		Assert.Contains("Ads: in-game ad asked for level 4", printed);

		// The same level number in Theme3_1 picks theme object 0, the third day skybox, the
		// Theme3_1 music and a different boss.
		Play.Level(3, "Theme3_1");
		Assert.True(LevelManager.myScript.Theme_Obj[0].activeSelf);
		Assert.Same(LevelManager.myScript.SkyBox_Day3, RenderSettings.skybox);
		Assert.True(Play.Source(SoundManager.myScript.Sound_Theme3_1).isPlaying);
		Assert.Equal("''PAUL CUCCINNI''", LevelManager.myScript.Text_BossName.text);
	}

	[Fact]
	public void Intro_scene_of_a_new_game_plays_level_1_by_day()
	{
		// The intro scene plays level 1 by day, even though the seeded Selected_Level is 7.
		Play.Start("IntroScene", (MyGameEnums.Help_Need, "false"), (MyGameEnums.Selected_Level, 7));
		Assert.Equal(1, LevelManager.myScript.SelectedLevel);
		Assert.True(LevelManager.myScript.Theme_Obj[0].activeSelf);
		Assert.Same(LevelManager.myScript.SkyBox_Day1, RenderSettings.skybox);
		Assert.True(LevelManager.myScript.Levels_Objs[0].activeSelf);
	}

	[Fact]
	public void First_game_plays_the_help_level_its_page_holding_the_clock_until_tapped()
	{
		// No Help_Need is seeded here, so the level stores it as "true" and shows Levels_Objs[20],
		// the help level, in place of [0]. While the help page is up, the clock stays at 60
		// through a two-second wait.
		Play.Start("Theme1_1", (MyGameEnums.Total_Bullets, 10), (MyGameEnums.Selected_Level, 1));
		Assert.Equal("true", PlayerPrefs.GetString(MyGameEnums.Help_Need));
		Assert.True(LevelManager.myScript.Levels_Objs[20].activeSelf);
		Assert.False(LevelManager.myScript.Levels_Objs[0].activeSelf);
		Assert.True(Help_Manager.myScript.Help_Page.gameObject.activeSelf);
		Play.Do("wait 2");
		Assert.Equal(60, TimerScript.myScript.TimerTime);

		// A tap closes the help page and the clock starts running. Shooting the heads of the three
		// enemies then completes the level and stores Help_Need as "false", so later games skip
		// the help level.
		Play.Do("tap 0.5 0.5", "wait 1");
		Assert.False(Help_Manager.myScript.Is_HelpShowing);
		Assert.False(Help_Manager.myScript.Help_Page.gameObject.activeSelf);
		Assert.True(TimerScript.myScript.TimerTime < 60);

		for (int enemy = 0; enemy < 3; enemy++) Play.Shoot(Play.Part(enemy, 0));
		Assert.True(GameManager.myScript.Page_LC.activeSelf);
		Assert.Equal("false", PlayerPrefs.GetString(MyGameEnums.Help_Need));
	}

	[Fact]
	public void Timer_counts_down_asks_for_a_video_at_time_out_and_fails_on_refusal()
	{
		Play.Level(1);
		GUIText clock = TimerScript.myScript.GetComponent<GUIText>();
		// The clock reads 01:00, then 00:58 two seconds later. At about 60.1 seconds the video
		// panel opens and the remaining time stays the same.
		Assert.Equal("01:00", clock.text);
		Play.Do("wait 2");
		Assert.Equal("00:58", clock.text);

		Play.Do("wait 58.1");
		Assert.True(TimerScript.myScript.Panel_TimeVideo.activeSelf);
		float left = TimerScript.myScript.TimerTime;
		Play.Do("wait 1");
		Assert.Equal(left, TimerScript.myScript.TimerTime);

		// "send Timer ..." delivers the named message to the timer. VideoSuccessGiveTime gives
		// back about 30 seconds and closes the panel, which reopens when those run out.
		// Call_LFRejectedVideo fails the level by time, shows the fail page, stops the game and
		// closes the panel.
		Play.Do("send Timer VideoSuccessGiveTime");
		Assert.InRange(TimerScript.myScript.TimerTime, 29, 30);
		Assert.False(TimerScript.myScript.Panel_TimeVideo.activeSelf);
		Play.Do("wait 30.5");
		Assert.True(TimerScript.myScript.Panel_TimeVideo.activeSelf);

		Play.Do("send Timer Call_LFRejectedVideo");
		Assert.True(TimerScript.myScript.Is_LevelFailByTime);
		Assert.True(GameManager.myScript.Page_LF.activeSelf);
		Assert.False(GameManager.myScript.Is_GameStarted);
		Assert.False(TimerScript.myScript.Panel_TimeVideo.activeSelf);
	}

	[Fact]
	public void Levels_5_and_15_end_on_the_clock_complete_once_an_enemy_is_down()
	{
		// In level 5, killing one enemy marks the mission complete, but the complete page waits
		// for the 60-second clock, and no video panel is offered. In level 15, with no kill, 75
		// seconds end with the video panel and no completion.
		Play.Level(5);
		Play.Shoot(Play.Part(0, 0));
		Assert.True(GameManager.myScript.Is_MissionComp);
		Assert.False(GameManager.myScript.Page_LC.activeSelf);
		Play.Do("wait 60");
		Assert.True(GameManager.myScript.Page_LC.activeSelf);
		Assert.False(TimerScript.myScript.Panel_TimeVideo.activeSelf);

		Play.Level(15);
		Play.Do("wait 75");
		Assert.False(GameManager.myScript.Is_MissionComp);
		Assert.True(TimerScript.myScript.Panel_TimeVideo.activeSelf);
	}

	[Fact]
	public void Killing_every_enemy_completes_the_level_pays_unlocks_and_keeps_the_stars()
	{
		// In Theme2_1, level 1 is stored under LevelStars[20], the same index the menu uses for
		// Level_T2_M1. Starting from 100 cash, completion leaves 250, raises Ul_Level2_Count to 2
		// and stores 123 as the stars.
		Play.Level(1, "Theme2_1", (MyGameEnums.Total_Cash, 100));
		for (int enemy = 0; enemy < 3; enemy++) Play.Shoot(Play.Part(enemy, 0));
		Assert.True(GameManager.myScript.Page_LC.activeSelf);
		Assert.True(Play.Source(SoundManager.myScript.Sound_LC).isPlaying);
		Assert.False(GameManager.myScript.Is_GameStarted);
		Assert.Equal(250, PlayerPrefs.GetInt(MyGameEnums.Total_Cash));
		Assert.Equal(2, PlayerPrefs.GetInt(MyGameEnums.Ul_Level2_Count));
		Assert.Equal(123, PlayerPrefs.GetInt(MyGameEnums.LevelStars[20]));
		Assert.True(PlayerPrefs.HasKey(MyGameEnums.Is_NewGame));
	}

	/// <summary>
	/// Shots into the ground before the three kills lower the stored stars: 3 misses leave 12, 4
	/// leave 1. An unlock count already at 5 stays 5 after completing level 1.
	/// </summary>
	[Theory]
	[InlineData(3, 12)]
	[InlineData(4, 1)]
	public void Shots_that_hit_no_enemy_cost_stars(int misses, int stars)
	{
		Play.Level(1, "Theme1_1", (MyGameEnums.Ul_Level1_Count, 5));
		for (int miss = 0; miss < misses; miss++) Play.Shoot(GameObject.Find("Base"));
		for (int enemy = 0; enemy < 3; enemy++) Play.Shoot(Play.Part(enemy, 0));
		Assert.Equal(stars, PlayerPrefs.GetInt(MyGameEnums.LevelStars[0]));
		Assert.Equal(5, PlayerPrefs.GetInt(MyGameEnums.Ul_Level1_Count));
	}
}
