// A stand-in of Unity's math and Transform, for running the scripts of src/ here: real math in Unity's
// conventions (degrees, Euler angles applied Z then X then Y, eulerAngles in 0..360), handed on to
// System.Numerics, whose quaternion and cross product give the same numbers.
using System;
using NVector3 = System.Numerics.Vector3;
using NQuaternion = System.Numerics.Quaternion;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		internal Vector3(NVector3 v) : this(v.X, v.Y, v.Z) { }
		internal NVector3 n => new NVector3(x, y, z);

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public float magnitude => n.Length();
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.n + b.n);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.n - b.n);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.n);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.n * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.n / d);
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).n.LengthSquared() < 1e-10f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => n.GetHashCode();
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";

		public static float Distance(Vector3 a, Vector3 b) => NVector3.Distance(a.n, b.n);
		public static float Dot(Vector3 a, Vector3 b) => NVector3.Dot(a.n, b.n);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		Quaternion(NQuaternion q) : this(q.X, q.Y, q.Z, q.W) { }
		NQuaternion n => new NQuaternion(x, y, z, w);

		const float Rad = MathF.PI / 180;

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion Euler(float x, float y, float z) => new Quaternion(NQuaternion.CreateFromYawPitchRoll(y * Rad, x * Rad, z * Rad));

		/// <summary>
		/// Internal in this stub, so scripts cannot call it, unlike Unity, where
		/// Quaternion.AngleAxis is public.
		/// </summary>
		internal static Quaternion AngleAxis(float angle, Vector3 axis) =>
			new Quaternion(NQuaternion.CreateFromAxisAngle(NVector3.Normalize(axis.n), angle * Rad));

		/// <summary>The angles read back off the rotation matrix of Y times X times Z.</summary>
		public Vector3 eulerAngles {
			get {
				float sinX = Math.Clamp(2 * (w * x - y * z), -1f, 1f);
				float r02 = 2 * (x * z + w * y), r22 = 1 - 2 * (x * x + y * y);
				float ax = MathF.Atan2(sinX, MathF.Sqrt(r02 * r02 + r22 * r22)), ay, az;
				if (MathF.Abs(sinX) < 0.99999f) {
					ay = MathF.Atan2(r02, r22);
					az = MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				} else {
					ay = MathF.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
					az = 0;
				}
				static float Wrap(float radians) => ((radians / Rad) % 360 + 360) % 360;
				return new Vector3(Wrap(ax), Wrap(ay), Wrap(az));
			}
		}

		public static Quaternion LookRotation(Vector3 forward) => LookRotation(forward, Vector3.up);

		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			if (forward.magnitude < 1e-5f)
				return identity;
			NVector3 z = NVector3.Normalize(forward.n);
			NVector3 x = NVector3.Cross(upwards.n, z);
			x = x.LengthSquared() < 1e-10f ? NVector3.Cross(NVector3.UnitX, z) : x;
			x = NVector3.Normalize(x);
			NVector3 y = NVector3.Cross(z, x);
			var rows = new System.Numerics.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1);
			return new Quaternion(NQuaternion.Normalize(NQuaternion.CreateFromRotationMatrix(rows)));
		}

		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			NVector3 from = NVector3.Normalize(fromDirection.n), to = NVector3.Normalize(toDirection.n);
			float dot = Math.Clamp(NVector3.Dot(from, to), -1f, 1f);
			NVector3 axis = NVector3.Cross(from, to);
			if (axis.LengthSquared() < 1e-10f) {
				if (dot > 0)
					return identity;
				axis = NVector3.Cross(from, MathF.Abs(from.X) < 0.9f ? NVector3.UnitX : NVector3.UnitY);
			}
			return new Quaternion(NQuaternion.CreateFromAxisAngle(NVector3.Normalize(axis), MathF.Acos(dot)));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(NQuaternion.Slerp(a.n, b.n, Mathf.Clamp01(t)));

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => new Quaternion(NQuaternion.Lerp(a.n, b.n, Mathf.Clamp01(t)));

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.n * b.n);

		public static Vector3 operator *(Quaternion rotation, Vector3 point) => new Vector3(NVector3.Transform(point.n, rotation.n));
	}

	public static class Mathf
	{
		public const float PI = MathF.PI;

		public static float Cos(float f) => MathF.Cos(f);

		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);

		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);

		/// <summary>Lerp that goes the short way round 360 degrees.</summary>
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			return a + (delta > 180 ? delta - 360 : delta) * Clamp01(t);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	/// <summary>No parents: the local position and rotation are the world ones.</summary>
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Vector3 localPosition { get => position; set => position = value; }
		public Quaternion localRotation { get => rotation; set => rotation = value; }

		public Vector3 eulerAngles {
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}
}
