// Stand-in for the Unity engine (UnityEngine): Object, Component, Behaviour and MonoBehaviour.
using System.Collections;

namespace UnityEngine
{
	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		// Unity treats a destroyed object as false.
		public static implicit operator bool (Object obj) {
			return (object)obj != null && !obj.destroyed;
		}

		public static void Destroy (Object obj, float t = 0f) {
			Engine.Destroy(obj, t);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return Engine.Instantiate((GameObject)original, position, rotation);
		}
	}

	public class Component : Object {
		[System.NonSerialized] internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public Animation animation { get { return go.animation; } }
		public Collider collider { get { return go.collider; } }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public GUIText guiText { get { return go.guiText; } }

		public T GetComponent<T> () where T : Component {
			return go.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		bool isEnabled = true;

		// Like Unity, turning a behaviour on or off on an active object sends OnEnable or OnDisable.
		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value) return;
				isEnabled = value;
				if (go != null && go.activeSelf) Engine.Send(this, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		[System.NonSerialized] internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine(this, routine);
		}
	}
}
