// Stand-in for the Unity engine's value types: vectors, rotations and colours, with the members
// and conversions that the game's scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2 (0, 0);
		public float magnitude => MathF.Sqrt (x * x + y * y);
		public Vector2 normalized => magnitude > 0 ? new Vector2 (x / magnitude, y / magnitude) : zero;
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 down => new Vector3 (0, -1, 0);
		public static Vector3 left => new Vector3 (-1, 0, 0);
		public static Vector3 back => new Vector3 (0, 0, -1);
		public float magnitude => MathF.Sqrt (x * x + y * y + z * z);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01 (t);
			return a + (b - a) * t;
		}

		/// <summary>
		/// Prints each axis with at most two decimals and no trailing zeros, so (0, 1, 30) gives
		/// "(0, 1, 30)"; Unity's own Vector3.ToString keeps a fixed number of decimals.
		/// </summary>
		public override string ToString ()
		{
			return "(" + x.ToString ("0.##") + ", " + y.ToString ("0.##") + ", " + z.ToString ("0.##") + ")";
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion (0, 0, 0, 1);
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color (float r, float g, float b) : this (r, g, b, 1)
		{
		}

		public static Color Lerp (Color a, Color b, float t)
		{
			t = Mathf.Clamp01 (t);
			return new Color (a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public static implicit operator Color32 (Color c)
		{
			return new Color32 (Byte (c.r), Byte (c.g), Byte (c.b), Byte (c.a));
		}

		static byte Byte (float channel)
		{
			return (byte)MathF.Round (Mathf.Clamp01 (channel) * 255);
		}
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32 (byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c)
		{
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public static class Mathf
	{
		/// <summary>
		/// Internal here, so the game's scripts can't call it; Unity's Mathf.Clamp01 is public.
		/// </summary>
		internal static float Clamp01 (float value)
		{
			return value < 0 ? 0 : value > 1 ? 1 : value;
		}

		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Clamp01 (t);
		}
	}
}
