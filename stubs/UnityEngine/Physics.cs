// A plain stand-in for Unity's engine: 2D bodies, boxes and their contacts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode2D { Impulse }

	public class Rigidbody2D : Component
	{
		public bool fixedAngle;
		public Vector2 velocity;

		public void AddForce(Vector2 force, ForceMode2D mode)
		{
			velocity.x += force.x;
			velocity.y += force.y;
		}
	}

	public class Collider2D : Component
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	static class Physics2D
	{
		internal static HashSet<(GameObject, GameObject)> contacts = new HashSet<(GameObject, GameObject)>();

		internal static void Step(List<GameObject> objects, float dt)
		{
			var boxes = objects.FindAll(o => o.GetComponent<Collider2D>() != null);
			foreach (var o in objects)
			{
				var rb = o.GetComponent<Rigidbody2D>();
				if (rb == null)
					continue;
				rb.velocity.y -= 9.81f * dt;
				o.transform.position += rb.velocity * dt;
				if (!boxes.Contains(o))
					continue;
				// Bodies are pushed out only from boxes with no Rigidbody2D, so two bodies pass
				// through each other, unlike in Unity.
				foreach (var w in boxes.Where(w => w.GetComponent<Rigidbody2D>() == null))
				{
					var d = Overlap(o, w);
					if (d.x <= 0 || d.y <= 0)
						continue;
					var p = o.transform.position;
					var q = w.transform.position;
					if (d.x < d.y) { p.x += p.x < q.x ? -d.x : d.x; rb.velocity.x = 0; }
					else { p.y += p.y < q.y ? -d.y : d.y; rb.velocity.y = 0; }
					o.transform.position = p;
				}
			}
			var now = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					var d = Overlap(boxes[i], boxes[j]);
					// Pairs with no Rigidbody2D at all also get contact messages here; Unity sends
					// them only if a body is involved.
					if (d.x >= -0.001f && d.y >= -0.001f)
						now.Add((boxes[i], boxes[j]));
				}
			var old = contacts;
			contacts = now;
			foreach (var c in now.Where(c => !old.Contains(c)).ToList())
				Tell(c, "OnCollisionEnter2D");
			foreach (var c in old.Where(c => !now.Contains(c)).ToList())
				Tell(c, "OnCollisionExit2D");
		}

		static Vector2 Overlap(GameObject a, GameObject b)
		{
			Vector2 sa = a.GetComponent<Collider2D>().size, sb = b.GetComponent<Collider2D>().size;
			Vector3 pa = a.transform.position, pb = b.transform.position;
			return new Vector2((sa.x + sb.x) / 2 - Math.Abs(pa.x - pb.x), (sa.y + sb.y) / 2 - Math.Abs(pa.y - pb.y));
		}

		static void Tell((GameObject a, GameObject b) c, string message)
		{
			foreach (var m in c.a.components.OfType<MonoBehaviour>().ToList())
				m.Send(message, new Collision2D { gameObject = c.b });
			foreach (var m in c.b.components.OfType<MonoBehaviour>().ToList())
				m.Send(message, new Collision2D { gameObject = c.a });
		}
	}
}
