// Stand-in for UnityEngine's Vector3, Quaternion, Mathf, Random and Color, worked out with System.Numerics.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 back
		{
			get { return new Vector3(0, 0, -1); }
		}

		public float magnitude
		{
			get { return MathF.Sqrt(Dot(this, this)); }
		}

		public Vector3 normalized
		{
			get { return magnitude > 1e-5f ? this / magnitude : new Vector3(); }
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}

		internal static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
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

		public static Vector3 operator /(Vector3 a, float d)
		{
			return new Vector3(a.x / d, a.y / d, a.z / d);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		Quaternion(N.Quaternion q)
		{
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		N.Quaternion Numerics
		{
			get { return new N.Quaternion(x, y, z, w); }
		}

		public static Quaternion identity
		{
			get { return new Quaternion(N.Quaternion.Identity); }
		}

		// Unity's order: about z, then x, then y, in degrees.
		public static Quaternion Euler(float x, float y, float z)
		{
			const float radians = MathF.PI / 180;
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
		}

		// Turns the z axis to forward, keeping the y axis as near world up as it can.
		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = forward.normalized;
			Vector3 r = Vector3.Cross(new Vector3(0, 1, 0), f).normalized;
			// A zero forward gives identity here with no log line, whereas Unity also logs that
			// the look rotation viewing vector is zero.
			if (f.magnitude == 0)
			{
				return identity;
			}
			if (r.magnitude == 0)
			{
				r = new Vector3(1, 0, 0);
			}
			Vector3 u = Vector3.Cross(f, r);
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.x, r.y, r.z, 0, u.x, u.y, u.z, 0, f.x, f.y, f.z, 0, 0, 0, 0, 1)));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion(N.Quaternion.Slerp(a.Numerics, b.Numerics, Math.Clamp(t, 0, 1)));
		}

		internal static Quaternion Inverse(Quaternion rotation)
		{
			return new Quaternion(N.Quaternion.Inverse(rotation.Numerics));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			// The product is normalized here, whereas Unity's operator returns the plain product.
			return new Quaternion(N.Quaternion.Normalize(a.Numerics * b.Numerics));
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			N.Vector3 turned = N.Vector3.Transform(new N.Vector3(point.x, point.y, point.z), rotation.Numerics);
			return new Vector3(turned.X, turned.Y, turned.Z);
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 point = new Vector3(Next(), Next(), Next());
					if (point.magnitude <= 1)
					{
						return point;
					}
				}
			}
		}

		static float Next()
		{
			return (float)source.NextDouble() * 2 - 1;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color green
		{
			get { return new Color { g = 1, a = 1 }; }
		}
	}
}
