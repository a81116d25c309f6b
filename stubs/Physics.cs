// Stand-in for Unity's physics (Rigidbody, BoxCollider, Physics, Ray, RaycastHit, Collision): plain axis-aligned boxes,
// gravity and velocity, a force applied at the next step to a body of mass 1, resting contacts, and OnCollisionEnter.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		internal Vector3 force;
		public void AddForce(Vector3 force) { this.force = this.force + force; }
	}

	public abstract class Collider : Component
	{
		internal abstract Vector3 Min { get; }
		internal abstract Vector3 Max { get; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
		internal override Vector3 Min { get { return transform.position + center - size / 2; } }
		internal override Vector3 Max { get { return transform.position + center + size / 2; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		public float distance;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		static List<Collider> Colliders()
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in Colliders())
			{
				// Slab test against the box.
				float near = 0, far = float.MaxValue;
				Vector3 min = c.Min, max = c.Max;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					if (Math.Abs(direction[i]) < 1e-9f)
					{
						if (origin[i] < min[i] || origin[i] > max[i]) near = float.MaxValue;
						continue;
					}
					float a = (min[i] - origin[i]) / direction[i], b = (max[i] - origin[i]) / direction[i];
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				// A ray that starts inside a box hits it at distance 0 here, unlike Unity, whose
				// Raycast does not detect a collider that contains the ray's origin.
				if (near <= far && near < hitInfo.distance)
					hitInfo = new RaycastHit { point = origin + direction * near, collider = c, distance = near };
			}
			return hitInfo.collider != null;
		}

		// One fixed step: forces and gravity change velocities, bodies move in small substeps and are pushed out of what
		// they overlap. A collider with no Rigidbody stops a body; a body struck by a moving one takes its velocity.
		internal static void Step(float dt)
		{
			List<Rigidbody> bodies = Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody>()).ToList();
			foreach (Rigidbody b in bodies)
			{
				// Gravity acts on every Rigidbody here; Unity leaves out bodies with useGravity
				// off or isKinematic on, and this stub has neither setting.
				b.velocity = b.velocity + (b.force + gravity) * dt;
				b.force = Vector3.zero;
			}
			List<Collider> colliders = Colliders();
			float fastest = bodies.Select(b => b.velocity.magnitude * dt).DefaultIfEmpty(0).Max();
			int steps = Math.Min(200, Math.Max(1, (int)Math.Ceiling(fastest / 0.25f)));
			HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
			for (int s = 0; s < steps; s++)
				foreach (Rigidbody b in bodies)
				{
					b.transform.position = b.transform.position + b.velocity * (dt / steps);
					Collider own = b.GetComponent<Collider>();
					if (own == null) continue;
					foreach (Collider other in colliders)
						if (other.gameObject != b.gameObject && Separate(b, own, other))
							touching.Add(own.GetHashCode() < other.GetHashCode() ? (own, other) : (other, own));
				}
			foreach ((Collider a, Collider c) in touching.Where(p => !contacts.Contains(p)).ToList())
			{
				foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Call(m, "OnCollisionEnter", new Collision { gameObject = c.gameObject });
				foreach (MonoBehaviour m in c.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Call(m, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
			}
			contacts.Clear();
			contacts.UnionWith(touching);
		}

		// Pushes the body out of other along the axis of least overlap; true when they overlapped.
		static bool Separate(Rigidbody body, Collider own, Collider other)
		{
			Vector3 amin = own.Min, amax = own.Max, bmin = other.Min, bmax = other.Max;
			int axis = -1;
			float depth = float.MaxValue, sign = 0;
			for (int i = 0; i < 3; i++)
			{
				float overlap = Math.Min(amax[i], bmax[i]) - Math.Max(amin[i], bmin[i]);
				if (overlap <= 0) return false;
				if (overlap < depth)
				{
					depth = overlap;
					axis = i;
					sign = amin[i] + amax[i] < bmin[i] + bmax[i] ? -1 : 1;
				}
			}
			Rigidbody struck = other.GetComponent<Rigidbody>();
			Vector3 push = Vector3.zero;
			push[axis] = sign * depth;
			if (struck == null)
			{
				body.transform.position = body.transform.position + push;
				Vector3 v = body.velocity;
				if (v[axis] * sign < 0) v[axis] = 0;
				body.velocity = v;
				return true;
			}
			body.transform.position = body.transform.position + push / 2;
			struck.transform.position = struck.transform.position - push / 2;
			if ((body.velocity[axis] - struck.velocity[axis]) * sign < 0)
			{
				Vector3 striker = body.velocity;
				body.velocity = struck.velocity;
				struck.velocity = striker;
			}
			return true;
		}
	}
}
