// Stand-in for the Unity engine's built-in components and services: nothing is drawn or heard,
// so sounds, animations, Debug.Log and quitting each print a line to the engine's log instead.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public void SetTextureOffset (string propertyName, Vector2 offset)
		{
			offsets[propertyName] = offset;
		}

		public Vector2 GetTextureOffset (string propertyName)
		{
			return offsets.TryGetValue (propertyName, out Vector2 offset) ? offset : Vector2.zero;
		}
	}

	public class Renderer : Behaviour
	{
		public Material sharedMaterial = new Material ();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class ParticleSystem : Component
	{
	}

	public class Camera : Behaviour
	{
		public float depth;
	}

	public class AudioClip : Object
	{
	}

	/// <summary>The listener's volume: at 0 nothing is heard, so no sound line is printed.</summary>
	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>For the host: the clip that Play plays.</summary>
		public AudioClip clip;
		bool playing;

		public void PlayOneShot (AudioClip clip)
		{
			Hear ("sound " + clip.name);
		}

		public void Play ()
		{
			playing = true;
			Hear ("plays " + clip?.name);
		}

		public void Stop ()
		{
			if (!playing)
				return;
			playing = false;
			Hear ("stops " + clip?.name);
		}

		void Hear (string sound)
		{
			if (AudioListener.volume > 0)
				Engine.Print (gameObject.name + ": " + sound);
		}
	}

	public class Animation : Behaviour
	{
		public void Play ()
		{
			Engine.Print (gameObject.name + ": animation");
		}

		public void Play (string animation)
		{
			Engine.Print (gameObject.name + ": animation " + animation);
		}
	}

	public static class Application
	{
		public static int targetFrameRate;

		/// <summary>For the host: set once Quit has been called.</summary>
		public static bool quit;

		public static void Quit ()
		{
			quit = true;
			Engine.Print ("Application: quit");
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.Print ("log: " + message);
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}
}
