// Stand-in for the engine (UnityEngine): the value types that the scripts use, written from their
// calls. Not the engine's code.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up
		{
			get { return new Vector3(0f, 1f, 0f); }
		}

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		internal Vector3 normalized
		{
			get
			{
				float length = (float)Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z);
				return length == 0f ? this : this * (1f / length);
			}
		}

		/// <summary>
		/// Host: two decimals at most, as the example prints it.
		/// </summary>
		public override string ToString()
		{
			// Adding 0f turns negative zero into zero so it prints as 0. Unity prints a fixed
			// number of decimals, so "(3, 0, 1.5)" is this stub's form only.
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", this.x + 0f, this.y + 0f, this.z + 0f);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(0f, 0f, 0f, 1f); }
		}

		/// <summary>
		/// Turns by z degrees about z, then x about x, then y about y.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return Quaternion.AngleAxis(y, new Vector3(0f, 1f, 0f)) * Quaternion.AngleAxis(x, new Vector3(1f, 0f, 0f)) * Quaternion.AngleAxis(z, new Vector3(0f, 0f, 1f));
		}

		private static Quaternion AngleAxis(float degrees, Vector3 axis)
		{
			double half = degrees * Math.PI / 360.0;
			Vector3 v = axis * (float)Math.Sin(half);
			return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(half));
		}

		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			Vector3 from = fromDirection.normalized;
			Vector3 to = toDirection.normalized;
			float dot = from.x * to.x + from.y * to.y + from.z * to.z;
			if (dot < -0.999999f)
			{
				// Opposite directions: a half turn about any axis at right angles to them.
				Vector3 axis = Vector3.Cross(from, Math.Abs(from.x) < 0.9f ? new Vector3(1f, 0f, 0f) : new Vector3(0f, 1f, 0f)).normalized;
				return new Quaternion(axis.x, axis.y, axis.z, 0f);
			}
			Vector3 cross = Vector3.Cross(from, to);
			return new Quaternion(cross.x, cross.y, cross.z, 1f + dot).normalized;
		}

		internal static Quaternion Inverse(Quaternion rotation)
		{
			return new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w);
		}

		private Quaternion normalized
		{
			get
			{
				float length = (float)Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z + this.w * this.w);
				return new Quaternion(this.x / length, this.y / length, this.z / length, this.w / length);
			}
		}

		/// <summary>
		/// The angles that Euler turns back into this rotation, each in 0 to 360.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				float m02 = 2f * (this.x * this.z + this.w * this.y);
				float m12 = 2f * (this.y * this.z - this.w * this.x);
				float m22 = 1f - 2f * (this.x * this.x + this.y * this.y);
				float m10 = 2f * (this.x * this.y + this.w * this.z);
				float m11 = 1f - 2f * (this.x * this.x + this.z * this.z);
				double ax = Math.Asin(Math.Max(-1f, Math.Min(1f, -m12)));
				double ay;
				double az;
				if (Math.Abs(m12) < 0.99999f)
				{
					ay = Math.Atan2(m02, m22);
					az = Math.Atan2(m10, m11);
				}
				else
				{
					ay = Math.Atan2(-2f * (this.x * this.z - this.w * this.y), 1f - 2f * (this.y * this.y + this.z * this.z));
					az = 0;
				}
				return new Vector3(Quaternion.Degrees(ax), Quaternion.Degrees(ay), Quaternion.Degrees(az));
			}
		}

		private static float Degrees(double radians)
		{
			double degrees = radians * 180.0 / Math.PI % 360.0;
			if (degrees < 0)
			{
				degrees += 360.0;
			}
			return degrees >= 359.9995 ? 0f : (float)degrees;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			Vector3 q = new Vector3(rotation.x, rotation.y, rotation.z);
			Vector3 t = Vector3.Cross(q, point) * 2f;
			return point + t * rotation.w + Vector3.Cross(q, t);
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Host: whether the point lies inside, edges on the left and top included.
		/// </summary>
		public bool Contains(Vector2 point)
		{
			return point.x >= this.x && point.x < this.x + this.width && point.y >= this.y && point.y < this.y + this.height;
		}

		public override string ToString()
		{
			// Unity's Rect prints labelled fields such as x: and width: with fixed decimals. This
			// stub prints bare values without trailing zeros, which is the form the cannon tests
			// match.
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", this.x, this.y, this.width, this.height);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Rigidbody rigidbody;
		public Collider collider;
		public Vector3 point;
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;

		public ContactPoint(Vector3 point, Vector3 normal)
		{
			this.point = point;
			this.normal = normal;
		}
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum RuntimePlatform
	{
		WindowsPlayer,
		OSXPlayer,
		LinuxPlayer,
		WindowsWebPlayer,
		OSXWebPlayer,
		Android
	}

	public enum WrapMode
	{
		Default,
		Once,
		Loop
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		public static float Sin(float f)
		{
			return (float)Math.Sin(f);
		}

		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}
	}
}
