/*
 * Checks the main menu through taps at screen points. Covered are the sound and music toggles
 * saved as "true" or "false" strings, the first-launch gifts, popups that lead to the store, and
 * billing through GoogleIAB for locked themes and packs. It also checks the totals read from prefs
 * and the level list's missions, stars and locks. Play.Menu seeds FirstTime as "false" to skip the
 * gifts, while Play.Start("Menu") shows them.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void Sound_button_toggles_the_effects_on_a_press_and_release_over_it()
	{
		Play.Menu();
		// A tap on the sound button saves Sound as "false", mutes the bullet sound and shows the
		// Sound_Off picture. A drag that only ends over the button changes nothing, so the toggle
		// needs both press and release over it.
		Play.Do("tap 0.05 0.92");
		Assert.Equal("false", PlayerPrefs.GetString("Sound"));
		Assert.Equal(0, Play.Source(SoundManager.myScript.Sound_Bullet).volume);
		Assert.Equal("Sound_Off", GameObject.Find("Btn_Sound").GetComponent<GUITexture>().texture.name);

		Play.Do("drag 0.3 0.5 0.05 0.92");
		Assert.Equal("false", PlayerPrefs.GetString("Sound"));

		// Turning sound back on gives each effect its own volume: 1 for the bullet sound and 0.5
		// for the next button.
		Play.Do("tap 0.05 0.92");
		Assert.Equal("true", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1, Play.Source(SoundManager.myScript.Sound_Bullet).volume);
		Assert.Equal(0.5f, Play.Source(SoundManager.myScript.Sound_BtnNext).volume);
	}

	[Fact]
	public void Music_kept_off_starts_silent_and_a_tap_turns_it_on()
	{
		// With Music seeded as "false", the menu music starts at volume 0. A tap saves "true" and
		// restores the volumes, which differ per track: 1 for the menu music, 0.2 for Theme2_1.
		Play.Menu(("Music", "false"));
		Assert.Equal(0, Play.Source(SoundManager.myScript.Sound_Menu).volume);

		Play.Do("tap 0.12 0.92");
		Assert.Equal("true", PlayerPrefs.GetString("Music"));
		Assert.Equal(1, Play.Source(SoundManager.myScript.Sound_Menu).volume);
		Assert.Equal(0.2f, Play.Source(SoundManager.myScript.Sound_Theme2_1).volume);
	}

	[Fact]
	public void First_launch_gifts_come_once_in_order_and_each_collect_gives()
	{
		// Without FirstTime seeded, the gift page opens, and its sniper panel is at alpha 0.5
		// after 2.5 seconds. Each tap and wait collects one gift, six in all, starting with the
		// sniper and then the armour. Once all are taken, the prefs hold 20 bullets, 500 cash, 10
		// gold and 2 health packs, and the popup is closed. A reload of the menu shows none of
		// them again.
		Play.Start("Menu");
		RewardNewBie reward = RewardNewBie.myScript;
		Assert.True(RewardNewBie.Is_InRewardPage);
		Play.Do("wait 2.5");
		Assert.Equal(0.5f, Play.Alpha(reward.RPanel_Sniper));

		Play.Do("tap 0.5 0.3", "wait 1");
		Assert.Equal("true", PlayerPrefs.GetString(MyGameEnums.Ul_Sniper_Count[0]));
		Assert.Equal(0.5f, Play.Alpha(reward.Btn_Collect_Armour));
		Assert.Equal(0, Play.Alpha(reward.Btn_Collect_Sniper));
		for (int gift = 2; gift <= 6; gift++) Play.Do("tap 0.5 0.3", "wait 1");

		Assert.Equal("true", PlayerPrefs.GetString(MyGameEnums.Ul_Armour_Count[0]));
		Assert.Equal(20, PlayerPrefs.GetInt(MyGameEnums.Total_Bullets));
		Assert.Equal(500, PlayerPrefs.GetInt(MyGameEnums.Total_Cash));
		Assert.Equal(10, PlayerPrefs.GetInt(MyGameEnums.Total_Gold));
		Assert.Equal(2, PlayerPrefs.GetInt(MyGameEnums.Total_HealthPacks));
		Assert.Equal("20", Menu_TheMission.myScript.Text_Bullets.text);
		Assert.False(RewardNewBie.Is_InRewardPage);

		Host.Load("Menu");
		Play.Do("wait 2.5");
		Assert.False(RewardNewBie.Is_InRewardPage);
		Assert.Equal(0, Play.Alpha(RewardNewBie.myScript.RPanel_Sniper));
	}

	[Fact]
	public void Go_to_store_popup_opens_the_gold_packs_or_closes()
	{
		Play.Menu();
		// The confirm point 0.5519, 0.33 opens the gold packs and moves Btn_ToStore out to x 100.
		RewardNewBie.myScript.GoToStore_Popup_In();
		Play.Do("wait 0.5", "tap 0.5519 0.33");
		Assert.True(Menu_TheMission.myScript.Page_GoldPack.activeSelf);
		Assert.Equal(100, RewardNewBie.myScript.Btn_ToStore.transform.position.x);

		// After a reload, the cancel point 0.375, 0.33 closes the popup. Its panel is faded out
		// within 0.5 seconds, yet Is_InRewardPage stays true for about another 0.6 seconds.
		Play.Do("scene Menu");
		RewardNewBie.myScript.GoToStore_Popup_In();
		Play.Do("wait 0.5", "tap 0.375 0.33", "wait 0.5");
		Assert.False(Menu_TheMission.myScript.Page_GoldPack.activeSelf);
		Assert.Equal(0, Play.Alpha(RewardNewBie.myScript.Panel_NoCash));
		Assert.True(RewardNewBie.Is_InRewardPage);
		Play.Do("wait 0.6");
		Assert.False(RewardNewBie.Is_InRewardPage);
	}

	[Fact]
	public void A_level_tapped_without_bullets_offers_the_store()
	{
		Play.Menu();
		// Play.Menu seeds no bullets, so tapping an open level shows Panel_NOBul and stays in the
		// menu. Confirming opens the store page and closes the popup.
		Play.Do("tap 0.2 0.7", "wait 0.5");
		Assert.Equal(0.5f, Play.Alpha(RewardNewBie.myScript.Panel_NOBul));
		Assert.Equal("Menu", Application.loadedLevelName);

		Play.Do("tap 0.5 0.3");
		Assert.True(Menu_TheMission.myScript.Page_Store.activeSelf);
		Assert.False(RewardNewBie.Is_InRewardPage);
	}

	[Fact]
	public void A_locked_theme_asks_billing_which_answers_unpaid_and_cancel_closes()
	{
		Play.Menu();
		// The locked theme 2 is confirmed with no paid answer set, so billing prints a not-paid
		// line and purchaseFailedEvent. Ul_Level2_Count stays 1, and the unlock panel fades out.
		// Cancelling the theme 3 popup prints nothing from billing.
		string printed = Play.Printed(() => Play.Do("tap 0.4 0.55", "wait 0.5", "tap 0.5519 0.33", "wait 0.1"));
		Assert.Contains("unlockalllevelsofhellgate not paid", printed);
		Assert.Contains("purchaseFailedEvent", printed);
		Assert.Equal(1, PlayerPrefs.GetInt(MyGameEnums.Ul_Level2_Count));
		Assert.Equal(0, Play.Alpha(RewardNewBie.myScript.Panel_T2Ul));

		Play.Do("wait 1", "tap 0.6 0.55", "wait 0.5");
		Assert.Equal(0.5f, Play.Alpha(RewardNewBie.myScript.Panel_T3Ul));
		Assert.DoesNotContain("Billing", Play.Printed(() => Play.Do("tap 0.375 0.33", "wait 0.1")));
		Assert.Equal(0, Play.Alpha(RewardNewBie.myScript.Panel_T3Ul));
	}

	[Fact]
	public void Paid_purchases_unlock_and_gold_packs_add_gold_once_and_refresh_the_totals()
	{
		Play.Menu();
		// GoogleIAB.AnswerPaid marks a product as paid before it is bought. Buying the theme 2
		// unlock then sets Ul_Level2_Count to 20 and Total_UlLevels to 1.
		GoogleIAB.AnswerPaid("com.integer.themissionsniper.unlockalllevelsofhellgate");
		Play.Do("tap 0.4 0.55", "wait 0.5", "tap 0.5519 0.33");
		Assert.Equal(20, PlayerPrefs.GetInt(MyGameEnums.Ul_Level2_Count));
		Assert.Equal(1, PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels));

		// Buying these three products leaves the last sniper and theme 3 unlocked, Total_UlLevels
		// at 3, gold at 50 and NoAdsDone set to "true".
		foreach (string sku in new[] { "unlockallguns", "unlockalllevels", "minipack" })
		{
			GoogleIAB.AnswerPaid("com.integer.themissionsniper." + sku);
			GoogleIAB.purchaseProduct("com.integer.themissionsniper." + sku);
		}
		Assert.Equal("true", PlayerPrefs.GetString(MyGameEnums.Ul_Sniper_Count[9]));
		Assert.Equal(20, PlayerPrefs.GetInt(MyGameEnums.Ul_Level3_Count));
		Assert.Equal(3, PlayerPrefs.GetInt(MyGameEnums.Total_UlLevels));
		Assert.Equal(50, PlayerPrefs.GetInt(MyGameEnums.Total_Gold));
		Assert.Equal("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));

		// A second visit to the menu must not pay the next pack twice.
		Host.Load("Menu");
		// The first minipack gave 50 gold and this one gives another 50, so the text shows 100.
		GoogleIAB.purchaseProduct("com.integer.themissionsniper.minipack");
		Assert.Equal("100", Menu_TheMission.myScript.Text_Gold.text);
	}

	[Fact]
	public void Menu_shows_the_totals_and_opens_the_store_when_coming_from_a_level()
	{
		// The seeded totals appear as text, and the store stays closed. Seeding CameFrom with 5,
		// the value set by the out-of-bullets store button, opens the store page on arrival.
		Play.Menu((MyGameEnums.Total_Cash, 700), (MyGameEnums.Total_Gold, 3), (MyGameEnums.Total_Bullets, 9));
		Assert.Equal("700", Menu_TheMission.myScript.Text_Cash.text);
		Assert.Equal("3", Menu_TheMission.myScript.Text_Gold.text);
		Assert.Equal("9", Menu_TheMission.myScript.Text_Bullets.text);
		Assert.False(Menu_TheMission.myScript.Page_Store.activeSelf);

		Play.Menu((MyGameEnums.CameFrom, 5));
		Assert.True(Menu_TheMission.myScript.Page_Store.activeSelf);
	}

	/// <summary>
	/// Finds a level entry of the list by its object name.
	/// </summary>
	static LevelDetails Level(string name) => GameObject.Find(name).GetComponent<LevelDetails>();

	[Fact]
	public void Level_list_shows_missions_stars_and_locks()
	{
		// An unlock count of 2 opens missions 1 and 2, so mission 3 reads "-- Locked --" with "3"
		// in its second text. A stored 123 lights all three stars, and 12 lights the first two. A
		// 1 under LevelStars[20] lights only the middle star of Level_T2_M1.
		Play.Menu((MyGameEnums.Ul_Level1_Count, 2), (MyGameEnums.LevelStars[0], 123), (MyGameEnums.LevelStars[1], 12), (MyGameEnums.LevelStars[20], 1));
		LevelDetails first = Level("Level_T1_M1"), second = Level("Level_T1_M2"), locked = Level("Level_T1_M3"), other = Level("Level_T2_M1");
		Assert.Equal("Mission 1", ((GUIText)first.Text_Level[0]).text);
		Assert.Equal(Color.black, ((GUIText)first.Text_Level[0]).color);
		Assert.All(first.MyStars, star => Assert.True(star.activeSelf));
		Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(second.MyStars, star => star.activeSelf));
		Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(other.MyStars, star => star.activeSelf));
		Assert.Equal("-- Locked --", ((GUIText)locked.Text_Level[0]).text);
		Assert.Equal("3", ((GUIText)locked.Text_Level[1]).text);
		Assert.All(locked.MyStars, star => Assert.False(star.activeSelf));
	}

	[Fact]
	public void Tapping_an_open_level_loads_it_but_not_a_drag_nor_behind_a_popup()
	{
		// Neither a drag starting on a level nor a tap behind a popup loads anything. A plain tap
		// on mission 2 stores Selected_Level 2, names Theme1_1 as the next level and opens
		// Loading_T1.
		Play.Menu((MyGameEnums.Ul_Level1_Count, 2), (MyGameEnums.Total_Bullets, 5));
		Play.Do("drag 0.2 0.55 0.2 0.5", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);

		RewardNewBie.Is_InRewardPage = true;
		Play.Do("tap 0.2 0.55");
		Assert.Equal("Menu", Application.loadedLevelName);

		RewardNewBie.Is_InRewardPage = false;
		Play.Do("tap 0.2 0.55");
		Assert.Equal(2, PlayerPrefs.GetInt(MyGameEnums.Selected_Level));
		Assert.Equal("Theme1_1", Loading_RS.levelName);
		Assert.Equal("Loading_T1", Application.loadedLevelName);
	}
}
