// Stand-in for the Unity engine's player loop: not the engine, only what lets the game's scripts
// run without it. The host loads a scene in code, then advances frames; the screen is a log.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static bool loading;
		static List<(MonoBehaviour behaviour, string method, float time)> invokes = new List<(MonoBehaviour, string, float)> ();
		static List<(Object target, float time)> destroys = new List<(Object, float)> ();

		/// <summary>
		/// Every line the engine has shown: objects shown and hidden, texts, sounds, animations,
		/// Debug.Log and the services' answers.
		/// </summary>
		public static readonly List<string> log = new List<string> ();

		/// <summary>
		/// Where each line is also written as it is shown; none by default.
		/// </summary>
		public static TextWriter output;

		public static void Print (string line)
		{
			log.Add (line);
			if (output != null)
				output.WriteLine (line);
		}

		/// <summary>
		/// Drops the scene, the log, timers, input and prefs: a new start of the program.
		/// </summary>
		public static void Reset ()
		{
			objects.Clear ();
			behaviours.Clear ();
			invokes.Clear ();
			destroys.Clear ();
			log.Clear ();
			Time.Reset ();
			Input.Reset ();
			Physics.Reset ();
			PlayerPrefs.Open (null);
			AudioListener.volume = 1;
			Application.quit = false;
			Social.Active = null;
		}

		/// <summary>
		/// Builds a scene as the engine loads one: the objects and the values set on them come
		/// first, then Awake and OnEnable run on every script of an active object.
		/// </summary>
		public static void Load (Action build)
		{
			loading = true;
			build ();
			loading = false;
			foreach (MonoBehaviour behaviour in behaviours.ToArray ())
			{
				if (behaviour.gameObject.activeInHierarchy)
					behaviour.Wake ();
			}
		}

		/// <summary>
		/// One frame of the given real length: Start where due, FixedUpdate, physics, Update,
		/// Invoke timers and delayed Destroy, all on time scaled by Time.timeScale.
		/// </summary>
		public static void Step (float seconds = 1 / 60f)
		{
			Time.Advance (seconds);
			Input.BeginFrame (seconds);
			MonoBehaviour[] running = behaviours.ToArray ();
			foreach (MonoBehaviour behaviour in running)
			{
				if (behaviour.Running && !behaviour.started)
				{
					behaviour.started = true;
					behaviour.Send ("Start");
				}
			}
			foreach (MonoBehaviour behaviour in running)
			{
				if (behaviour.Running && behaviour.started)
					behaviour.Send ("FixedUpdate");
			}
			Physics.Step (Time.deltaTime);
			foreach (MonoBehaviour behaviour in running)
			{
				if (behaviour.Running && behaviour.started)
					behaviour.Send ("Update");
			}
			foreach (var due in invokes.FindAll (i => i.time <= Time.time))
			{
				invokes.Remove (due);
				if (!due.behaviour.destroyed)
					due.behaviour.Send (due.method);
			}
			foreach (var due in destroys.FindAll (d => d.time <= Time.time))
			{
				destroys.Remove (due);
				Object.Destroy (due.target);
			}
			Input.EndFrame ();
		}

		internal static void Invoke (MonoBehaviour behaviour, string method, float delay)
		{
			invokes.Add ((behaviour, method, Time.time + delay));
		}

		internal static void CancelInvoke (MonoBehaviour behaviour, string method)
		{
			invokes.RemoveAll (i => i.behaviour == behaviour && i.method == method);
		}

		internal static void DestroyLater (Object target, float delay)
		{
			destroys.Add ((target, Time.time + delay));
		}
	}
}
