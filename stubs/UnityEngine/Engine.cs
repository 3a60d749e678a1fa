// Stand-in for the Unity engine: the host's side, not Unity API. It holds the loaded scene, the
// build's scene list and the frame loop (Start, Update, coroutines, animation, OnGUI, destroys, loads).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine {
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float until;
			public int frame;
			public bool done;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, float>> timed = new List<KeyValuePair<Object, float>>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static int pendingLevel = -1;
		internal static AsyncOperation pendingAsync;

		// Every Debug line, for the host to read.
		public static readonly List<string> Log = new List<string>();

		// Lists a scene as the build settings would: its index is the order it was added in.
		public static void AddScene (string name, Action build) {
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		// One frame of the given real length.
		public static void Step (float seconds = 0.02f) {
			Time.frameCount++;
			Time.realtimeSinceStartup += seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			// Velocity is the only motion, applied once per Step, with no gravity even when
			// useGravity is set and no collision detection, unlike Unity's physics.
			foreach (GameObject go in Live())
				if (go.rigidbody) go.transform.position += go.rigidbody.velocity * Time.deltaTime;
			foreach (MonoBehaviour b in Running())
				if (!b.started) {
					b.started = true;
					Send(b, "Start", null);
				}
			foreach (MonoBehaviour b in Running())
				if (b.started) Send(b, "Update", null);
			foreach (Routine r in routines.ToArray()) {
				if (r.done) continue;
				if (r.owner.destroyed || !r.owner.go.activeSelf) Stop(r);
				else if (r.frame < Time.frameCount && Time.time >= r.until) Advance(r);
			}
			foreach (GameObject go in Live())
				if (go.animation) go.animation.Advance(Time.deltaTime);
			// OnGUI runs once per frame here, while Unity may call it several times a frame, once
			// per GUI event.
			foreach (MonoBehaviour b in Running())
				if (b.started) Send(b, "OnGUI", null);
			EndFrame();
		}

		public static void Run (float seconds) {
			for (int i = (int)Math.Round(seconds / 0.02f); i > 0; i--) Step();
		}

		// Empties the scene, time, prefs, log and scene list, for tests.
		public static void Reset () {
			Clear();
			scenes.Clear();
			Log.Clear();
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1f;
			Time.deltaTime = Time.time = Time.timeSinceLevelLoad = Time.realtimeSinceStartup = 0f;
			Time.frameCount = 0;
			Random.rng = new System.Random(0);
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
		}

		internal static List<GameObject> Live () {
			return objects.FindAll(go => go.activeSelf && !go.destroyed);
		}

		// The enabled behaviours of active objects, checked again as each is reached.
		static IEnumerable<MonoBehaviour> Running () {
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour b && b.enabled && !b.destroyed && go.activeSelf && !go.destroyed) yield return b;
		}

		internal static Type FindType (string name) {
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
				if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
			}
			throw new ArgumentException("No component type " + name);
		}

		// Calls a message method of any access on a behaviour; false when it has none.
		internal static bool Send (Component target, string method, object value) {
			if (!(target is MonoBehaviour) || target.destroyed) return false;
			Type type = target.GetType();
			string key = type.FullName + "." + method;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
						x => x.Name == method && x.GetParameters().Length <= 1);
				methods[key] = m;
			}
			if (m == null) return false;
			m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 1 ? new[] { value } : null, null);
			return true;
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Advance(r);
		}

		// Runs to the next yield: null waits a frame, WaitForSeconds that much scaled time.
		static void Advance (Routine r) {
			if (!r.body.MoveNext()) {
				Stop(r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.until = Time.time + (wait != null ? wait.seconds : 0f);
			r.frame = Time.frameCount;
		}

		static void Stop (Routine r) {
			r.done = true;
			routines.Remove(r);
		}

		internal static void Destroy (Object obj, float t) {
			if (t > 0f) timed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
			else doomed.Add(obj);
		}

		internal static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			// The clone starts active even when the original is inactive, while Unity's clone
			// keeps the original's active state.
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in original.components) {
				if (c is Transform) continue;
				Component clone = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
				// Every field not marked NonSerialized is copied, private ones included, whereas
				// Unity copies only serialized fields. No Awake is sent, only OnEnable below.
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsDefined(typeof(NonSerializedAttribute), false)) f.SetValue(clone, f.GetValue(c));
			}
			foreach (Component c in copy.components.ToArray())
				if (c is Behaviour b && b.enabled) Send(c, "OnEnable", null);
			return copy;
		}

		static void EndFrame () {
			foreach (KeyValuePair<Object, float> d in timed.ToArray())
				if (Time.time >= d.Value) {
					timed.Remove(d);
					doomed.Add(d.Key);
				}
			foreach (Object o in doomed.ToArray()) Remove(o);
			doomed.Clear();
			if (pendingLevel >= 0) Load(pendingLevel);
			else if (pendingAsync != null) {
				// Progress rises by 0.3 a frame up to 0.9, and the scene loads on the next frame,
				// whereas Unity's progress follows the real loading.
				if (pendingAsync.progress < 0.9f) pendingAsync.progress = Math.Min(0.9f, pendingAsync.progress + 0.3f);
				else {
					AsyncOperation done = pendingAsync;
					Load(done.level);
					done.progress = 1f;
					done.isDone = true;
				}
			}
		}

		static void Remove (Object o) {
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go == null) {
				Component c = (Component)o;
				Finish(c);
				c.go.components.Remove(c);
				return;
			}
			foreach (Component c in go.components.ToArray()) Finish(c);
			go.destroyed = true;
			objects.Remove(go);
		}

		static void Finish (Component c) {
			if (c is Behaviour b && b.enabled && c.go.activeSelf) Send(c, "OnDisable", null);
			Send(c, "OnDestroy", null);
			c.destroyed = true;
		}

		static void Clear () {
			foreach (GameObject go in objects.ToArray()) Remove(go);
			routines.Clear();
			timed.Clear();
			doomed.Clear();
			pendingLevel = -1;
			pendingAsync = null;
		}

		// The scene's objects go, the level clock restarts and the host's builder makes the new scene.
		static void Load (int index) {
			Clear();
			Time.timeSinceLevelLoad = 0f;
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			scenes[index].Value();
		}
	}
}
