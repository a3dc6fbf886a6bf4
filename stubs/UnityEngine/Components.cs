// Stand-in for the Unity engine's components: camera, legacy GUI elements, sound, animator,
// renderers, sphere colliders with rays, and the GUI calls (recorded, never drawn).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main => Engine.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy)?.GetComponent<Camera>();

		public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);

		public Vector3 ViewportToScreenPoint(Vector3 p) => new Vector3(p.x * Screen.width, p.y * Screen.height, p.z);

		/// <summary>A plain perspective from the camera's position, angles and field of view; z is the depth.</summary>
		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 d = world - transform.position;
			float depth = Vector3.Dot(d, transform.forward);
			float focal = Screen.height / 2f / Mathf.Tan(fieldOfView / 2 * Mathf.Deg2Rad) / depth;
			return new Vector3(Screen.width / 2f + Vector3.Dot(d, transform.right) * focal, Screen.height / 2f + Vector3.Dot(d, transform.upward) * focal, depth);
		}
	}

	/// <summary>A legacy screen picture: its position is in viewport units and its scale a share of the screen.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			return new Rect(p.x * w + pixelInset.x - s.x * w / 2, p.y * h + pixelInset.y - s.y * h / 2, s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}

		public Rect GetScreenRect(Camera camera) => GetScreenRect();

		public bool HitTest(Vector3 screenPosition, Camera camera) => GetScreenRect().Contains(screenPosition);
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	/// <summary>Silent: keeps only whether it plays.</summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public float volume = 1;
		public bool loop;

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public void SetInteger(string name, int value) => values[name] = value;
		public int GetInteger(string name) => values.TryGetValue(name, out int value) ? value : 0;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer { }

	/// <summary>The only collider here: a sphere around the object's position.</summary>
	public class SphereCollider : Component
	{
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest active sphere collider that the ray meets within maxDistance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			Vector3 d = direction * (1 / direction.magnitude);
			bool found = false;
			foreach (GameObject go in Engine.objects)
			{
				SphereCollider sphere = go.GetComponent<SphereCollider>();
				if (sphere == null || !go.activeInHierarchy) continue;
				Vector3 toCentre = go.transform.position - origin;
				double along = Vector3.Dot(toCentre, d), r = sphere.radius;
				double side = (double)toCentre.x * toCentre.x + (double)toCentre.y * toCentre.y + (double)toCentre.z * toCentre.z - along * along;
				if (side > r * r) continue;
				double half = System.Math.Sqrt(r * r - side);
				float t = (float)(along - half >= 0 ? along - half : 0);
				if (along + half < 0 || t > maxDistance || (found && t >= hit.distance)) continue;
				hit = new RaycastHit { transform = go.transform, point = origin + d * t, distance = t };
				found = true;
			}
			return found;
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material : Object { }

	public static class RenderSettings
	{
		public static Material skybox;
		public static Color fogColor;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;

		/// <summary>What OnGUI drew this frame: each rect with the rotation it was drawn at.</summary>
		public static readonly List<(Rect rect, float angle)> drawn = new List<(Rect, float)>();

		public static void DrawTexture(Rect position, Texture image) => drawn.Add((position, matrix.angle));
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) => GUI.matrix = new Matrix4x4 { angle = angle };
	}

	/// <summary>Editor drawing: does nothing here.</summary>
	public static class Gizmos
	{
		public static Color color;
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}
}
