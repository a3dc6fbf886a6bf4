// Stand-in for the Unity engine's player loop, scene loading, time, input and screen.
// The host registers scene builders in Engine.Scenes, loads one and runs frames with Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The scenes by name: each builder creates the scene's objects in code.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static string pending;
		static bool building;
		static int frameCount;

		class Timed { public MonoBehaviour owner; public string method; public float at, rate; }
		class Routine { public MonoBehaviour owner; public IEnumerator steps; public object wait; public float until; public int frame; }
		static readonly List<Timed> timers = new List<Timed>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Drops every object not kept by DontDestroyOnLoad, builds the scene, then wakes what is active.</summary>
		public static void Load(string scene)
		{
			foreach (GameObject go in objects.ToArray()) if (!go.kept && go.transform.parent == null) go.Remove();
			loads.Clear();
			Application.loadedLevelName = scene;
			building = true;
			try { Scenes[scene](); }
			finally { building = false; }
			foreach (GameObject go in objects.ToArray()) Wake(go);
		}

		/// <summary>Runs one frame of dt seconds: Start, Update, invokes, coroutines, loads, OnGUI, then a pending scene.</summary>
		public static void Frame(float dt)
		{
			frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Behaviour[] live = behaviours.ToArray();
			foreach (Behaviour b in live)
				if (Live(b) && !b.started) { b.started = true; Call(b, "Start"); }
			foreach (Behaviour b in live) if (Live(b) && b.started) Call(b, "Update");
			foreach (Timed t in timers.ToArray())
			{
				if (t.owner == null) { timers.Remove(t); continue; }
				if (t.at > Time.time) continue;
				if (t.rate < 0) timers.Remove(t);
				else t.at = Time.time + t.rate;
				Call(t.owner, t.method);
			}
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner == null) routines.Remove(r);
				else if (r.frame < frameCount && (r.wait is AsyncOperation op ? op.isDone : Time.time >= r.until)) Step(r);
			}
			foreach (AsyncOperation op in loads.ToArray()) op.Step();
			GUI.drawn.Clear();
			foreach (Behaviour b in live) if (Live(b) && b.started) Call(b, "OnGUI");
			Input.EndFrame();
			if (pending != null)
			{
				string scene = pending;
				pending = null;
				Load(scene);
			}
		}

		/// <summary>Clears every object, timer, input and pref: a fresh start for a test.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) go.Remove();
			behaviours.Clear();
			timers.Clear();
			routines.Clear();
			loads.Clear();
			pending = null;
			Time.time = 0;
			Time.timeScale = 1;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Input.mousePosition = Vector3.zero;
			Input.touches.Clear();
			Input.EndFrame();
			Input.held = false;
			PlayerPrefs.DeleteAll();
		}

		static bool Live(Behaviour b) => b.awoken && b.enabled && !b.Gone && b.gameObject.activeInHierarchy;

		/// <summary>Awake and OnEnable for the components of an active object that have not woken yet.</summary>
		internal static void Wake(GameObject go)
		{
			if (building || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is Behaviour b) || b.awoken) continue;
				b.awoken = true;
				Call(b, "Awake");
				if (b.enabled) Call(b, "OnEnable");
			}
		}

		/// <summary>An object and its active children going on (waking those that slept) or off.</summary>
		internal static void Switch(GameObject go, bool on)
		{
			if (building) return;
			foreach (Component c in go.components.ToArray())
				if (c is Behaviour b && b.awoken && b.enabled) Call(b, on ? "OnEnable" : "OnDisable");
			if (on) Wake(go);
			foreach (Transform child in go.transform.children.ToArray()) if (child.gameObject.activeSelf) Switch(child.gameObject, on);
		}

		/// <summary>Calls a method without parameters by name, private too; a missing one is skipped.</summary>
		internal static void Call(object target, string name)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[(type, name)] = method;
			}
			try { method?.Invoke(target, null); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		internal static void Later(MonoBehaviour owner, string method, float delay, float rate) =>
			timers.Add(new Timed { owner = owner, method = method, at = Time.time + delay, rate = rate });

		internal static void Run(MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			if (Step(r)) routines.Add(r);
		}

		static bool Step(Routine r)
		{
			r.frame = frameCount;
			if (!r.steps.MoveNext()) { routines.Remove(r); return false; }
			r.wait = r.steps.Current;
			r.until = Time.time + (r.wait is WaitForSeconds w ? w.seconds : 0);
			return true;
		}
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName { get; internal set; } = "";
		public static bool isEditor => false;

		/// <summary>The named scene replaces this one at the end of the frame; an unknown name changes nothing.</summary>
		public static void LoadLevel(string name)
		{
			if (Engine.Scenes.ContainsKey(name)) Engine.pending = name;
			else Debug.Log("Scene '" + name + "' couldn't be loaded: it is not a known scene");
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation { scene = name };
			Engine.loads.Add(op);
			return op;
		}

		public static float GetStreamProgressForLevel(string name) => Engine.Scenes.ContainsKey(name) ? 1 : 0;
	}

	/// <summary>A scene load: progress rises to 0.9, then once activation is allowed the scene loads.</summary>
	public class AsyncOperation
	{
		internal string scene;
		public float progress;
		public bool isDone;
		public bool allowSceneActivation = true;

		internal void Step()
		{
			progress = Mathf.Min(0.9f, progress + 0.3f);
			if (progress < 0.9f || !allowSceneActivation) return;
			Engine.loads.Remove(this);
			progress = 1;
			isDone = true;
			Application.LoadLevel(scene);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public enum KeyCode { None, RightControl }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Input that the host sets before a frame: one pointer, seen as the mouse and as touch 0.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled;
		internal static bool down, up, held;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly List<Touch> touches = new List<Touch>();

		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];

		public static void Press(Vector2 at) => Point(at, TouchPhase.Began);
		public static void Move(Vector2 at) => Point(at, TouchPhase.Moved);
		public static void Release(Vector2 at) => Point(at, TouchPhase.Ended);
		public static void PressKey(KeyCode key) => keys.Add(key);

		static void Point(Vector2 at, TouchPhase phase)
		{
			mousePosition = at;
			down |= phase == TouchPhase.Began;
			up |= phase == TouchPhase.Ended;
			held = phase != TouchPhase.Ended;
			touches.Clear();
			touches.Add(new Touch { position = at, phase = phase });
		}

		internal static void EndFrame()
		{
			down = up = false;
			keys.Clear();
			touches.RemoveAll(t => t.phase == TouchPhase.Ended);
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}
