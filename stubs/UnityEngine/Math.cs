// Stand-in for the Unity engine's math types (UnityEngine is not rebuilt here): only what
// src/ and the other stand-ins call, written plainly.
using System.Globalization;
using static System.MathF;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		/// <summary>
		/// Any index other than 0 or 1 gives z in this stub, and there is no setter; Unity throws
		/// IndexOutOfRangeException outside 0..2.
		/// </summary>
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
		public float magnitude { get { return Sqrt(x * x + y * y + z * z); } }
		/// <summary>
		/// A zero vector gives NaN components in this stub, since magnitude is 0; Unity returns
		/// Vector3.zero when a vector is too small to normalize.
		/// </summary>
		public Vector3 normalized { get { return this / magnitude; } }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	// A rotation; Euler angles turn about z, then x, then y, as in Unity.
	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion Euler(float x, float y, float z) {
			float cx = Cos(x * PI / 360), sx = Sin(x * PI / 360);
			float cy = Cos(y * PI / 360), sy = Sin(y * PI / 360);
			float cz = Cos(z * PI / 360), sz = Sin(z * PI / 360);
			return new Quaternion(cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz, cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
		}
		public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		// Read back in 0..360.
		public Vector3 eulerAngles {
			get {
				float ex = Asin(Mathf.Clamp(-2 * (y * z - w * x), -1, 1));
				float ey = Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				float ez = Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}
		static float Degrees(float radians) { return (radians * 180 / PI % 360 + 360) % 360; }

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height); }
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit {
		public Vector3 point;
		public float distance;
		public Transform transform;
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
	}

	public static class Random {
		static System.Random random = new System.Random();
		/// <summary>
		/// NextDouble stays below 1, so max is never returned; Unity's float Range includes max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}
}
