// Stand-in for the PlayerPrefsX array-prefs plugin: arrays kept in PlayerPrefs as one string each.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	public static int[] GetIntArray(string key)
	{
		string kept = PlayerPrefs.GetString(key);
		return kept == "" ? new int[0] : Array.ConvertAll(kept.Split(','), int.Parse);
	}

	public static void SetIntArray(string key, int[] values) => PlayerPrefs.SetString(key, string.Join(",", values));

	public static void SetStringArray(string key, string[] values) => PlayerPrefs.SetString(key, string.Join("\n", values));
}
