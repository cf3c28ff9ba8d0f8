// Stand-in for the Unity engine's time, input and saved prefs. The host feeds the input (keys and
// buttons for one frame, axes held, a swipe as one touch); prefs are kept in a file it names.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static float timeSinceLevelLoad { get; private set; }

		internal static void Advance (float seconds)
		{
			deltaTime = seconds * timeScale;
			time += deltaTime;
			timeSinceLevelLoad += deltaTime;
		}

		internal static void Reset ()
		{
			timeScale = 1;
			deltaTime = time = timeSinceLevelLoad = 0;
		}
	}

	public enum KeyCode
	{
		None,
		D,
		Escape
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public TouchPhase phase;
	}

	public static class Input
	{
		static Dictionary<string, float> axes = new Dictionary<string, float> ();
		static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		static HashSet<string> buttons = new HashSet<string> ();
		static Queue<Touch> swipe = new Queue<Touch> ();

		public static Touch[] touches { get; private set; } = new Touch[0];
		public static int touchCount => touches.Length;

		public static float GetAxisRaw (string axisName)
		{
			return axes.TryGetValue (axisName, out float value) ? value : 0;
		}

		public static float GetAxis (string axisName)
		{
			return GetAxisRaw (axisName);
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return keys.Contains (key);
		}

		public static bool GetButtonDown (string buttonName)
		{
			return buttons.Contains (buttonName);
		}

		/// <summary>For the host: an axis held at this value until it is set again.</summary>
		public static void SetAxis (string axisName, float value)
		{
			axes[axisName] = value;
		}

		/// <summary>For the host: a key pressed for the next frame.</summary>
		public static void PressKey (KeyCode key)
		{
			keys.Add (key);
		}

		/// <summary>For the host: a button pressed for the next frame.</summary>
		public static void PressButton (string buttonName)
		{
			buttons.Add (buttonName);
		}

		/// <summary>
		/// For the host: one finger that touches down, then moves by (dx, dy) the next frame and
		/// lifts the frame after.
		/// </summary>
		public static void Swipe (float dx, float dy)
		{
			Vector2 start = new Vector2 (400, 300);
			Vector2 end = new Vector2 (start.x + dx, start.y + dy);
			swipe.Enqueue (new Touch { position = start, phase = TouchPhase.Began });
			swipe.Enqueue (new Touch { position = end, deltaPosition = new Vector2 (dx, dy), phase = TouchPhase.Moved });
			swipe.Enqueue (new Touch { position = end, phase = TouchPhase.Ended });
		}

		internal static void BeginFrame (float seconds)
		{
			touches = new Touch[0];
			if (swipe.Count > 0)
			{
				Touch touch = swipe.Dequeue ();
				touch.deltaTime = seconds;
				touches = new[] { touch };
			}
		}

		internal static void EndFrame ()
		{
			keys.Clear ();
			buttons.Clear ();
		}

		internal static void Reset ()
		{
			axes.Clear ();
			keys.Clear ();
			buttons.Clear ();
			swipe.Clear ();
			touches = new Touch[0];
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int> ();
		static string file;

		/// <summary>A key never set reads 0.</summary>
		public static int GetInt (string key)
		{
			return values.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
			if (file != null)
				File.WriteAllLines (file, values.Select (pair => pair.Key + "=" + pair.Value));
		}

		/// <summary>
		/// For the host: keeps the prefs in this file from now on, starting from what it holds;
		/// null keeps them in memory only, starting empty.
		/// </summary>
		public static void Open (string path)
		{
			values.Clear ();
			file = path;
			if (path == null || !File.Exists (path))
				return;
			foreach (string line in File.ReadAllLines (path))
			{
				string[] pair = line.Split ('=');
				values[pair[0]] = int.Parse (pair[1]);
			}
		}
	}
}
