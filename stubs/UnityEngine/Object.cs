// A plain stand-in for Unity's engine: objects, components and behaviours.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj, float t = 0)
		{
			// Casts to GameObject, so destroying a component throws here, while Unity removes just
			// that component.
			var o = (GameObject)obj;
			if (Time.time + t < o.dieAt)
				o.dieAt = Time.time + t;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var o = (GameObject)original;
			var c = new GameObject(o.name + "(Clone)") { tag = o.tag, layer = o.layer };
			c.transform.position = position;
			c.transform.rotation = rotation;
			// Copies components shallowly and leaves out children, whereas Unity's Instantiate
			// clones the whole hierarchy.
			foreach (var k in o.components)
				c.Add((Component)k.MemberwiseClone());
			return c;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();
		internal float dieAt = float.PositiveInfinity;

		public GameObject(string name, bool prefab = false)
		{
			this.name = name;
			if (!prefab)
				Engine.pending.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Collider2D collider2D => GetComponent<Collider2D>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal void Send(string message, Collision2D col = null)
		{
			var m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { col });
		}
	}

	public class Transform
	{
		Vector3 local;
		Transform above;
		public Quaternion rotation;
		/// <summary>
		/// Always points along y whatever the rotation; Unity's up follows the rotation.
		/// </summary>
		public Vector3 up => new Vector3(0, 1, 0);

		public Vector3 position
		{
			get => above == null ? local : above.position + local;
			set => local = above == null ? value : value - above.position;
		}

		public Transform parent
		{
			get => above;
			set { var p = position; above = value; position = p; }
		}

		public void Translate(Vector3 v) => position += v;
	}

	public class Animator : Component
	{
		public Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
	}

	public class AudioSource : Component
	{
	}
}
