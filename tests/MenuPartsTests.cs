/*
 * Checks the menu's moving and sizing pieces and two helpers. The level list and store lists drag,
 * coast and spring back within their bounds, and a popup freezes the level list. Also covered are
 * GSConfig counters kept through PlayerPrefsX, GameVar's control mode by platform, the blinking
 * tap picture, a text sized to the screen, and the string shuffle in RenlaTiaUtils.
 */
using UnityEngine;
using Xunit;

public class MenuPartsTests
{
	[Fact]
	public void Level_list_drags_coasts_springs_back_and_holds_behind_a_popup()
	{
		Play.Menu();
		Transform list = Swipe_Slider_SL1.myScript.dragObj.transform;
		// A short upward drag moves the list up, and the list keeps moving after release.
		// Full-length drags settle at 1 and 0 after two seconds. Setting Is_InRewardPage stops the
		// list from following a drag.
		Play.Do("drag 0.5 0.4 0.5 0.45");
		float dragged = list.position.y;
		Assert.True(dragged > 0);
		Play.Do("wait 0.5");
		Assert.True(list.position.y > dragged);

		Play.Do("drag 0.5 0.1 0.5 0.9", "wait 2");
		Assert.Equal(1, list.position.y, 2);
		Play.Do("drag 0.5 0.9 0.5 0.1", "wait 2");
		Assert.Equal(0, list.position.y, 2);

		RewardNewBie.Is_InRewardPage = true;
		Play.Do("drag 0.5 0.4 0.5 0.45");
		Assert.Equal(0, list.position.y, 2);
	}

	[Fact]
	public void Store_lists_scroll_on_the_store_page_from_their_own_panel_within_limits()
	{
		Play.Menu();
		Transform store = StoreDrag.myScript.dragObj.transform;
		Transform snipers = Swipe_Slider_Sniper.myScript.dragObj.transform;
		Transform armours = Swipe_Slider_Armour.myScript.dragObj.transform;
		// Until GoToStore runs, the store list stays at 0.5. After it, a drag at x 0.3 moves the
		// store and sniper lists but not the armour list, which a drag at x 0.7 moves. That drag
		// leaves the armour list at 0.478.
		Play.Do("drag 0.3 0.4 0.3 0.45");
		Assert.Equal(0.5f, store.position.y);

		Menu_TheMission.myScript.GoToStore();
		Play.Do("drag 0.3 0.4 0.3 0.45");
		Assert.True(store.position.y > 0.5f);
		Assert.True(snipers.position.y > 0.5f);
		Assert.Equal(0.2f, armours.position.y);

		Play.Do("drag 0.7 0.5 0.7 0.9", "wait 2");
		Assert.Equal(0.478f, armours.position.y, 2);
	}

	[Fact]
	public void GSConfig_keeps_its_counters_across_runs()
	{
		Play.Menu();
		Assert.Equal(GSConfig.objCollectList, PlayerPrefsX.GetIntArray("objCollectedCount"));

		PlayerPrefsX.SetIntArray("objCollectedCount", new[] { 4, 5 });
		Host.Load("Menu");
		Assert.Equal(new[] { 4, 5 }, GSConfig.objCollectList);
		// objCollectList is static and outlives scene loads, so it is reset by hand after the
		// test.
		GSConfig.objCollectList = new int[18];
	}

	[Fact]
	public void GameVar_picks_the_control_mode_by_platform()
	{
		Play.Menu();
		// The control mode is 1 on the default platform and 3 on Android.
		Assert.Equal(1, GameVar.GameControls);
		Application.platform = RuntimePlatform.Android;
		Host.Load("Menu");
		Assert.Equal(3, GameVar.GameControls);
	}

	[Fact]
	public void Texture_Blink_swaps_its_pictures_and_TextSizer_sizes_to_the_screen()
	{
		Play.Menu();
		GUITexture blink = GameObject.Find("Tap_Mission").GetComponent<GUITexture>();
		// The picture alternates every 0.5 seconds. The cash text's font size is 1280 / 80 = 16.
		Play.Do("wait 0.5");
		Assert.Equal("Tap_Mission_2", blink.texture.name);
		Play.Do("wait 0.5");
		Assert.Equal("Tap_Mission_1", blink.texture.name);
		Assert.Equal(1280 / 80, Menu_TheMission.myScript.Text_Cash.fontSize);
	}

	[Fact]
	public void RandomizeStrings_shuffles_the_same_strings()
	{
		string[] names = { "a", "b", "c", "d", "e", "f", "g", "h" };
		string[] shuffled = RenlaTiaUtils.RandomizeStrings(names);
		// Sorting the result gives back the input, so it holds the same strings. NotSame shows
		// that a new array is returned.
		Assert.Equal(names, System.Linq.Enumerable.OrderBy(shuffled, s => s));
		Assert.NotSame(names, shuffled);
	}
}
