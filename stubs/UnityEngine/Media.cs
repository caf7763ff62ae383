// Stand-in for the Unity engine: sound, looks, animation and physics. Nothing is heard or drawn:
// sounds and animations are written to the log, so that a run can be read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;

		public void Play() { Host.Log("sound: " + clip.name); }

		public void Stop() { Host.Log("sound stopped: " + clip.name); }

		public void PlayOneShot(AudioClip clip) { Host.Log("sound: " + clip.name); }

		public void PlayOneShot(AudioClip clip, float volumeScale) { PlayOneShot(clip); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class AnimationState
	{
		public float length = 1;
	}

	/// <summary>Plays one clip at a time; a clip plays for its length, 1 s unless the scene sets it.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;
		double since;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState state))
				{
					states[name] = state = new AnimationState();
				}
				return state;
			}
		}

		public bool Play(string animation)
		{
			if (!IsPlaying(animation))
			{
				playing = animation;
				since = Host.time;
				Host.Log("animation: " + animation);
			}
			return true;
		}

		public bool IsPlaying(string name)
		{
			return playing == name && Host.time - since < this[name].length;
		}
	}

	public enum ForceMode
	{
		Impulse
	}

	/// <summary>A body of mass 1 that moves by its velocity at each physics step.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(float x, float y, float z, ForceMode mode)
		{
			velocity = velocity + new Vector3(x, y, z);
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}
}
