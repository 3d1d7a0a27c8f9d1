// A stand-in of Unity's physics, for running the scripts of src/ here: no simulation, a body moves only
// when code moves it. A collider is the box of transform.localScale around transform.position.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum CollisionFlags { None = 0, CollidedBelow = 4 }

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
	}

	/// <summary>Filled by the host and sent as OnCollisionEnter or OnCollisionStay.</summary>
	public class Collision
	{
		public ContactPoint[] contacts;
		public Vector3 relativeVelocity;
		public Collider collider;
		public GameObject gameObject => collider.gameObject;
	}

	/// <summary>Filled by the host and sent as OnControllerColliderHit.</summary>
	public class ControllerColliderHit
	{
		public Vector3 moveDirection;
		public Collider collider;
	}

	public class Collider : Component
	{
		public Rigidbody attachedRigidbody => gameObject.GetComponent<Rigidbody>();

		internal Vector3 min => transform.position - transform.localScale / 2;
		internal Vector3 max => transform.position + transform.localScale / 2;

		internal Vector3 ClosestPoint(Vector3 p) =>
			new Vector3(Math.Clamp(p.x, min.x, max.x), Math.Clamp(p.y, min.y, max.y), Math.Clamp(p.z, min.z, max.z));
	}

	public class CharacterController : Collider
	{
		/// <summary>Moves by motion, but going down stops on top of a box it would sink into.</summary>
		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 to = transform.position + motion, half = transform.localScale / 2;
			float bottom = transform.position.y - half.y;
			var flags = CollisionFlags.None;
			foreach (Collider other in Physics.All().Where(c => motion.y < 0 && c != this)) {
				bool over = to.x + half.x > other.min.x && to.x - half.x < other.max.x
					&& to.z + half.z > other.min.z && to.z - half.z < other.max.z;
				if (over && to.y - half.y < other.max.y && bottom >= other.max.y - 1e-4f) {
					to.y = other.max.y + half.y;
					flags = CollisionFlags.CollidedBelow;
				}
			}
			transform.position = to;
			return flags;
		}

		public bool SimpleMove(Vector3 speed) => Move(new Vector3(speed.x, 0, speed.z) * Time.deltaTime) != CollisionFlags.None;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool freezeRotation;
		public float mass = 1;

		public Vector3 ClosestPointOnBounds(Vector3 position)
		{
			Collider collider = gameObject.GetComponent<Collider>();
			return collider ? collider.ClosestPoint(position) : transform.position;
		}

		/// <summary>Adds velocity along the line from the lowered explosion point, falling off to none at radius.</summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			float distance = Vector3.Distance(transform.position, explosionPosition);
			if (distance > explosionRadius)
				return;
			Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
			velocity = velocity + (transform.position - from).normalized * (explosionForce * (1 - distance / explosionRadius) / mass);
		}
	}

	public class Physics
	{
		internal static List<Collider> All() =>
			Engine.objects.Where(g => g.active).SelectMany(g => g.components.OfType<Collider>()).ToList();

		/// <summary>The nearest box that the ray enters within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			float nearest = maxDistance;
			foreach (Collider collider in All()) {
				float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
				for (int axis = 0; axis < 3; axis++) {
					float o = Axis(ray.origin, axis), d = Axis(ray.direction, axis);
					float lo = Axis(collider.min, axis), hi = Axis(collider.max, axis);
					if (MathF.Abs(d) < 1e-8f) {
						if (o < lo || o > hi)
							exit = float.NegativeInfinity;
						continue;
					}
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter <= exit && enter >= 0 && enter <= nearest) {
					nearest = enter;
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * enter, collider = collider };
				}
			}
			return hitInfo.collider != null;
		}

		static float Axis(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;

		public static Collider[] OverlapSphere(Vector3 position, float radius) =>
			All().Where(c => Vector3.Distance(c.ClosestPoint(position), position) <= radius).ToArray();
	}
}
