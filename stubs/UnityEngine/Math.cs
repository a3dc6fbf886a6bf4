// Stand-in for the Unity engine's value types: vectors, colours, rects and the maths the scripts call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }

		public static Vector3 zero => new Vector3(0, 0, 0);

		public float magnitude => MathF.Sqrt(Dot(this, this));

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		// As in the engine, vectors closer than 1e-5 are equal.
		public static bool operator ==(Vector3 a, Vector3 b) => Dot(a - b, a - b) < 1e-10f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		/// <summary>
		/// Equals uses the same 1e-5 tolerance as ==, unlike Unity, whose Equals compares the
		/// components exactly, so two vectors Unity calls unequal by Equals can be equal here.
		/// </summary>
		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => HashCode.Combine(x, y, z);

		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0, 1);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance(current, target);
			return distance <= maxDistanceDelta || distance == 0 ? target : current + (target - current) * (maxDistanceDelta / distance);
		}

		public override string ToString() => "(" + x.ToString("0.###") + ", " + y.ToString("0.###") + ", " + z.ToString("0.###") + ")";
	}

	/// <summary>A rotation held as its Euler angles.</summary>
	public struct Quaternion
	{
		/// <summary>
		/// Angles pass through as given, so a rotation set to -90 reads back as -90, whereas Unity
		/// stores x, y, z and w and reads the angle back as 270.
		/// </summary>
		public Vector3 eulerAngles;
	}

	/// <summary>Holder of GUI.matrix: the rotation last set around a pivot.</summary>
	public struct Matrix4x4
	{
		public float angle;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color black => new Color(0, 0, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public float xMin => x;
		public float yMin => y;
		public float xMax => x + width;
		public float yMax => y + height;

		public bool Contains(Vector2 point) => point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;

		public override string ToString() => "(x " + x.ToString("0") + ", y " + y.ToString("0") + ", w " + width.ToString("0") + ", h " + height.ToString("0") + ")";
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180;
		public const float Rad2Deg = 180 / MathF.PI;

		public static float Sin(float f) => MathF.Sin(f);
		public static float Cos(float f) => MathF.Cos(f);
		public static float Atan2(float y, float x) => MathF.Atan2(y, x);
		public static float Tan(float f) => MathF.Tan(f);
		public static int CeilToInt(float f) => (int)MathF.Ceiling(f);
		public static float Min(float a, float b) => MathF.Min(a, b);
		public static float Max(float a, float b) => MathF.Max(a, b);
		public static float Clamp(float value, float min, float max) => MathF.Min(MathF.Max(value, min), max);

		public static float MoveTowards(float current, float target, float maxDelta) =>
			MathF.Abs(target - current) <= maxDelta ? target : current + MathF.Sign(target - current) * maxDelta;
	}
}
