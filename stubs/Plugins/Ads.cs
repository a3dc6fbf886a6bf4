// Stand-in for the ad plugins (AdsManager, GameConfigs2015, gameConfigs): each request is logged
// and nothing is shown.
using UnityEngine;

public class AdsManager
{
	public static AdsManager mee = new AdsManager();

	public void IngameAd(int level) => Debug.Log("Ads: in-game ad asked for level " + level);
}

public static class GameConfigs2015
{
	public static void moreGames() => Debug.Log("Ads: more games asked");
}

public static class gameConfigs
{
	/// <summary>The prefs key of the no-ads flag.</summary>
	public static string NoAdsDone = "NoAdsDone";
}
