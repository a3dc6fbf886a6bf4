// Stand-in for the iTween tween library, which no registry serves. FadeTo, ScaleTo and MoveTo put a
// tween on the target that runs on the engine's frames in scaled time; every ease is plain linear
// interpolation, and a time of 0 sets the value once the delay has passed.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutSine, easeOutBounce, easeInBounce }

	string kind;
	Hashtable args;
	float age, delay, time;
	bool begun;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>The alpha of the object's GUITexture or GUIText colour.</summary>
	public static void FadeTo(GameObject target, Hashtable args) => Launch(target, "alpha", args);

	/// <summary>The x and y of the local scale.</summary>
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);

	/// <summary>The y of the position, or of the local position with "islocal".</summary>
	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number(args, "delay", 0);
		tween.time = Number(args, "time", 0);
	}

	static float Number(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	bool Local => args.ContainsKey("islocal") && (bool)args["islocal"];

	void Update()
	{
		age += Time.deltaTime;
		if (age < delay) return;
		if (!begun)
		{
			begun = true;
			from = Read();
			to = kind == "alpha" ? new Vector3(Number(args, "alpha", 0), 0, 0) : new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), from.z);
		}
		float done = time > 0 ? Mathf.Min(1, (age - delay) / time) : 1;
		Write(Vector3.Lerp(from, to, done));
		if (done >= 1) Destroy(this);
	}

	Vector3 Read()
	{
		if (kind == "scale") return transform.localScale;
		if (kind == "move") return Local ? transform.localPosition : transform.position;
		GUITexture picture = GetComponent<GUITexture>();
		return new Vector3(picture != null ? picture.color.a : GetComponent<GUIText>().color.a, 0, 0);
	}

	void Write(Vector3 value)
	{
		if (kind == "scale") transform.localScale = value;
		else if (kind == "move" && Local) transform.localPosition = value;
		else if (kind == "move") transform.position = value;
		else
		{
			GUITexture picture = GetComponent<GUITexture>();
			GUIText text = GetComponent<GUIText>();
			if (picture != null) picture.color = new Color(picture.color.r, picture.color.g, picture.color.b, value.x);
			if (text != null) text.color = new Color(text.color.r, text.color.g, text.color.b, value.x);
		}
	}
}
