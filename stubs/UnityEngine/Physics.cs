// Stand-in for Unity's engine (UnityEngine): colliders, rigidbodies and the physics queries the scripts make.
// Shapes are spheres and axis-aligned boxes centred on their transform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public abstract class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		/// <summary>Distance along the ray to this shape grown by radius; none from inside.</summary>
		internal abstract bool Cast(Ray ray, float radius, out float distance);
		/// <summary>Distance from the point to the shape, 0 inside.</summary>
		internal abstract float Distance(Vector3 point);
	}

	public class SphereCollider : Collider
	{
		/// <summary>
		/// The radius is used as is; Unity multiplies it by the largest component of the
		/// transform's scale.
		/// </summary>
		public float radius = 0.5f;

		internal override bool Cast(Ray ray, float grow, out float distance)
		{
			float r = radius + grow;
			Vector3 oc = ray.origin - transform.position;
			float b = Vector3.Dot(oc, ray.direction), c = Vector3.Dot(oc, oc) - r * r, disc = b * b - c;
			distance = -b - (float)Math.Sqrt(Math.Max(disc, 0));
			return c > 0 && disc >= 0 && distance >= 0;
		}

		internal override float Distance(Vector3 point) { return Math.Max(0, Vector3.Distance(point, transform.position) - radius); }
	}

	public class BoxCollider : Collider
	{
		/// <summary>
		/// The size ignores the transform's scale, while Unity scales a box collider with its
		/// transform.
		/// </summary>
		public Vector3 size = Vector3.one;

		internal Vector3 min { get { return transform.position - size / 2; } }
		internal Vector3 max { get { return transform.position + size / 2; } }

		internal override bool Cast(Ray ray, float grow, out float distance)
		{
			Vector3 lo = min - Vector3.one * grow, hi = max + Vector3.one * grow;
			float near = 0, far = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] l = { lo.x, lo.y, lo.z }, h = { hi.x, hi.y, hi.z };
			bool inside = true;
			for (int i = 0; i < 3; i++)
			{
				if (o[i] < l[i] || o[i] > h[i]) inside = false;
				if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < l[i] || o[i] > h[i]) near = float.PositiveInfinity; continue; }
				float t1 = (l[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			return !inside && near <= far;
		}

		internal override float Distance(Vector3 point)
		{
			Vector3 lo = min, hi = max;
			Vector3 closest = new Vector3(Mathf.Clamp(point.x, lo.x, hi.x), Mathf.Clamp(point.y, lo.y, hi.y), Mathf.Clamp(point.z, lo.z, hi.z));
			return Vector3.Distance(point, closest);
		}
	}

	/// <summary>Moves by velocity, with gravity; a body falling into a solid box stops on its top face. Turning is not simulated.</summary>
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public Vector3 velocity;

		/// <summary>The force acts over one physics step of 0.02 s, on a body of mass 1.</summary>
		public void AddForce(Vector3 force) { velocity += force * 0.02f; }
		public void AddTorque(Vector3 torque) { }
	}

	public static class Physics
	{
		static HashSet<KeyValuePair<Collider, Collider>> contacts = new HashSet<KeyValuePair<Collider, Collider>>();

		static List<Collider> Colliders(int layerMask)
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy && (layerMask & (1 << go.layer)) != 0)
					foreach (Component c in go.components)
						if (c is Collider && ((Collider)c).enabled) list.Add((Collider)c);
			return list;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance, d;
			foreach (Collider c in Colliders(layerMask))
				if (c.Cast(ray, 0, out d) && d <= best)
				{
					best = d;
					hitInfo = new RaycastHit { collider = c, point = ray.GetPoint(d) };
				}
			return hitInfo.collider != null;
		}

		public static RaycastHit[] SphereCastAll(Ray ray, float radius, float maxDistance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			float d;
			foreach (Collider c in Colliders(layerMask))
				if (c.Cast(ray, radius, out d) && d <= maxDistance)
					hits.Add(new RaycastHit { collider = c, point = ray.GetPoint(d) });
			return hits.ToArray();
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Colliders(-1).FindAll(c => c.Distance(position) <= radius).ToArray();
		}

		static bool Overlap(Collider a, Collider b)
		{
			if (a is SphereCollider) return b.Distance(a.transform.position) <= ((SphereCollider)a).radius;
			if (b is SphereCollider) return a.Distance(b.transform.position) <= ((SphereCollider)b).radius;
			BoxCollider x = (BoxCollider)a, y = (BoxCollider)b;
			return x.min.x <= y.max.x && y.min.x <= x.max.x && x.min.y <= y.max.y && y.min.y <= x.max.y && x.min.z <= y.max.z && y.min.z <= x.max.z;
		}

		/// <summary>Host side: moves the bodies, then sends OnTriggerEnter to both sides of each trigger contact that begins.</summary>
		internal static void Step(float dt)
		{
			List<Collider> all = Colliders(-1);
			foreach (GameObject go in Engine.objects.ToArray())
			{
				Rigidbody body = go.activeInHierarchy ? go.GetComponent<Rigidbody>() : null;
				if (!body) continue;
				if (body.useGravity) body.velocity += Vector3.down * 9.81f * dt;
				Vector3 p = go.transform.position + body.velocity * dt;
				SphereCollider own = go.GetComponent<SphereCollider>();
				float r = own ? own.radius : 0;
				foreach (Collider c in all)
				{
					BoxCollider box = c as BoxCollider;
					if (box == null || box.isTrigger || box.gameObject == go) continue;
					Vector3 lo = box.min, hi = box.max;
					if (p.x >= lo.x && p.x <= hi.x && p.z >= lo.z && p.z <= hi.z && p.y - r < hi.y && p.y > lo.y)
					{
						p.y = hi.y + r;
						body.velocity = Vector3.zero;
					}
				}
				go.transform.position = p;
			}

			// a behaviour hears of contacts only once it has started
			all.RemoveAll(c => c.gameObject.components.Exists(m => m is MonoBehaviour && !((MonoBehaviour)m).started));
			HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
			List<KeyValuePair<Collider, Collider>> begun = new List<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !Overlap(a, b)) continue;
					KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider>(a, b);
					now.Add(pair);
					if (!contacts.Contains(pair)) begun.Add(pair);
				}
			contacts = now;
			foreach (KeyValuePair<Collider, Collider> pair in begun)
			{
				pair.Key.gameObject.SendMessage("OnTriggerEnter", pair.Value);
				pair.Value.gameObject.SendMessage("OnTriggerEnter", pair.Key);
			}
		}
	}
}
