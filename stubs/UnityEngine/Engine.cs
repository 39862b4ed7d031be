// A plain stand-in for Unity's engine: the frame loop, time, input, scenes and the log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> pending = new List<GameObject>();

		public static void Step(float dt)
		{
			Time.deltaTime = dt;
			var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				b.Send("Start");
			}
			foreach (var b in behaviours)
				b.Send("Update");
			Physics2D.Step(objects, dt);
			Time.time += dt;
			foreach (var o in objects.FindAll(o => o.dieAt <= Time.time + 0.0001f))
			{
				objects.Remove(o);
				Physics2D.contacts.RemoveWhere(c => c.Item1 == o || c.Item2 == o);
			}
			Input.last = new HashSet<string>(Input.held);
			var next = Application.next;
			Application.next = null;
			if (next != null)
				Load(next);
			objects.AddRange(pending);
			pending.Clear();
		}

		public static void Load(string level)
		{
			objects.Clear();
			pending.Clear();
			Physics2D.contacts.Clear();
			Application.loadedLevelName = level;
			Application.levels[level]();
			objects.AddRange(pending);
			pending.Clear();
		}
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static HashSet<string> held = new HashSet<string>();
		internal static HashSet<string> last = new HashSet<string>();

		/// <summary>
		/// Returns the set value unchanged, or 0; Unity smooths keyboard axes toward their target
		/// over several frames.
		/// </summary>
		public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0;
		public static bool GetButtonDown(string name) => held.Contains(name) && !last.Contains(name);
	}

	public static class Application
	{
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static string loadedLevelName;
		public static bool quitting;
		internal static string next;

		public static void LoadLevel(string name)
		{
			if (levels.ContainsKey(name))
				next = name;
			else
				Console.Error.WriteLine("Level '" + name + "' could not be loaded");
		}

		public static void Quit() => quitting = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}
}
