// Stand-in for the Unity engine (UnityEngine): the built-in components that the game's scripts
// call, written from their calls; not Unity's code. Plain physics, no sound and no pictures: each
// keeps what was asked of it so that a host can read it.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	/// <summary>No gravity and no collision detection; the host reports contacts with SendMessage.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;

		/// <summary>Force adds force x 0.02 s / mass 1 to the velocity; VelocityChange adds it as is.</summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			bool overStep = mode == ForceMode.Force || mode == ForceMode.Acceleration;
			velocity = velocity + (overStep ? force * Host.fixedStep : force);
		}

		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }

		public Vector3 GetPointVelocity(Vector3 worldPoint)
		{
			return velocity + Vector3.Cross(angularVelocity, worldPoint - transform.position);
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (Camera c in Host.Live<Camera>()) if (c.enabled) return c;
				return null;
			}
		}
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		int stateHash;

		public float speed = 1;

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool value; return bools.TryGetValue(name, out value) && value; }

		/// <summary>Enters a state of the base layer (the host's call).</summary>
		public void Play(string stateName) { stateHash = StringToHash("Base Layer." + stateName); }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { nameHash = stateHash };
		}

		public static int StringToHash(string name)
		{
			int hash = 17;
			foreach (char ch in name) hash = hash * 31 + ch;
			return hash;
		}

		internal override Component Copy()
		{
			Animator a = (Animator)base.Copy();
			a.bools = new Dictionary<string, bool>(bools);
			return a;
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		/// <summary>Plays the clip until Stop.</summary>
		public bool Play(string animation) { playing = animation; return true; }
		public bool isPlaying { get { return playing != null; } }
		public bool IsPlaying(string name) { return playing == name; }
		public void Stop() { playing = null; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		/// <summary>Every clip that was asked to play, in order.</summary>
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
		public void Play() { isPlaying = true; played.Add(clip); }
		public void Stop() { isPlaying = false; }

		internal override Component Copy()
		{
			AudioSource a = (AudioSource)base.Copy();
			a.played = new List<AudioClip>();
			return a;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class CapsuleCollider : Collider { }

	/// <summary>What the host hands to OnCollisionEnter: the other object.</summary>
	public class Collision
	{
		public Collision(Component other) { transform = other.transform; }
		public Transform transform { get; private set; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; } = true;
		public void Stop() { isPlaying = false; }
	}
}
