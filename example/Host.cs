// The example host's commands: each plays input and frames on the engine stand-in, 30 frames a second.
using System;
using System.Globalization;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Each Frame advances the engine by 1/30 of a second, so wait turns seconds into frames: "wait
	/// 2" plays 60.
	/// </summary>
	const int FramesASecond = 30;

	/// <summary>Runs one command line; false once it is quit.</summary>
	public static bool Command(string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// An empty word list switches on "", which falls to the default case and prints the usage
		// line.
		switch (word.Length == 0 ? "" : word[0])
		{
			case "tap":
				Input.Press(At(word, 1));
				// The frame between press and release lets the scene see the button held before it
				// sees it let go.
				Frame();
				Input.Release(At(word, 1));
				Frame();
				break;
			case "drag":
				Vector3 from = At(word, 1), to = At(word, 3);
				Input.Press(from);
				Frame();
				// Ten moves at a tenth of the way each, the last one landing on the end point
				// before the release.
				for (int i = 1; i <= 10; i++)
				{
					Input.Move(Vector3.Lerp(from, to, i / 10f));
					Frame();
				}
				Input.Release(to);
				Frame();
				break;
			case "key":
				Input.PressKey(Enum.Parse<KeyCode>(word[1]));
				Frame();
				break;
			case "wait":
				// Rounds to the nearest frame: "wait 0.5" plays 15, and anything under half a
				// frame, or negative, plays none.
				for (int i = (int)MathF.Round(Number(word, 1) * FramesASecond); i > 0; i--) Frame();
				break;
			case "send":
				GameObject target = GameObject.Find(word[1]);
				// GameObject.Find sees only active objects, so an object under a hidden page can't
				// be reached by name.
				if (target == null) Console.WriteLine("no active object named " + word[1]);
				else target.SendMessage(word[2]);
				Frame();
				break;
			case "scene":
				Load(word[1]);
				break;
			case "show":
				Show();
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("commands: tap X Y | drag X1 Y1 X2 Y2 | key NAME | wait S | send OBJECT METHOD | scene NAME | show | quit (X and Y from 0 to 1)");
				break;
		}
		return true;
	}

	/// <summary>Loads a scene and plays its first frame.</summary>
	public static void Load(string scene)
	{
		if (!Engine.Scenes.ContainsKey(scene)) { Console.WriteLine("no scene named " + scene); return; }
		Engine.Load(scene);
		Frame();
	}

	public static void Frame() => Engine.Frame(1f / FramesASecond);

	static float Number(string[] word, int at) => float.Parse(word[at], CultureInfo.InvariantCulture);

	/// <summary>
	/// X and Y are fractions of the screen: "tap 0.5 0.5" on an 800 by 600 screen presses at (400,
	/// 300).
	/// </summary>
	static Vector3 At(string[] word, int at) => new Vector3(Number(word, at) * Screen.width, Number(word, at + 1) * Screen.height);

	/// <summary>The scene's texts, and its pictures that show: alpha 0.5 or more.</summary>
	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GUIText text in UnityEngine.Object.FindObjectsOfType<GUIText>())
			if (text.enabled && text.text != "") Console.WriteLine("  text " + text.name + ": " + text.text.Trim().Replace("\n", " / "));
		foreach (GUITexture picture in UnityEngine.Object.FindObjectsOfType<GUITexture>())
			if (picture.enabled && picture.color.a >= 0.5f) Console.WriteLine("  picture " + picture.name + " " + picture.GetScreenRect());
	}
}
