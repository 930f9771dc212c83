// Stand-in for the Unity engine's camera, sound, sprites, particles, canvases and audio mixer
// snapshots (UnityEngine, UnityEngine.Audio). Nothing is drawn or heard: each keeps the state the
// scripts set. Written from what the scripts in src/ call.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float aspect = 16f / 9f;

		/// <summary>The camera on the object tagged MainCamera.</summary>
		public static Camera main
		{
			get {
				GameObject go = GameObject.FindGameObjectWithTag ("MainCamera");
				return go == null ? null : go.GetComponent<Camera> ();
			}
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		/// <summary>Nothing is heard here.</summary>
		public void Play () { }
		public void Stop () { }
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Canvas : Behaviour
	{
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixerSnapshot : Object
	{
		/// <summary>The snapshot the mixer is on, after the last transition.</summary>
		public static AudioMixerSnapshot current { get; private set; }

		public void TransitionTo (float timeToReach)
		{
			current = this;
		}
	}
}
