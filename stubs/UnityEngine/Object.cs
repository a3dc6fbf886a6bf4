// Stand-in for the Unity engine (UnityEngine), which can't be had here: objects, components,
// transforms and the behaviours' life cycle. Plain: no renderer; Engine runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		/// <summary>A component's name is its object's.</summary>
		public string name
		{
			get => this is Component c ? c.gameObject.name : objectName;
			set { if (this is Component c) c.gameObject.name = value; else objectName = value; }
		}

		internal virtual bool Gone => destroyed;

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.Gone, bNull = b is null || b.Gone;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => other is Object o && this == o;

		public override int GetHashCode() => base.GetHashCode();

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		/// <summary>A copy of the object, with copies of its components, at position and rotation.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				// The copy is shallow: fields that point at the source's own components still
				// point there, and children are not copied, whereas Unity clones the whole
				// hierarchy and repoints such references to the copy.
				Component clone = (Component)c.MemberwiseClone();
				if (clone is Behaviour b) b.awoken = b.started = false;
				copy.Attach(clone);
			}
			Engine.Wake(copy);
			return copy;
		}

		/// <summary>Removes a component from its object.</summary>
		public static void Destroy(Object target)
		{
			// Unity also takes a GameObject and defers destruction until the end of the frame;
			// this stub removes the component at once, throws on a GameObject through the cast,
			// and calls neither OnDisable nor OnDestroy.
			Component c = (Component)target;
			c.destroyed = true;
			c.gameObject.components.Remove(c);
			Engine.behaviours.Remove(c as Behaviour);
		}

		/// <summary>The components of the type on active objects, in the order the objects were made.</summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy) foreach (Component c in go.components) if (c is T t) found.Add(t);
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Engine.Switch(this, value);
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is Behaviour b) Engine.behaviours.Add(b);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			Engine.Wake(this);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T t) return t;
			return null;
		}

		/// <summary>The active components of the type, on this object and below it.</summary>
		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			Collect(type, found);
			return found.ToArray();
		}

		void Collect(Type type, List<Component> found)
		{
			if (!activeInHierarchy) return;
			foreach (Component c in components) if (type.IsInstanceOfType(c)) found.Add(c);
			foreach (Transform child in transform.children) child.gameObject.Collect(type, found);
		}

		/// <summary>Calls the named method, private too, on every component that has it.</summary>
		public void SendMessage(string methodName)
		{
			// Unlike Unity, this also reaches inactive objects, and a name that no component has
			// passes silently rather than logging an error.
			foreach (Component c in components.ToArray()) Engine.Call(c, methodName);
		}

		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);

		internal void Remove()
		{
			destroyed = true;
			Engine.objects.Remove(this);
			foreach (Component c in components) Engine.behaviours.Remove(c as Behaviour);
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Remove();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		internal override bool Gone => destroyed || gameObject.destroyed;

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		bool on = true;
		internal bool awoken, started;

		public bool enabled
		{
			get => on;
			set
			{
				if (on == value) return;
				on = value;
				if (awoken && gameObject.activeInHierarchy) Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => Engine.Later(this, methodName, time, -1);

		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Later(this, methodName, time, repeatRate);

		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

		public static void print(object message) => Debug.Log(message);
	}

	/// <summary>Position, rotation and scale. A child's position is its parent's plus its local position.</summary>
	public class Transform : Component
	{
		Transform up;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get => up;
			set
			{
				Vector3 keep = position;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = keep;
			}
		}

		public Vector3 position
		{
			// Only the parent's position counts: unlike Unity, a parent's rotation and scale
			// neither turn nor stretch its children.
			get => up == null ? localPosition : up.position + localPosition;
			set => localPosition = up == null ? value : value - up.position;
		}

		public Quaternion rotation
		{
			get => new Quaternion { eulerAngles = eulerAngles };
			set => eulerAngles = value.eulerAngles;
		}

		// From the pitch (x) and yaw (y) angles; roll is left out.
		public Vector3 forward
		{
			get
			{
				float x = eulerAngles.x * Mathf.Deg2Rad, y = eulerAngles.y * Mathf.Deg2Rad;
				return new Vector3(Mathf.Cos(x) * Mathf.Sin(y), -Mathf.Sin(x), Mathf.Cos(x) * Mathf.Cos(y));
			}
		}

		internal Vector3 right
		{
			get
			{
				float y = eulerAngles.y * Mathf.Deg2Rad;
				return new Vector3(Mathf.Cos(y), 0, -Mathf.Sin(y));
			}
		}

		internal Vector3 upward
		{
			get
			{
				float x = eulerAngles.x * Mathf.Deg2Rad, y = eulerAngles.y * Mathf.Deg2Rad;
				return new Vector3(Mathf.Sin(x) * Mathf.Sin(y), Mathf.Cos(x), Mathf.Sin(x) * Mathf.Cos(y));
			}
		}
	}
}
