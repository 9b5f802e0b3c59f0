// Stand-in for the Unity engine: cameras, animation, sound, renderers and text; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	// A plain orthographic camera at its position looking along +z: Screen.height pixels span 10 world units,
	// and the screen's centre is on the camera.
	public class Camera : Behaviour
	{
		float? aspectSet;

		public static Camera main
		{
			get
			{
				foreach (GameObject obj in Engine.objects)
					if (obj.tag == "MainCamera" && obj.GetComponent<Camera>() != null)
						return obj.GetComponent<Camera>();
				return null;
			}
		}

		public float aspect
		{
			get { return aspectSet ?? (float)Screen.width / Screen.height; }
			set { aspectSet = value; }
		}

		static float UnitsPerPixel
		{
			get { return 10f / Screen.height; }
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 offset = new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) * UnitsPerPixel;
			return new Ray(transform.position + offset, new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 position) // host: where a world point shows on the screen
		{
			Vector3 offset = position - transform.position;
			return new Vector3(offset.x / UnitsPerPixel + Screen.width / 2f, offset.y / UnitsPerPixel + Screen.height / 2f, offset.z);
		}
	}

	public class AnimationClip : Object
	{
		public readonly float length;

		public AnimationClip(string name, float length) // host: a placeholder clip
		{
			this.name = name;
			this.length = length;
		}
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public string lastPlayed; // host: the name of the clip played last
		public string lastBlended; // host: the name of the clip blended in last
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		readonly Dictionary<AnimationClip, double> started = new Dictionary<AnimationClip, double>();

		public void AddClip(AnimationClip clip, string newName)
		{
			clips[newName] = clip;
		}

		public void Play()
		{
			if (clip != null)
				Play(clip.name);
		}

		public void Play(string animation)
		{
			if (clips.TryGetValue(animation, out AnimationClip found))
			{
				started[found] = Engine.now;
				lastPlayed = animation;
			}
		}

		public void Blend(string animation)
		{
			if (clips.TryGetValue(animation, out AnimationClip found))
			{
				started[found] = Engine.now;
				lastBlended = animation;
			}
		}

		// A clip played less than its length ago.
		public bool isPlaying
		{
			get
			{
				foreach (KeyValuePair<AnimationClip, double> play in started)
					if (Engine.now - play.Value < play.Key.length - 1e-4)
						return true;
				return false;
			}
		}
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public static readonly List<string> played = new List<string>(); // host: the names of the clips played, to print
		public AudioClip clip;

		public void Play()
		{
			played.Add(clip.name);
		}

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public Material material;
		public bool enabled = true;
	}

	public class TextMesh : Component
	{
		public string text;
	}
}
