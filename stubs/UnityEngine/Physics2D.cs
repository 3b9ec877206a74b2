// Stand-in for Unity's 2D physics: bodies that keep a velocity and turn forces into it, box colliders,
// and the two queries the scripts make, computed from the colliders' places and layers. Not Unity's
// code: no simulation runs; the host delivers triggers and collisions (Host.Trigger, Host.Collide).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		public float mass = 1;
		public bool isKinematic;
		public bool fixedAngle;

		// A force acts over one fixed step.
		public void AddForce(Vector2 force)
		{
			if (!isKinematic) velocity = velocity + force * (Time.fixedDeltaTime / mass);
		}

		public void AddRelativeForce(Vector2 relativeForce)
		{
			AddForce(transform.rotation * (Vector3)relativeForce);
		}
	}

	// An axis-aligned box: size scaled by the transform, centred on its position plus offset.
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal void Bounds(out Vector2 min, out Vector2 max)
		{
			Vector3 s = transform.lossyScale;
			Vector2 c = (Vector2)transform.position + offset;
			Vector2 half = new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2);
			min = c - half;
			max = c + half;
		}

		internal bool live { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class BoxCollider2D : Collider2D { }

	public class Collision2D
	{
		public Collider2D collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Vector2 point;
		public float distance;

		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics2D
	{
		public const int IgnoreRaycastLayer = 2;

		static List<Collider2D> Colliders()
		{
			List<Collider2D> all = new List<Collider2D>();
			foreach (GameObject g in Host.objects)
			{
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.components)
				{
					Collider2D col = c as Collider2D;
					if (col != null && col.enabled) all.Add(col);
				}
			}
			return all;
		}

		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
		{
			foreach (Collider2D c in Colliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				Vector2 min, max;
				c.Bounds(out min, out max);
				float dx = point.x - Math.Max(min.x, Math.Min(point.x, max.x));
				float dy = point.y - Math.Max(min.y, Math.Min(point.y, max.y));
				if (dx * dx + dy * dy <= radius * radius) return c;
			}
			return null;
		}

		// The nearest collider along the ray, on any layer but Ignore Raycast; a ray that starts inside
		// a collider hits it at distance 0, as Unity's default.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			RaycastHit2D best = new RaycastHit2D { distance = float.MaxValue };
			float len = Vector2.Distance(direction, Vector2.zero);
			if (len == 0) return new RaycastHit2D();
			Vector2 d = direction / len;
			foreach (Collider2D c in Colliders())
			{
				if (c.gameObject.layer == IgnoreRaycastLayer) continue;
				Vector2 min, max;
				c.Bounds(out min, out max);
				float near = 0, far = distance;
				if (!Slab(origin.x, d.x, min.x, max.x, ref near, ref far)) continue;
				if (!Slab(origin.y, d.y, min.y, max.y, ref near, ref far)) continue;
				if (near < best.distance) best = new RaycastHit2D { collider = c, distance = near, point = origin + d * near };
			}
			return best.collider == null ? new RaycastHit2D() : best;
		}

		static bool Slab(float o, float d, float min, float max, ref float near, ref float far)
		{
			if (Math.Abs(d) < 1e-9f) return o >= min && o <= max;
			float t1 = (min - o) / d, t2 = (max - o) / d;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}
}
