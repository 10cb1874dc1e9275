/*
 * Stand-in for the Unity engine (not Unity's code): vectors, quaternions with Unity's conventions
 * (Euler turns about z, then x, then y; forward is +z), colours, Mathf, Random, Time, Input and
 * the raycast, as the scripts use them. System.Numerics does the quaternion work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nu = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public static Vector2 left { get { return new Vector2(-1, 0); } }
		public static Vector2 operator *(Vector2 v, float f) { return new Vector2(v.x * f, v.y * f); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
		/// <summary>
		/// Prints up to two decimals with trailing zeros dropped, as (1, 0.5, 0), where Unity
		/// prints a fixed count of decimals for every part.
		/// </summary>
		public override string ToString() { return FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})"); }
		internal Nu.Vector3 N { get { return new Nu.Vector3(x, y, z); } }
		internal static Vector3 From(Nu.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		Nu.Quaternion N { get { return new Nu.Quaternion(x, y, z, w); } }
		static Quaternion From(Nu.Quaternion q) { return new Quaternion(q.X, q.Y, q.Z, q.W); }
		const float Rad = MathF.PI / 180f;

		// Yaw about y, pitch about x, roll about z: the roll is applied first, then pitch, then yaw.
		public static Quaternion Euler(float x, float y, float z) { return From(Nu.Quaternion.CreateFromYawPitchRoll(y * Rad, x * Rad, z * Rad)); }

		public static Quaternion Inverse(Quaternion q) { return From(Nu.Quaternion.Inverse(q.N)); }

		public static Quaternion operator *(Quaternion a, Quaternion b) { return From(a.N * b.N); }

		public static Vector3 operator *(Quaternion q, Vector3 v) { return Vector3.From(Nu.Vector3.Transform(v.N, q.N)); }

		public static Quaternion LookRotation(Vector3 forward)
		{
			Nu.Vector3 f = Nu.Vector3.Normalize(forward.N);
			Nu.Vector3 r = Nu.Vector3.Cross(Nu.Vector3.UnitY, f);
			r = r.LengthSquared() < 1e-12f ? Nu.Vector3.UnitX : Nu.Vector3.Normalize(r);
			Nu.Vector3 u = Nu.Vector3.Cross(f, r);
			Nu.Matrix4x4 m = new Nu.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
			return From(Nu.Quaternion.Normalize(Nu.Quaternion.CreateFromRotationMatrix(m)));
		}

		// Angles in degrees from 0 to 360, read back in the order that Euler applies them.
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 f = this * Vector3.forward, u = this * Vector3.up, r = this * new Vector3(1, 0, 0);
				float ax = MathF.Asin(Math.Clamp(-f.y, -1f, 1f)) / Rad;
				float ay = MathF.Atan2(f.x, f.z) / Rad;
				float az = MathF.Atan2(r.y, u.y) / Rad;
				return new Vector3(Mathf.Repeat(ax, 360f), Mathf.Repeat(ay, 360f), Mathf.Repeat(az, 360f));
			}
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public static class Mathf
	{
		public static float Pow(float f, float p) { return MathF.Pow(f, p); }
		public static float Clamp01(float t) { return Math.Clamp(t, 0f, 1f); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
		public static float Repeat(float t, float length) { return Math.Clamp(t - MathF.Floor(t / length) * length, 0f, length); }
		// Takes the short way round.
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a, 360f);
			if (delta > 180f) delta -= 360f;
			return a + delta * Clamp01(t);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		/// <summary>
		/// A seed gives System.Random's sequence, so the numbers after InitState differ from those
		/// Unity gives for the same seed.
		/// </summary>
		public static void InitState(int seed) { random = new System.Random(seed); }
		// The maximum is excluded.
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
		// The maximum is included.
		public static float Range(float min, float max) { return min + (max - min) * (float)(random.Next(0, (1 << 24) + 1) / (double)(1 << 24)); }
	}

	public static class Time
	{
		internal static float unscaled;
		public static float timeScale = 1f;
		public static float deltaTime { get { return unscaled * timeScale; } }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static bool mouseDown;
		internal static Vector3 position;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get { return position; } }
		// True for the one frame of a tap.
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		// A collider counts as a unit square about its object's position, seen along +z.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			// The ray's direction is never read, so the cast always runs along +z from the origin,
			// and each collider's real shape and size are ignored; Unity casts along the ray
			// against the collider's own shape.
			Collider best = Engine.Scene().Select(g => g.GetComponent<Collider>())
				.Where(c => c != null && c.enabled)
				.Where(c =>
				{
					Vector3 p = c.transform.position;
					float d = p.z - ray.origin.z;
					return Math.Abs(p.x - ray.origin.x) <= 0.5f && Math.Abs(p.y - ray.origin.y) <= 0.5f && d >= 0 && d <= maxDistance;
				})
				.OrderBy(c => c.transform.position.z).FirstOrDefault();
			if (best == null) return false;
			hit.collider = best;
			return true;
		}
	}
}
