// Stand-in for the Unity engine: vectors, rotations and the maths helpers. Unity's axes: y up, z
// forward, rotations applied z, then x, then y. System.Numerics does the rotation maths.
using N = System.Numerics;

namespace UnityEngine
{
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

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		/// <summary>Makes the length 1; a vector too short to have a direction becomes zero.</summary>
		public void Normalize()
		{
			float m = Mathf.Sqrt(sqrMagnitude);
			this = m > 1E-05f ? this * (1 / m) : zero;
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return Mathf.Sqrt((a - b).sqrMagnitude);
		}

		/// <summary>Steps from current toward target by at most maxDistanceDelta, without passing it.</summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float d = Distance(current, target);
			if (d <= maxDistanceDelta || d == 0)
			{
				return target;
			}
			return current + (target - current) * (maxDistanceDelta / d);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion
	{
		N.Quaternion q;

		Quaternion(N.Quaternion q)
		{
			this.q = q;
		}

		internal static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		public static Quaternion Euler(Vector3 euler)
		{
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(euler.y * Mathf.Deg2Rad, euler.x * Mathf.Deg2Rad, euler.z * Mathf.Deg2Rad));
		}

		/// <summary>The rotation that turns z forward toward the given direction, keeping y up.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.sqrMagnitude == 0)
			{
				return identity;
			}
			float yaw = (float)System.Math.Atan2(forward.x, forward.z);
			float pitch = -(float)System.Math.Atan2(forward.y, Mathf.Sqrt(forward.x * forward.x + forward.z * forward.z));
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(yaw, pitch, 0));
		}

		internal static Quaternion Inverse(Quaternion r)
		{
			return new Quaternion(N.Quaternion.Inverse(r.q));
		}

		/// <summary>Angles in degrees from 0 to 360, as Unity reports them.</summary>
		internal Vector3 eulerAngles
		{
			get
			{
				float x = (float)System.Math.Asin(System.Math.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1f, 1f));
				float y = (float)System.Math.Atan2(2 * (q.W * q.Y + q.X * q.Z), 1 - 2 * (q.X * q.X + q.Y * q.Y));
				float z = (float)System.Math.Atan2(2 * (q.W * q.Z + q.X * q.Y), 1 - 2 * (q.X * q.X + q.Z * q.Z));
				return new Vector3(degrees(x), degrees(y), degrees(z));
			}
		}

		static float degrees(float radians)
		{
			float d = radians / Mathf.Deg2Rad % 360;
			return d < 0 ? d + 360 : d;
		}

		/// <summary>b first, then a.</summary>
		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.q * b.q);
		}

		public static Vector3 operator *(Quaternion r, Vector3 v)
		{
			N.Vector3 t = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), r.q);
			return new Vector3(t.X, t.Y, t.Z);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(System.Math.PI / 180);

		public static float Sin(float f) { return (float)System.Math.Sin(f); }

		public static float Cos(float f) { return (float)System.Math.Cos(f); }

		public static float Sqrt(float f) { return (float)System.Math.Sqrt(f); }

		/// <summary>Lerps from a toward b by t (0 to 1) the short way round the circle.</summary>
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = (b - a) % 360;
			if (delta < 0)
			{
				delta += 360;
			}
			if (delta > 180)
			{
				delta -= 360;
			}
			return a + delta * System.Math.Clamp(t, 0f, 1f);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed)
		{
			random = new System.Random(seed);
		}

		/// <summary>From min up to max, max left out.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do
				{
					v = new Vector3((float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1);
				}
				while (v.sqrMagnitude > 1);
				return v;
			}
		}
	}
}
