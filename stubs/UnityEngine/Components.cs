// Stand-in for the Unity engine (UnityEngine): animation, audio, colliders, rigidbodies and GUIText.
// No assets, no sound and no collision detection: each keeps its state, and animation clips last a second.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	public class AnimationClip {
		public WrapMode wrapMode;
		internal float length = 1f;
	}

	public class AnimationState {
		internal readonly AnimationClip clip = new AnimationClip();
		internal bool playing;
		public float speed = 1f;
		internal float time;
	}

	public class Animation : Behaviour {
		[System.NonSerialized] readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		// A clip and its state are made on first use.
		public AnimationState this[string name] {
			get {
				AnimationState state;
				if (!states.TryGetValue(name, out state)) states[name] = state = new AnimationState();
				return state;
			}
		}

		public AnimationClip GetClip (string name) {
			return this[name].clip;
		}

		// Plays the clip from its start and stops the others.
		public void Play (string animation) {
			foreach (AnimationState s in states.Values) s.playing = false;
			AnimationState state = this[animation];
			state.time = 0f;
			state.playing = true;
		}

		public void Stop (string name) {
			this[name].playing = false;
		}

		public bool IsPlaying (string name) {
			AnimationState state;
			return states.TryGetValue(name, out state) && state.playing;
		}

		internal void Advance (float deltaTime) {
			foreach (AnimationState s in states.Values)
				if (s.playing) {
					s.time += deltaTime * s.speed;
					if (s.clip.wrapMode != WrapMode.Loop && s.time >= s.clip.length) s.playing = false;
				}
		}
	}

	public class Animator : Behaviour {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	// Each frame the engine moves the object by velocity times deltaTime.
	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true;
	}

	// The host sends OnCollisionEnter with one of these, as physics would.
	public class Collision {
		public Collision (GameObject other) {
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}

	public static class Physics {
		public static void IgnoreCollision (Collider collider1, Collider collider2) {
		}
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class GUISkin {
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	// Draws nothing.
	public static class GUI {
		public static GUISkin skin;

		public static void Label (Rect position, string text) {
		}
	}
}
