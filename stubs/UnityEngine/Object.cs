// Stand-in for the Unity engine's objects, components and scripts: only the members the game's
// scripts call, plus AddComponent, Find and a transform parent for the host that builds the scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		/// <summary>
		/// A copy of the object and its components (not its children) at the given place.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.tag = original.tag;
			copy.active = original.activeSelf;
			copy.transform.position = position;
			foreach (Component component in original.components)
			{
				if (!(component is Transform))
					copy.Add ((Component)component.MemberwiseClone ());
			}
			return copy;
		}

		public static void Destroy (Object obj)
		{
			if (obj.destroyed)
				return;
			if (obj is GameObject gameObject)
			{
				gameObject.SetActive (false);
				foreach (Transform child in gameObject.transform.children.ToArray ())
					Destroy (child.gameObject);
				foreach (Component component in gameObject.components.ToArray ())
					Destroy (component);
				Engine.objects.Remove (gameObject);
			}
			else if (obj is Component component)
			{
				if (component is MonoBehaviour behaviour && behaviour.Running)
					behaviour.Send ("OnDisable");
				component.gameObject.components.Remove (component);
				Engine.behaviours.Remove (component as MonoBehaviour);
			}
			obj.destroyed = true;
		}

		public static void Destroy (Object obj, float t)
		{
			Engine.DestroyLater (obj, t);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool active = true;

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf => active;
		internal bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Animation animation => GetComponent<Animation> ();

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			if (Engine.loading)
				return;
			Engine.Print (name + ": " + (value ? "shown" : "hidden"));
			if (was != activeInHierarchy)
				Activated (value);
		}

		void Activated (bool on)
		{
			foreach (Component component in components.ToArray ())
			{
				if (component is MonoBehaviour behaviour)
				{
					if (on)
						behaviour.Wake ();
					else if (behaviour.enabled)
						behaviour.Send ("OnDisable");
				}
			}
			foreach (Transform child in transform.children.ToArray ())
			{
				if (child.gameObject.activeSelf)
					child.gameObject.Activated (on);
			}
		}

		/// <summary>
		/// A component of type T. A built-in engine component that the object lacks is added blank
		/// on the first ask, since the scene and art that would hold it are not here; the game's own
		/// scripts are found only where the scene added them.
		/// </summary>
		public T GetComponent<T> () where T : Component
		{
			T found = Find<T> ();
			if (found == null && !typeof (MonoBehaviour).IsAssignableFrom (typeof (T)))
				found = (T)Add ((Component)Activator.CreateInstance (typeof (T)));
			return found;
		}

		/// <summary>A component of type T that the object has, without adding one.</summary>
		public bool TryGetComponent<T> (out T component) where T : Component
		{
			component = Find<T> ();
			return component != null;
		}

		internal T Find<T> () where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T match)
					return match;
			}
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)Add (new T ());
		}

		internal Component Add (Component component)
		{
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour behaviour)
			{
				behaviour.awoken = false;
				behaviour.started = false;
				Engine.behaviours.Add (behaviour);
				if (!Engine.loading && activeInHierarchy)
					behaviour.Wake ();
			}
			return component;
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Renderer renderer => GetComponent<Renderer> ();
		public Rigidbody rigidbody => GetComponent<Rigidbody> ();
		public AudioSource audio => GetComponent<AudioSource> ();
		public Animation animation => GetComponent<Animation> ();
		public Collider collider => GetComponent<Collider> ();

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (this is MonoBehaviour behaviour && behaviour.awoken && gameObject.activeInHierarchy)
					behaviour.Send (value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();
		internal bool awoken;
		internal bool started;

		internal bool Running => enabled && !destroyed && gameObject.activeInHierarchy;

		internal void Wake ()
		{
			if (!awoken)
			{
				awoken = true;
				Send ("Awake");
			}
			if (enabled)
				Send ("OnEnable");
		}

		/// <summary>
		/// Calls a message by name, private or public, as the engine does; a script without it is
		/// skipped. An exception is logged and the frame goes on.
		/// </summary>
		internal void Send (string message, params object[] args)
		{
			var key = (GetType (), message);
			if (!messages.TryGetValue (key, out MethodInfo method))
			{
				method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				messages[key] = method;
			}
			if (method == null || method.GetParameters ().Length != args.Length)
				return;
			try
			{
				method.Invoke (this, args);
			}
			catch (TargetInvocationException e)
			{
				Engine.Print ("error in " + GetType ().Name + "." + message + ": " + e.InnerException);
			}
		}

		public void Invoke (string methodName, float time)
		{
			Engine.Invoke (this, methodName, time);
		}

		public void CancelInvoke (string methodName)
		{
			Engine.CancelInvoke (this, methodName);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		Vector3 localEuler;

		/// <summary>
		/// For the host: setting a parent keeps the local position, so the child moves with it.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public Vector3 localPosition { get; set; }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 localEulerAngles
		{
			get { return localEuler; }
			set { localEuler = Wrap (value); }
		}

		public Vector3 eulerAngles
		{
			get { return parent == null ? localEuler : Wrap (parent.eulerAngles + localEuler); }
			set { localEuler = Wrap (parent == null ? value : value - parent.eulerAngles); }
		}

		/// <summary>
		/// Turns by the given angles, added to the local angles (the scripts turn about one axis).
		/// </summary>
		public void Rotate (Vector3 eulers)
		{
			localEulerAngles = localEuler + eulers;
		}

		/// <summary>
		/// Moves by the given offset (the scripts move along the axis they turn about, so the
		/// offset is the same in the object's own space and the world's).
		/// </summary>
		public void Translate (Vector3 translation)
		{
			position = position + translation;
		}

		public Vector3 TransformPoint (Vector3 point)
		{
			return position + point;
		}

		static Vector3 Wrap (Vector3 angles)
		{
			return new Vector3 (Wrap (angles.x), Wrap (angles.y), Wrap (angles.z));
		}

		static float Wrap (float angle)
		{
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}
	}
}
