// A plain stand-in for the Unity engine's math types, not the engine: the members that the game's
// scripts use, in the engine's conventions (degrees; Euler angles turn about Z, then X, then Y).
// Rotations are handed on to System.Numerics.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }

		public Vector3 normalized { get { return this * (1 / MathF.Sqrt(Dot(this, this))); } }

		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Rect
	{
		public float x;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", r, g, b, a);
		}
	}

	public struct Quaternion
	{
		const float Radian = MathF.PI / 180;
		N.Quaternion q;

		Quaternion(N.Quaternion q) { this.q = q; }

		internal static readonly Quaternion identity = new Quaternion(N.Quaternion.Identity);

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Radian, x * Radian, z * Radian));
		}

		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		/// <summary>Each angle from 0 to 360, read back from where the rotation sends the axes.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 r = this * new Vector3(1, 0, 0), u = this * new Vector3(0, 1, 0);
				return Angles(this * Vector3.forward, Degrees(MathF.Atan2(r.y, u.y)));
			}
		}

		static float Degrees(float radians)
		{
			float degrees = radians / Radian % 360;
			if (degrees < 0) degrees += 360;
			return degrees == 0 ? 0 : degrees;
		}

		/// <summary>The pitch and yaw that turn the forward axis to the unit vector f, with the given roll.</summary>
		static Vector3 Angles(Vector3 f, float roll)
		{
			return new Vector3(Degrees(MathF.Asin(Math.Clamp(-f.y, -1, 1))), Degrees(MathF.Atan2(f.x, f.z)), roll);
		}

		/// <summary>Faces the direction with the world's up kept up.</summary>
		public static Quaternion LookRotation(Vector3 forward) { return Euler(Angles(forward.normalized, 0)); }

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion(N.Quaternion.Lerp(a.q, b.q, Mathf.Clamp01(t)));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion(N.Quaternion.Slerp(a.q, b.q, Mathf.Clamp01(t)));
		}

		public static Quaternion Inverse(Quaternion rotation) { return new Quaternion(N.Quaternion.Inverse(rotation.q)); }

		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.q * b.q); }

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			N.Vector3 v = N.Vector3.Transform(new N.Vector3(point.x, point.y, point.z), rotation.q);
			return new Vector3(v.X, v.Y, v.Z);
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		/// <summary>Like Lerp, but the shorter way round the circle.</summary>
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180) delta -= 360;
			return a + delta * Clamp01(t);
		}

		internal static float Clamp01(float t) { return Math.Clamp(t, 0, 1); }
	}
}
