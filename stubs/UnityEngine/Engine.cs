// Stand-in for the Unity engine (Unity 4's API), which is not on these machines: objects,
// components, messages, coroutines and level loading, run frame by frame by Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The player loop: the level builders that stand in for scene files, the live objects, and the
	/// frame that runs Start, Update, coroutines and OnGUI.
	/// </summary>
	public static class Engine
	{
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> awaking;

		/// <summary>An object kept out of the level: it gets no Awake, Start or Update.</summary>
		public static GameObject Prefab(string name) {
			GameObject prefab = new GameObject(name);
			objects.Remove(prefab);
			prefab.isPrefab = true;
			return prefab;
		}

		/// <summary>Builds a level as its scene would load: every Awake runs once all objects are set.</summary>
		public static void Load(string name) {
			Application.pending = null;
			foreach (GameObject go in objects.ToArray()) if (!go.keep) Object.Destroy(go);
			Application.loadedLevelName = name;
			awaking = new List<MonoBehaviour>();
			levels[name]();
			List<MonoBehaviour> woken = awaking;
			awaking = null;
			foreach (MonoBehaviour b in woken) if (!b.destroyed) Call(b, "Awake");
		}

		/// <summary>Destroys every object, kept ones included, as a new run of the game would start.</summary>
		public static void Clear() {
			foreach (GameObject go in objects.ToArray()) Object.Destroy(go);
			Application.pending = null;
			Input.touches = new Touch[0];
		}

		public static void Frame(float deltaTime) {
			Time.frameCount++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour b in Live()) if (!b.started && !b.destroyed) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in Live()) if (b.started && !b.destroyed) Call(b, "Update");
			foreach (MonoBehaviour b in Live()) b.RunCoroutines();
			foreach (MonoBehaviour b in Live()) if (b.started && !b.destroyed) Call(b, "OnGUI");
			if (Application.pending != null) Load(Application.pending);
		}

		static List<MonoBehaviour> Live() {
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeSelf) foreach (Component c in go.components) if (c is MonoBehaviour b) live.Add(b);
			return live;
		}

		/// <summary>Calls a message by name, private ones included; nothing when the target has none.</summary>
		internal static void Call(Component target, string method, params object[] args) {
			for (Type t = target.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == method && m.GetParameters().Length == args.Length) {
						m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
						return;
					}
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		internal static string pending;

		/// <summary>Loads the level at the end of this frame.</summary>
		public static void LoadLevel(string name) {
			pending = name;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static int frameCount;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null and tests false.
		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object o) {
			o.destroyed = true;
			if (o is GameObject go) {
				Engine.objects.Remove(go);
				foreach (Component c in go.components) c.destroyed = true;
			} else if (o is Component c) {
				c.gameObject.components.Remove(c);
			}
		}

		public static void DontDestroyOnLoad(Object o) {
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.keep = true;
		}

		public static Object FindObjectOfType(Type type) {
			foreach (GameObject go in Engine.objects)
				foreach (Component c in go.components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		/// <summary>Copies a prefab into the level with its components' fields, then runs Awake on the copy.</summary>
		public static Object Instantiate(Object original) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			Dictionary<object, object> map = new Dictionary<object, object> { { source, copy } };
			foreach (Component c in source.components)
				map[c] = c is Transform ? copy.transform : copy.Attach((Component)Activator.CreateInstance(c.GetType(), true), false);
			foreach (Component c in source.components)
				for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = f.GetValue(c);
						f.SetValue(map[c], value != null && map.ContainsKey(value) ? map[value] : value);
					}
			foreach (Component c in copy.components) if (c is MonoBehaviour b) Engine.Call(b, "Awake");
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool keep, isPrefab;
		public bool activeSelf = true;
		public Transform transform;
		public GameObject gameObject { get { return this; } }

		public GameObject(string name) {
			this.name = name;
			transform = (Transform)Attach(new Transform(), false);
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name) {
			foreach (GameObject go in Engine.objects) if (go.name == name && go.activeSelf) return go;
			return null;
		}

		public T AddComponent<T>() where T : Component {
			return (T)Attach((Component)Activator.CreateInstance(typeof(T), true), true);
		}

		internal Component Attach(Component c, bool awake) {
			c.gameObject = this;
			components.Add(c);
			if (awake && !isPrefab && c is MonoBehaviour b) {
				if (Engine.awaking != null) Engine.awaking.Add(b);
				else Engine.Call(b, "Awake");
			}
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components) if (c is T t) return t;
			return null;
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public void SendMessage(string methodName) {
			foreach (Component c in components.ToArray()) if (c is MonoBehaviour) Engine.Call(c, methodName);
		}

		public void SendMessage(string methodName, object value) {
			foreach (Component c in components.ToArray()) if (c is MonoBehaviour) Engine.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		List<Routine> routines = new List<Routine>();

		class Routine
		{
			public IEnumerator steps;
			public int frame;
			public float at;
		}

		/// <summary>Runs to the first yield now; WaitForSeconds or null then resume on a later frame.</summary>
		public void StartCoroutine(IEnumerator routine) {
			Routine r = new Routine { steps = routine };
			routines.Add(r);
			Step(r);
		}

		public void Invoke(string methodName, float time) {
			StartCoroutine(Invoked(methodName, time));
		}

		IEnumerator Invoked(string methodName, float time) {
			yield return new WaitForSeconds(time);
			Engine.Call(this, methodName);
		}

		internal void RunCoroutines() {
			foreach (Routine r in routines.ToArray())
				if (!destroyed && Time.frameCount > r.frame && Time.time >= r.at) Step(r);
		}

		void Step(Routine r) {
			if (!r.steps.MoveNext()) {
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.frame = Time.frameCount;
			r.at = Time.time + (wait == null ? 0 : wait.seconds);
		}
	}
}
