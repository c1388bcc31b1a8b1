// Stand-in for the Unity engine's physics, animation, audio and rendering parts (no engine can be had
// here): nothing is simulated or drawn; each part keeps what it is told so a script can read it back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		/// <summary>
		/// Starts kinematic in this stub, whereas Unity's Rigidbody starts non-kinematic.
		/// </summary>
		public bool isKinematic = true;
		bool sleeping;

		/// <summary>
		/// Forces only wake the body here, and nothing moves; Unity would also push it.
		/// </summary>
		public void AddForce(Vector3 force) { sleeping = false; }
		public void AddTorque(float x, float y, float z) { sleeping = false; }
		public void Sleep() { sleeping = true; }
		public bool IsSleeping() => sleeping;
	}

	public class Collider : Component { }

	public class BoxCollider : Collider
	{
		public Vector3 center;
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	/// <summary>Made by the host when the player car runs into something.</summary>
	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;
	}

	public enum WrapMode { Once, Loop }

	public class AnimationState
	{
		public float speed = 1;
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		/// <summary>
		/// A clip that was never added gets a fresh state here, where Unity gives null.
		/// </summary>
		public AnimationState this[string clip] => states.TryGetValue(clip, out var s) ? s : states[clip] = new AnimationState();
		public void CrossFade(string clip, float fadeLength) => playing = clip;
		public bool IsPlaying(string clip) => playing == clip;
	}

	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	public class AudioClip : Object
	{
		public float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1, pitch = 1, spatialBlend, spread, maxDistance = 500;
		public bool loop;
		public AudioClip clip;
		public AudioRolloffMode rolloffMode;

		public void Play() => Console.WriteLine("sound " + clip?.name);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => Console.WriteLine("sound " + clip.name);
	}

	public class ParticleSystem : Component
	{
		public float startSize = 1;
	}

	public class Material : Object
	{
		public Material(string name) { this.name = name; }
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class Texture : Object { }

	public class SkinnedMeshRenderer : Component
	{
		public Material material;
	}

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
	}
}
