using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as the example host does: its scene builders, its commands.</summary>
static class Play
{
	static Play() => Scenes.Register();

	/// <summary>A scene loaded from cleared prefs, as on a new install, with the given prefs set first.</summary>
	public static void Start(string scene, params (string key, object value)[] prefs)
	{
		Engine.Reset();
		GoogleIAB.Forget();
		// A static outlives scenes, as in a running game; a new install starts with no popup open.
		RewardNewBie.Is_InRewardPage = false;
		foreach ((string key, object value) in prefs)
		{
			if (value is int number) PlayerPrefs.SetInt(key, number);
			else PlayerPrefs.SetString(key, (string)value);
		}
		Host.Load(scene);
	}

	/// <summary>The menu of a player who has had the first-launch gifts.</summary>
	public static void Menu(params (string key, object value)[] prefs) => Start("Menu", Add(prefs, (MyGameEnums.FirstTime, "false")));

	/// <summary>A level past the help level, with 10 bullets, once its clock has been set.</summary>
	public static void Level(int level, string scene = "Theme1_1", params (string key, object value)[] prefs)
	{
		Start(scene, Add(prefs, (MyGameEnums.Help_Need, "false"), (MyGameEnums.Total_Bullets, 10), (MyGameEnums.Selected_Level, level), (MyGameEnums.Is_NewGame, 1)));
		Do("wait 1.1");
	}

	static (string, object)[] Add((string, object)[] prefs, params (string, object)[] more)
	{
		(string, object)[] all = new (string, object)[more.Length + prefs.Length];
		more.CopyTo(all, 0);
		prefs.CopyTo(all, more.Length);
		return all;
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands) Host.Command(command);
	}

	/// <summary>What the game printed while it played.</summary>
	public static string Printed(Action play)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try { play(); }
		finally { Console.SetOut(console); }
		return printed.ToString();
	}

	/// <summary>Part 0 (head), 1 (chest) or 2 (legs) of an enemy of the level being played.</summary>
	public static GameObject Part(int enemy, int part) =>
		Level_EnemyController.myScript.This_LevelEnemys[enemy].GetComponentsInChildren(typeof(SphereCollider))[part].gameObject;

	public static EnemyDetails Enemy(int enemy) => Level_EnemyController.myScript.This_LevelEnemys[enemy].GetComponent<EnemyDetails>();

	/// <summary>Turns the game camera to look at the target.</summary>
	public static void Aim(GameObject target)
	{
		Transform camera = Camera.main.transform;
		Vector3 d = target.transform.position - camera.position;
		camera.eulerAngles = new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg, MathF.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
	}

	/// <summary>Aims, fires with the key and waits out the reload.</summary>
	public static void Shoot(GameObject target)
	{
		Aim(target);
		Do("key RightControl", "wait 1.1");
	}

	public static float Alpha(GUITexture picture) => picture.color.a;

	public static AudioSource Source(GameObject sound) => sound.GetComponent<AudioSource>();
}
