// Stand-in for the Unity engine's physics, plainly: a collider is an upright box of a size the
// scene gives, centred on its object; a rigidbody falls, moves by its velocity and stops on a solid
// box below it; rays hit boxes; a rigidbody's boxes (its own and its children's) that start to
// overlap another box send OnTriggerEnter or OnCollisionEnter to the scripts on both objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public struct LayerMask
	{
	}

	public class PhysicMaterial : Object
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionZ = 8,
		FreezeRotation = 112
	}

	public class Collider : Behaviour
	{
		/// <summary>For the host: the box's size; a trigger sends OnTriggerEnter and is not stood on.</summary>
		public Vector3 size = new Vector3 (1, 1, 1);
		public bool isTrigger;

		internal Vector3 Min => transform.position - size * 0.5f;
		internal Vector3 Max => transform.position + size * 0.5f;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;

		public Vector3 GetPointVelocity (Vector3 worldPoint)
		{
			return velocity;
		}
	}

	public static class Physics
	{
		const float Skin = 0.001f;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		/// <summary>For the host: the project's gravity.</summary>
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);

		public static bool Raycast (Ray ray, float maxDistance)
		{
			return Raycast (ray, out RaycastHit hit, maxDistance);
		}

		/// <summary>
		/// The nearest box that the ray enters within maxDistance; a box around its origin is not
		/// hit.
		/// </summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (Collider box in Colliders ())
			{
				float distance = Enter (ray, box);
				if (distance > 0 && distance <= maxDistance && distance < hitInfo.distance)
					hitInfo = new RaycastHit { collider = box, distance = distance };
			}
			return hitInfo.collider != null;
		}

		internal static void Reset ()
		{
			touching.Clear ();
			gravity = new Vector3 (0, -9.81f, 0);
		}

		internal static void Step (float deltaTime)
		{
			var bodies = Engine.objects.Where (o => o.activeInHierarchy).Select (o => o.Find<Rigidbody> ()).Where (r => r != null).ToList ();
			List<Collider> boxes = Colliders ();
			foreach (Rigidbody body in bodies)
				Move (body, boxes, deltaTime);
			var now = new HashSet<(Collider, Collider)> ();
			var entered = new List<(Collider, Collider)> ();
			foreach (Rigidbody body in bodies)
			{
				foreach (Collider own in boxes.Where (c => Under (c.transform, body.transform)))
				{
					foreach (Collider other in boxes.Where (c => !Under (c.transform, body.transform) && Overlap (own, c)))
					{
						now.Add ((own, other));
						if (!touching.Contains ((own, other)))
							entered.Add ((own, other));
					}
				}
			}
			touching = now;
			foreach (var (own, other) in entered)
			{
				// An object hidden or destroyed by an earlier message of this step has left the
				// physics.
				if (!own.gameObject.activeInHierarchy || !other.gameObject.activeInHierarchy)
					continue;
				if (own.isTrigger || other.isTrigger)
				{
					Send (own.gameObject, "OnTriggerEnter", other);
					Send (other.gameObject, "OnTriggerEnter", own);
				}
				else
				{
					Send (own.gameObject, "OnCollisionEnter", new Collision { gameObject = other.gameObject });
					Send (other.gameObject, "OnCollisionEnter", new Collision { gameObject = own.gameObject });
				}
			}
		}

		static void Move (Rigidbody body, List<Collider> boxes, float deltaTime)
		{
			Vector3 velocity = body.velocity + gravity * deltaTime;
			if ((body.constraints & RigidbodyConstraints.FreezePositionZ) != 0)
				velocity.z = 0;
			Vector3 from = body.transform.position;
			Vector3 to = from + velocity * deltaTime;
			Collider box = body.gameObject.Find<Collider> ();
			if (box != null && box.enabled && velocity.y <= 0)
			{
				float half = box.size.y * 0.5f;
				foreach (Collider ground in boxes.Where (c => !c.isTrigger && !Under (c.transform, body.transform)))
				{
					float top = ground.Max.y;
					bool above = Math.Abs (to.x - ground.transform.position.x) < (box.size.x + ground.size.x) * 0.5f
						&& Math.Abs (to.z - ground.transform.position.z) < (box.size.z + ground.size.z) * 0.5f;
					if (above && top <= from.y - half + Skin && top > to.y - half)
					{
						to.y = top + half;
						velocity.y = 0;
					}
				}
			}
			body.transform.position = to;
			body.velocity = velocity;
		}

		static void Send (GameObject target, string message, object argument)
		{
			foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour> ().ToArray ())
				behaviour.Send (message, argument);
		}

		static List<Collider> Colliders ()
		{
			return Engine.objects.Where (o => o.activeInHierarchy).Select (o => o.Find<Collider> ()).Where (c => c != null && c.enabled).ToList ();
		}

		static bool Under (Transform transform, Transform root)
		{
			return transform == root || (transform.parent != null && Under (transform.parent, root));
		}

		static bool Overlap (Collider a, Collider b)
		{
			Vector3 aMin = a.Min, aMax = a.Max, bMin = b.Min, bMax = b.Max;
			return aMin.x < bMax.x - Skin && bMin.x < aMax.x - Skin
				&& aMin.y < bMax.y - Skin && bMin.y < aMax.y - Skin
				&& aMin.z < bMax.z - Skin && bMin.z < aMax.z - Skin;
		}

		/// <summary>
		/// How far along the ray it enters the box, or 0 when it misses or starts inside.
		/// </summary>
		static float Enter (Ray ray, Collider box)
		{
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			Vector3 boxMin = box.Min, boxMax = box.Max;
			float[] min = { boxMin.x, boxMin.y, boxMin.z };
			float[] max = { boxMax.x, boxMax.y, boxMax.z };
			float near = 0, far = float.MaxValue;
			for (int axis = 0; axis < 3; axis++)
			{
				if (Math.Abs (direction[axis]) < 1e-6f)
				{
					if (origin[axis] < min[axis] || origin[axis] > max[axis])
						return 0;
					continue;
				}
				float t1 = (min[axis] - origin[axis]) / direction[axis];
				float t2 = (max[axis] - origin[axis]) / direction[axis];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
				if (near > far)
					return 0;
			}
			return near;
		}
	}
}
