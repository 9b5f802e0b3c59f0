// Stand-in for the Unity engine: vectors, rotations, matrices and the maths helpers that the scripts use.
using System;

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

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y); }
		}

		public void Normalize()
		{
			float length = magnitude;
			this = length > 1e-5f ? new Vector2(x / length, y / length) : new Vector2(0, 0);
		}

		public static Vector2 operator -(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x - b.x, a.y - b.y);
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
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

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		internal static Vector3 up
		{
			get { return new Vector3(0, 1, 0); }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		internal Vector3 normalized
		{
			get { return magnitude > 1e-5f ? this * (1 / magnitude) : zero; }
		}

		internal float this[int axis]
		{
			// Any axis other than 0 or 1 gives z here, where Unity throws for an index outside 0
			// to 2.
			get { return axis == 0 ? x : axis == 1 ? y : z; }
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

		internal static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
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
			get { return new Quaternion(0, 0, 0, 1); }
		}

		// Degrees; as in Unity, about z first, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return About(new Vector3(0, 1, 0), y) * About(new Vector3(1, 0, 0), x) * About(new Vector3(0, 0, 1), z);
		}

		static Quaternion About(Vector3 axis, float degrees)
		{
			double half = degrees * Math.PI / 360;
			Vector3 v = axis * (float)Math.Sin(half);
			return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(half));
		}

		public Vector3 eulerAngles
		{
			get
			{
				float[,] m = Matrix();
				double x = Math.Asin(Math.Clamp(-m[1, 2], -1f, 1f));
				if (Math.Abs(m[1, 2]) > 0.9999f)
					return new Vector3(Degrees(x), Degrees(Math.Atan2(-m[2, 0], m[0, 0])), 0);
				return new Vector3(Degrees(x), Degrees(Math.Atan2(m[0, 2], m[2, 2])), Degrees(Math.Atan2(m[1, 0], m[1, 1])));
			}
			set { this = Euler(value.x, value.y, value.z); }
		}

		static float Degrees(double radians)
		{
			double degrees = radians * 180 / Math.PI % 360;
			return (float)(degrees < 0 ? degrees + 360 : degrees);
		}

		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			Vector3 from = fromDirection.normalized, to = toDirection.normalized;
			float dot = Vector3.Dot(from, to);
			if (dot < -0.99999f)
			{
				Vector3 axis = Vector3.Cross(new Vector3(1, 0, 0), from);
				if (axis.magnitude < 1e-3f)
					axis = Vector3.Cross(new Vector3(0, 1, 0), from);
				axis = axis.normalized;
				return new Quaternion(axis.x, axis.y, axis.z, 0);
			}
			Vector3 cross = Vector3.Cross(from, to);
			Quaternion q = new Quaternion(cross.x, cross.y, cross.z, 1 + dot);
			float length = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
		}

		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			// A zero forward ends in the last branch with t = 2 and gives (0, 0, 0.5, 0), where
			// Unity returns the identity.
			Vector3 z = forward.normalized;
			Vector3 x = Vector3.Cross(upwards, z);
			if (x.magnitude < 1e-5f)
				x = Vector3.Cross(new Vector3(0, 0, 1), z);
			x = x.normalized;
			Vector3 y = Vector3.Cross(z, x);
			// The rotation whose matrix has the columns x, y and z.
			float trace = x.x + y.y + z.z;
			if (trace > 0)
			{
				float s = (float)Math.Sqrt(trace + 1) * 2;
				return new Quaternion((y.z - z.y) / s, (z.x - x.z) / s, (x.y - y.x) / s, s / 4);
			}
			if (x.x > y.y && x.x > z.z)
			{
				float s = (float)Math.Sqrt(1 + x.x - y.y - z.z) * 2;
				return new Quaternion(s / 4, (y.x + x.y) / s, (z.x + x.z) / s, (y.z - z.y) / s);
			}
			if (y.y > z.z)
			{
				float s = (float)Math.Sqrt(1 + y.y - x.x - z.z) * 2;
				return new Quaternion((y.x + x.y) / s, s / 4, (z.y + y.z) / s, (z.x - x.z) / s);
			}
			float t = (float)Math.Sqrt(1 + z.z - x.x - y.y) * 2;
			return new Quaternion((z.x + x.z) / t, (z.y + y.z) / t, t / 4, (x.y - y.x) / t);
		}

		// The rotation matrix, rows by columns.
		internal float[,] Matrix()
		{
			return new float[,]
			{
				{ 1 - 2 * (y * y + z * z), 2 * (x * y - w * z), 2 * (x * z + w * y) },
				{ 2 * (x * y + w * z), 1 - 2 * (x * x + z * z), 2 * (y * z - w * x) },
				{ 2 * (x * z - w * y), 2 * (y * z + w * x), 1 - 2 * (x * x + y * y) },
			};
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			float[,] m = rotation.Matrix();
			return new Vector3(
				m[0, 0] * point.x + m[0, 1] * point.y + m[0, 2] * point.z,
				m[1, 0] * point.x + m[1, 1] * point.y + m[1, 2] * point.z,
				m[2, 0] * point.x + m[2, 1] * point.y + m[2, 2] * point.z);
		}
	}

	public struct Matrix4x4
	{
		float[] m; // rows by columns; none is the zero matrix

		float this[int row, int column]
		{
			get { return m == null ? 0 : m[row * 4 + column]; }
		}

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			float[,] rotation = q.Matrix();
			float[] result = new float[16];
			for (int row = 0; row < 3; row++)
			{
				for (int column = 0; column < 3; column++)
					result[row * 4 + column] = rotation[row, column] * s[column];
				result[row * 4 + 3] = pos[row];
			}
			result[15] = 1;
			return new Matrix4x4 { m = result };
		}

		// Gauss-Jordan elimination; a singular matrix has the zero matrix for its inverse.
		public Matrix4x4 inverse
		{
			get
			{
				double[,] a = new double[4, 8];
				for (int row = 0; row < 4; row++)
				{
					for (int column = 0; column < 4; column++)
						a[row, column] = this[row, column];
					a[row, row + 4] = 1;
				}
				for (int column = 0; column < 4; column++)
				{
					int pivot = column;
					for (int row = column + 1; row < 4; row++)
						if (Math.Abs(a[row, column]) > Math.Abs(a[pivot, column]))
							pivot = row;
					if (Math.Abs(a[pivot, column]) < 1e-12)
						return new Matrix4x4();
					for (int k = 0; k < 8; k++)
						(a[column, k], a[pivot, k]) = (a[pivot, k], a[column, k]);
					double p = a[column, column];
					for (int k = 0; k < 8; k++)
						a[column, k] /= p;
					for (int row = 0; row < 4; row++)
					{
						double f = a[row, column];
						if (row != column)
							for (int k = 0; k < 8; k++)
								a[row, k] -= f * a[column, k];
					}
				}
				float[] result = new float[16];
				for (int i = 0; i < 16; i++)
					result[i] = (float)a[i / 4, i % 4 + 4];
				return new Matrix4x4 { m = result };
			}
		}

		public Vector3 MultiplyVector(Vector3 vector)
		{
			return new Vector3(
				this[0, 0] * vector.x + this[0, 1] * vector.y + this[0, 2] * vector.z,
				this[1, 0] * vector.x + this[1, 1] * vector.y + this[1, 2] * vector.z,
				this[2, 0] * vector.x + this[2, 1] * vector.y + this[2, 2] * vector.z);
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp(t, 0, 1);
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		// The max is excluded.
		public static int Range(int min, int max)
		{
			return max <= min ? min : source.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			// NextDouble stays below 1, so max itself never comes back here, while Unity's float
			// Range includes max.
			return min + (float)source.NextDouble() * (max - min);
		}
	}
}
