// Stand-in of the Unity engine: Transform, Vector3 and Quaternion. Euler angles are applied z, then x,
// then y, and read back as the engine's are: each in [0,360), x from the range -90 to 90.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
	public enum Space { World, Self }

	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		// Keeps the world position and rotation, as the engine's does.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles {
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }

		public void Translate(float x, float y, float z, Space relativeTo) {
			Translate(new Vector3(x, y, z), relativeTo);
		}

		public void Translate(Vector3 translation, Space relativeTo = Space.Self) {
			position = position + (relativeTo == Space.World ? translation : rotation * translation);
		}

		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) {
			if (relativeTo == Space.Self) localRotation = localRotation * Quaternion.Euler(eulers);
			else rotation = Quaternion.Euler(eulers) * rotation;
		}

		// Points the forward axis (z) at the target, with the world's up above it.
		public void LookAt(Transform target) {
			Vector3 d = target.position - position;
			double pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
			double yaw = Math.Atan2(d.x, d.z);
			rotation = Quaternion.Euler(new Vector3((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0));
		}

		/// <summary>
		/// Only direct children are searched, and the whole string is matched as one name, unlike
		/// Unity, where a name containing slashes is followed as a path down through children.
		/// </summary>
		public Transform Find(string n) {
			return children.Find(c => c.gameObject.name == n);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		/// <summary>
		/// Prints up to three decimals with trailing zeros dropped, unlike Unity, which prints a
		/// fixed number of decimals for each component.
		/// </summary>
		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
		}
	}

	// Held in double precision, so that an angle that is set reads back as it was set.
	public struct Quaternion {
		double w, x, y, z;

		Quaternion(double w, double x, double y, double z) { this.w = w; this.x = x; this.y = y; this.z = z; }

		public static Quaternion identity { get { return new Quaternion(1, 0, 0, 0); } }

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z,
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Quaternion r = q * new Quaternion(0, v.x, v.y, v.z) * Inverse(q);
			return new Vector3((float)r.x, (float)r.y, (float)r.z);
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(q.w, -q.x, -q.y, -q.z); }

		static Quaternion Axis(float degrees, double ax, double ay, double az) {
			double half = degrees * Math.PI / 360;
			return new Quaternion(Math.Cos(half), ax * Math.Sin(half), ay * Math.Sin(half), az * Math.Sin(half));
		}

		public static Quaternion Euler(Vector3 e) { return Axis(e.y, 0, 1, 0) * Axis(e.x, 1, 0, 0) * Axis(e.z, 0, 0, 1); }

		public Vector3 eulerAngles {
			get {
				double m12 = 2 * (y * z - w * x);
				double ex = Math.Asin(Math.Clamp(-m12, -1, 1)), ey, ez = 0;
				if (Math.Abs(m12) < 0.9999999) {
					ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
					ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				}
				else ey = Math.Atan2(2 * (w * y - x * z), 1 - 2 * (y * y + z * z));
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(double radians) {
			float d = (float)((radians * 180 / Math.PI % 360 + 360) % 360);
			return d >= 360 ? 0 : d;
		}
	}
}
