// Stand-in of the Unity engine: what the host does each frame. Not the engine's own API: the example that
// starts the game drives it. Awake when an object is first active, OnEnable each time it becomes active,
// Start before its first update; FixedUpdate every 0.02 s of scaled time, Update every frame, then the
// invokes (on scaled time), the delayed destroys and the coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float FixedStep = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		// Scaled time since the scene was reset, in seconds.
		public static double time;
		internal static bool loading;
		internal static readonly List<Invoke> invokes = new List<Invoke>();
		internal static readonly List<(GameObject, double)> destroys = new List<(GameObject, double)>();
		internal static readonly List<(MonoBehaviour, IEnumerator)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly HashSet<string> reported = new HashSet<string>();
		static double fixedTime;

		internal class Invoke {
			public MonoBehaviour behaviour;
			public string method;
			public double due, rate;
		}

		public static void Reset() {
			Clear();
			time = fixedTime = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Input.axes.Clear();
			Input.buttons.Clear();
		}

		static void Clear() {
			foreach (GameObject g in objects) g.destroyed = true;
			objects.Clear();
			invokes.Clear();
			destroys.Clear();
			coroutines.Clear();
		}

		internal static void Load(string sceneName) {
			Clear();
			loading = true;
			scenes[sceneName]();
			loading = false;
			foreach (GameObject g in objects.ToArray()) if (g.transform.parent == null && g.activeInHierarchy) Activate(g);
		}

		internal static void Activate(GameObject g) {
			if (loading) return;
			foreach (Component c in g.components.ToArray()) {
				if (!(c is MonoBehaviour b)) continue;
				if (!b.awoken) {
					b.awoken = true;
					Call(b, "Awake", null);
				}
				Call(b, "OnEnable", null);
			}
			foreach (Transform child in g.transform.children.ToArray()) if (child.gameObject.activeSelf) Activate(child.gameObject);
		}

		public static void Frame() {
			Each(null);
			double step = 0.02 * Time.timeScale;
			fixedTime += step;
			Time.deltaTime = FixedStep;
			while (Time.timeScale > 0 && fixedTime > 0.02 - 1e-9) {
				fixedTime -= 0.02;
				Each("FixedUpdate");
				foreach (GameObject g in objects.ToArray()) {
					Rigidbody r = g.GetComponent<Rigidbody>();
					if (r != null && g.activeInHierarchy) r.Step();
				}
			}
			time += step;
			Time.deltaTime = (float)step;
			Each("Update");
			if (Time.timeScale > 0) RunInvokes();
			foreach ((GameObject g, double due) in destroys.ToArray()) {
				if (due > time + 1e-6) continue;
				destroys.Remove((g, due));
				Remove(g);
			}
			foreach ((MonoBehaviour b, IEnumerator r) c in coroutines.ToArray())
				if (!c.b.gameObject.activeInHierarchy || !c.r.MoveNext()) coroutines.Remove(c);
			Input.keys.Clear();
		}

		static void RunInvokes() {
			foreach (Invoke i in invokes.ToArray()) {
				if (i.due > time + 1e-6 || i.behaviour.gameObject.destroyed) continue;
				i.due += i.rate;
				if (Method(i.behaviour.GetType(), i.method) != null) {
					Call(i.behaviour, i.method, null);
					continue;
				}
				invokes.Remove(i);
				string name = i.behaviour.GetType().Name + "." + i.method;
				if (reported.Add(name)) Console.WriteLine("Trying to Invoke method: " + name + " couldn't be called.");
			}
		}

		static void Remove(GameObject g) {
			if (g.destroyed) return;
			g.destroyed = true;
			objects.Remove(g);
			invokes.RemoveAll(i => i.behaviour.gameObject == g);
			foreach (Transform child in g.transform.children.ToArray()) Remove(child.gameObject);
			g.transform.parent = null;
		}

		// Calls Start where it is due, then the message, on every behaviour of the active objects.
		static void Each(string message) {
			foreach (GameObject g in objects.ToArray()) {
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.components.ToArray()) {
					if (!(c is MonoBehaviour b)) continue;
					if (!b.started) {
						b.started = true;
						Call(b, "Start", null);
					}
					if (message != null) Call(b, message, null);
				}
			}
		}

		// Sends a message such as OnCollisionEnter to every behaviour of the object that has it.
		public static void Send(GameObject g, string message, object argument) {
			foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour b) Call(b, message, argument);
		}

		static MethodInfo Method(Type type, string name) {
			if (!methods.TryGetValue((type, name), out MethodInfo m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m;
		}

		// As the engine does, an exception in a script is reported and the game goes on.
		static void Call(MonoBehaviour b, string name, object argument) {
			MethodInfo m = Method(b.GetType(), name);
			if (m == null) return;
			try {
				m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException.GetType().Name + " in " + b.GetType().Name + "." + name + ": " + e.InnerException.Message);
			}
		}
	}
}
