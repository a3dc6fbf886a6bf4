/*
 * Checks the loading scenes. Loading_RS counts a percentage up and then opens its static
 * levelName, and its loadLevel shows the raw progress. LoadingScreenManager shows the picture
 * picked by its static LoadingPage, and LoadingPage opens its static LevelName. With levelName set
 * to "Nowhere", the loading scene stays open at 100%, so its display can be read.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class LoadingTests
{
	[Fact]
	public void Loading_RS_counts_to_100_percent_then_loads_its_level()
	{
		Loading_RS.levelName = "Menu";
		Play.Start("Loading_T1", (MyGameEnums.FirstTime, "false"));
		GUIText percent = GameObject.Find("Text_Per").GetComponent<GUIText>();
		Play.Do("wait 1.2");
		Assert.EndsWith("%", percent.text);
		Assert.Equal("Loading_T1", Application.loadedLevelName);
		Play.Do("wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void Loading_RS_loadLevel_shows_the_raw_progress_until_the_scene_opens()
	{
		Loading_RS.levelName = "Nowhere";
		Play.Start("Loading_T1", (MyGameEnums.FirstTime, "false"));
		Play.Do("wait 2");
		Assert.Equal("Loading_T1", Application.loadedLevelName);
		Assert.Equal("100%", GameObject.Find("Text_Per").GetComponent<GUIText>().text);

		// After loadLevel("Menu"), the text reads "0.3" at 0.067 seconds, and Menu is open by
		// 0.101 seconds.
		Object.FindObjectsOfType<Loading_RS>()[0].loadLevel("Menu");
		Play.Do("wait 0.067");
		Assert.Equal("0.3", GameObject.Find("Text_Per").GetComponent<GUIText>().text);
		Play.Do("wait 0.034");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void Loading_screen_shows_the_chosen_picture_and_the_text_types_on()
	{
		Loading_RS.levelName = "Nowhere";
		LoadingScreenManager.LoadingPage = 6;
		Play.Start("Loading_T1");
		LoadingScreenManager pictures = Object.FindObjectsOfType<LoadingScreenManager>()[0];
		// The chosen picture, index 6, is moved to (0, 1, 0), while the others are parked at (100,
		// 100, 100).
		Assert.Equal(new Vector3(0, 1, 0), pictures.GUIObjs[6].transform.position);
		Assert.Equal(new Vector3(100, 100, 100), pictures.GUIObjs[0].transform.position);

		GUIText typing = GameObject.Find("Text_Loading").GetComponent<GUIText>();
		Play.Do("wait 1.1");
		Assert.Equal("Loading.", typing.text);
		Play.Do("wait 0.5");
		Assert.Equal("Loading..", typing.text);
	}

	[Fact]
	public void LoadingPage_loads_its_level_and_opens_it_once_ready()
	{
		// The "Page" scene is built by hand; reflection fills LoadingPage's private _loadingText
		// field with a GUIText to read. The text starts as "Loading ", and the switch to
		// Loading_T1 happens between 1.9 and 2.2 seconds.
		Engine.Scenes["Page"] = () =>
		{
			LoadingPage page = new GameObject("LoadingPage").AddComponent<LoadingPage>();
			typeof(LoadingPage).GetField("_loadingText", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, new GameObject("Text").AddComponent<GUIText>());
		};
		LoadingPage.LevelName = "Loading_T1";
		Loading_RS.levelName = "Nowhere";
		Play.Start("Page");
		Assert.Equal("Loading ", GameObject.Find("Text").GetComponent<GUIText>().text);
		Play.Do("wait 1.9");
		Assert.Equal("Page", Application.loadedLevelName);
		Play.Do("wait 0.3");
		Assert.Equal("Loading_T1", Application.loadedLevelName);
	}
}
