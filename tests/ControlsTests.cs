/*
 * Drives the in-game controls through Play and Host commands and checks their effects: the pause
 * page and its buttons, the zoom slider on desktop and on Android, the gear lever, waypoint
 * runners and the floating score numbers. Each test begins with Play.Level, which resets the
 * engine and prefs, seeds a level past the help level and waits out the clock setup before any
 * command runs.
 */
using UnityEngine;
using Xunit;

public class ControlsTests
{
	[Fact]
	public void Pause_page_stops_the_clock_and_resumes_retries_goes_home_or_to_more_games()
	{
		// The tap on the pause button is checked through Time.timeScale dropping to 0, and through
		// the clock reading staying the same across a one-second wait.
		Play.Level(1);
		Play.Do("tap 0.95 0.92");
		PausePage pause = PlayAreaController.myScript.Pause_Page.GetComponent<PausePage>();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(LevelManager.myScript.Text_Target.text, pause.Text_Target.text);
		float left = TimerScript.myScript.TimerTime;
		Play.Do("wait 1");
		Assert.Equal(left, TimerScript.myScript.TimerTime);
		// This pause-page button turns the music off: the choice is saved as the string "false"
		// under Music, and the pre-shot sound is silenced to volume 0.
		Play.Do("tap 0.6 0.12");
		Assert.Equal("false", PlayerPrefs.GetString("Music"));
		Assert.Equal(0, Play.Source(SoundManager.myScript.Sound_InGame_B4Shoot).volume);
		// Play.Printed captures console output, so the more-games button is checked only by the
		// line it prints.
		Assert.Contains("Ads: more games asked", Play.Printed(() => Play.Do("tap 0.5 0.24")));

		// Resume puts timeScale back to 1 and hides the page. Retry, below, also restores
		// timeScale 1, names Theme1_1 as the next level and opens the Loading_T1 scene.
		Play.Do("tap 0.5 0.6");
		Assert.Equal(1, Time.timeScale);
		Assert.False(pause.gameObject.activeSelf);

		Play.Do("tap 0.95 0.92", "tap 0.5 0.48");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Theme1_1", Loading_RS.levelName);
		Assert.Equal("Loading_T1", Application.loadedLevelName);

		// CameFrom is seeded with 5 so the home button can be seen clearing it to 0. Going home
		// also switches the playing sound from helicopter to menu music.
		Play.Level(1, "Theme1_1", (MyGameEnums.CameFrom, 5));
		Play.Do("tap 0.95 0.92", "tap 0.5 0.36");
		Assert.Equal(0, PlayerPrefs.GetInt(MyGameEnums.CameFrom));
		Assert.Equal("Menu", Loading_RS.levelName);
		Assert.True(Play.Source(SoundManager.myScript.Sound_Menu).isPlaying);
		Assert.False(Play.Source(SoundManager.myScript.Sound_Helicopter).isPlaying);
	}

	[Fact]
	public void The_zoom_slider_narrows_the_view_without_turning_the_camera()
	{
		Play.Level(1);
		float yaw = Camera.main.transform.eulerAngles.y;
		// Dragging the slider upward and waiting a second leaves ZoomValue between 10 and 13. The
		// field of view is then 60 minus that value (zoom 12 gives 48 degrees), while the yaw is
		// unchanged.
		Play.Do("drag 0.93 0.3 0.93 0.7", "wait 1");
		int zoom = ZoomScript.myScript.ZoomValue;
		Assert.InRange(zoom, 10, 13);
		Assert.Equal(60 - zoom, Camera.main.fieldOfView);
		Assert.Equal(yaw, Camera.main.transform.eulerAngles.y);
		// Once the drag has ended, touch mode is off and the slider's x scale is 0.
		Assert.False(ZoomScript.myScript.Touch_Enable);
		Assert.Equal(0, ZoomSlider_Script.myScript.transform.localScale.x);
	}

	[Fact]
	public void On_Android_the_zoom_slider_follows_the_touch()
	{
		Play.Level(1);
		// With the platform switched, the press and release are sent by hand with one frame each,
		// so the state can be read while the finger is still down. That point is 0.93 and 0.3 of
		// the screen, as in the drag above. While held, the slider shows at x scale 0.025.
		Application.platform = RuntimePlatform.Android;
		Input.Press(new Vector2(0.93f * Screen.width, 0.3f * Screen.height));
		Host.Frame();
		Assert.True(ZoomScript.myScript.Touch_Enable);
		Assert.Equal(0.025f, ZoomSlider_Script.myScript.transform.localScale.x);
		Input.Release(new Vector2(0.93f * Screen.width, 0.3f * Screen.height));
		Host.Frame();
		Assert.False(ZoomScript.myScript.Touch_Enable);
		Assert.Equal(0, ZoomSlider_Script.myScript.transform.localScale.x);
	}

	[Fact]
	public void The_gear_lever_snaps_to_reverse_or_drive()
	{
		Play.Level(1);
		Transform lever = GameObject.Find("Gear").transform;
		// Dragging the lever down from 0.65 to 0.52 snaps it to 0.525 and selects reverse.
		// Dragging it back up past 0.65 snaps it to 0.65 and clears reverse.
		Play.Do("drag 0.06 0.65 0.06 0.52");
		Assert.True(GearNewScript.IsReverseGear);
		Assert.Equal(0.525f, lever.position.y);
		Play.Do("drag 0.06 0.525 0.06 0.7");
		Assert.False(GearNewScript.IsReverseGear);
		Assert.Equal(0.65f, lever.position.y);
	}

	[Fact]
	public void Runners_follow_their_waypoints_and_stop_or_loop()
	{
		// The runner script sits on the parent of level 5's first enemy. After 20 seconds a runner
		// without loop has disabled itself within waypointRadius of waypoints[1].
		Play.Level(5);
		WayPointsScript_R runner = Play.Enemy(0).transform.parent.GetComponent<WayPointsScript_R>();
		Play.Do("wait 20");
		Assert.False(runner.enabled);
		Assert.True(Vector3.Distance(runner.transform.position, runner.waypoints[1].position) <= runner.waypointRadius);

		Play.Level(15);
		runner = Play.Enemy(0).transform.parent.GetComponent<WayPointsScript_R>();
		// With loop switched on, level 15's runner is still enabled after 20 seconds and its z
		// stays below 65.
		runner.loop = true;
		Play.Do("wait 20");
		Assert.True(runner.enabled);
		Assert.True(runner.transform.position.z < 65);
	}

	[Fact]
	public void Floating_numbers_rise_and_fade_from_their_source()
	{
		Play.Level(1);
		GUIText source = TimerScript.myScript.GetComponent<GUIText>();
		// TextUp with 50 writes "-50". After 1.2 seconds the number sits 0.055 above its source
		// (compared to 3 decimals) and has faded to alpha 0. Text_Up2, given the prefix "+",
		// writes "+25".
		Text_Up.myScript.TextUp(source, 50);
		GUIText number = Text_Up.myScript.GetComponent<GUIText>();
		Assert.Equal("-50", number.text);
		Play.Do("wait 1.2");
		Assert.Equal(source.transform.localPosition.y + 0.055f, number.transform.localPosition.y, 3);
		Assert.Equal(0, number.color.a);

		Text_Up2.myScript.TextUp(source, 25, "+");
		Assert.Equal("+25", Text_Up2.myScript.GetComponent<GUIText>().text);
	}
}
