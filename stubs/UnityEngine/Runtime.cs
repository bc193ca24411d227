// Stands in for the Unity engine: time, input, screen, platform, saved settings, randomness, the
// log, physics queries and GUI labels. The host (the example or a test) sets what a device would.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>Each frame lasts 1/60 s.</summary>
	public static class Time
	{
		public static float deltaTime = 1 / 60f;
		public static float time;
		public static float realtimeSinceStartup;
		public static float maximumDeltaTime = 1 / 3f;
	}

	public enum KeyCode { Escape }

	/// <summary>The host sets the pointer and presses or releases its button; a press or release lasts one frame.</summary>
	public static class Input
	{
		static bool held, pressed, released;
		static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown(int button) { return pressed; }
		public static bool GetMouseButtonUp(int button) { return released; }
		public static bool GetMouseButton(int button) { return held; }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }

		public static void SetMouseButton(bool down)
		{
			pressed |= down && !held;
			released |= !down && held;
			held = down;
		}

		public static void SetKeyUp(KeyCode key) { keysUp.Add(key); }

		internal static void EndFrame()
		{
			pressed = released = false;
			keysUp.Clear();
		}
	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
	}

	public enum RuntimePlatform { Android, IPhonePlayer }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static int targetFrameRate;

		/// <summary>Tells the host to end.</summary>
		public static void Quit() { Engine.quit = true; }
	}

	/// <summary>Whole numbers kept in a file, so that they last from one start to the next.</summary>
	public static class PlayerPrefs
	{
		public static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static string loadedFrom;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (loadedFrom != path)
			{
				values = new Dictionary<string, int>();
				if (File.Exists(path))
					foreach (string line in File.ReadAllLines(path))
						values[line.Substring(0, line.IndexOf('='))] = int.Parse(line.Substring(line.IndexOf('=') + 1));
				loadedFrom = path;
			}
			return values;
		}

		public static int GetInt(string key)
		{
			int value;
			Values().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(path, lines);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }

		/// <summary>From min to max, both included.</summary>
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }

		/// <summary>From min up to max, max left out.</summary>
		public static int Range(int min, int max) { return max > min ? generator.Next(min, max) : min; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		/// <summary>The nearest enabled, solid collider of an active object on the ray.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float nearest = maxDistance;
			foreach (Collider c in Engine.Colliders())
			{
				Vector3 min = c.transform.position - c.size / 2, max = c.transform.position + c.size / 2;
				float enter = 0, exit = float.PositiveInfinity;
				float[] o = { origin.x, origin.y, origin.z }, v = { d.x, d.y, d.z }, lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
				for (int i = 0; i < 3 && enter <= exit; i++)
				{
					if (Math.Abs(v[i]) < 1e-9) { if (o[i] < lo[i] || o[i] > hi[i]) exit = -1; continue; }
					float t1 = (lo[i] - o[i]) / v[i], t2 = (hi[i] - o[i]) / v[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter <= exit && enter <= nearest)
				{
					nearest = enter;
					hitInfo.collider = c;
					hitInfo.point = origin + d * enter;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class GUI
	{
		public static void Label(Rect position, string text) { Engine.labels.Add(string.Format("label \"{0}\" at {1:0},{2:0}", text, position.x, position.y)); }
	}
}
