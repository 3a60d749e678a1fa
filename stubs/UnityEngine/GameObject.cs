// Stand-in for the Unity engine (UnityEngine): GameObject. A new one joins the loaded scene, active.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = Attach(new Transform());
			Engine.objects.Add(this);
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public void SetActive (bool value) {
			if (activeSelf == value || destroyed) return;
			activeSelf = value;
			foreach (Component c in components.ToArray())
				if (c is Behaviour b && b.enabled) Engine.Send(c, value ? "OnEnable" : "OnDisable", null);
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent (string className) {
			return AddComponent(Engine.FindType(className));
		}

		Component AddComponent (Type type) {
			Component c = Attach((Component)Activator.CreateInstance(type));
			// Only OnEnable is sent, while Unity also calls Awake on a new component.
			if (activeSelf && c is Behaviour b && b.enabled) Engine.Send(c, "OnEnable", null);
			return c;
		}

		internal T Attach<T> (T c) where T : Component {
			c.go = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T found && !c.destroyed) return found;
			return null;
		}

		public Component GetComponent (string type) {
			return components.Find(c => c.GetType().Name == type && !c.destroyed);
		}

		// Calls the method on every behaviour of this object; the value goes to a one-parameter method.
		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= Engine.Send(c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessage (string methodName, SendMessageOptions options) {
			SendMessage(methodName, null, options);
		}

		public static GameObject Find (string name) {
			// This matches the whole name only, while Unity's Find also takes a slash-separated
			// path to a child.
			return Engine.Live().Find(go => go.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.Live().Find(go => go.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.Live().FindAll(go => go.tag == tag).ToArray();
		}
	}
}
