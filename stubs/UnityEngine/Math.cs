// A plain stand-in for the Unity engine: vectors, rotations and rects, on System.Numerics' math.
using System;
using N = System.Numerics;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public void Set(float newX, float newY) {
			x = newX;
			y = newY;
		}

		/// <summary>
		/// The unsigned angle in degrees between the two directions; 0 where either is zero, as in Unity.
		/// </summary>
		public static float Angle(Vector2 from, Vector2 to) {
			float length = MathF.Sqrt((from.x * from.x + from.y * from.y) * (to.x * to.x + to.y * to.y));
			if (length < 1e-15f)
				return 0;
			return MathF.Acos(Math.Clamp((from.x * to.x + from.y * to.y) / length, -1, 1)) * 180 / MathF.PI;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3(float x, float y) : this(x, y, 0) {
		}

		internal N.Vector3 n { get { return new N.Vector3(x, y, z); } }

		internal static Vector3 From(N.Vector3 v) {
			return new Vector3(v.X, v.Y, v.Z);
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return From(a.n + b.n); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return From(a.n - b.n); }
		public static Vector3 operator -(Vector3 a) { return From(-a.n); }
		public static Vector3 operator *(Vector3 a, float d) { return From(a.n * d); }

		public static float Distance(Vector3 a, Vector3 b) {
			return N.Vector3.Distance(a.n, b.n);
		}
	}

	public struct Quaternion {
		internal N.Quaternion q;

		Quaternion(N.Quaternion q) {
			this.q = q;
		}

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		/// <summary>
		/// Turns about z, then x, then y, by the angles in degrees.
		/// </summary>
		public static Quaternion Euler(Vector3 euler) {
			Vector3 r = euler * (MathF.PI / 180);
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(r.y, r.x, r.z));
		}

		/// <summary>
		/// Local z along forward, local y as near world up as it can be.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward) {
			// A zero forward gives NaN components here through Normalize, whereas Unity returns
			// the identity rotation.
			N.Vector3 z = N.Vector3.Normalize(forward.n);
			N.Vector3 x = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, z));
			N.Vector3 y = N.Vector3.Cross(z, x);
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(
				x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1)));
		}

		internal static Quaternion AxisAngle(Vector3 axis, float radians) {
			return new Quaternion(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.n), radians));
		}

		internal Quaternion inverse { get { return new Quaternion(N.Quaternion.Inverse(q)); } }

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
			return new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(a.q * b.q);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point) {
			return Vector3.From(N.Vector3.Transform(point.n, rotation.q));
		}
	}

	/// <summary>
	/// Holds no entries, unlike Unity's Matrix4x4 with its sixteen floats, so GUI.matrix can be
	/// assigned but carries nothing.
	/// </summary>
	public struct Matrix4x4 {
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}
}
