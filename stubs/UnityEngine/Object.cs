// Stand-in of the Unity engine: objects, components and behaviours, with the engine's life cycle
// (see Engine.cs). Only the members that the game's scripts call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			GameObject copy = source.Copy(null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeInHierarchy) Engine.Activate(copy);
			return (T)(original is GameObject ? copy : (Object)copy.GetComponent(original.GetType()));
		}

		public static void Destroy(GameObject obj, float t = 0) {
			Engine.destroys.Add((obj, Engine.time + t));
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		// Not the engine's: a prefab is a template that is in no scene and never updates.
		public bool prefab;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy {
			get { return !destroyed && activeSelf && (transform.parent == null ? !prefab : transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Deactivating calls nothing in this stub, whereas Unity sends OnDisable to the object's
		/// behaviours.
		/// </summary>
		public void SetActive(bool value) {
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy) Engine.Activate(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() {
			foreach (Component c in components) if (c is T t) return t;
			return default(T);
		}

		public Component GetComponent(System.Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		/// <summary>
		/// Any tag is accepted here, and one that is not defined gives null; Unity throws for a tag
		/// that is not defined.
		/// </summary>
		public static GameObject FindWithTag(string tag) {
			return Engine.objects.Find(g => g.tag == tag && g.activeInHierarchy);
		}

		internal GameObject Copy(Transform parent) {
			GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (Component c in components) {
				if (c is Transform) continue;
				Component k = c.Clone();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		internal Component Clone() { return (Component)MemberwiseClone(); }
	}

	public class Coroutine { }

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.invokes.Add(new Engine.Invoke { behaviour = this, method = methodName, due = Engine.time + time, rate = repeatRate });
		}

		public Coroutine StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) Engine.coroutines.Add((this, routine));
			return new Coroutine();
		}
	}
}
