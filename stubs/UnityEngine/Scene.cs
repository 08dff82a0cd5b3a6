// Stand-in for UnityEngine's scene objects (Unity itself cannot be had here): Object, GameObject,
// Component, Behaviour, MonoBehaviour and Transform. A new GameObject joins the one scene that
// EngineHost runs; Unity's messages (Awake, OnEnable, Start, Update, OnGUI, OnTriggerEnter, ...)
// are found by name on each behaviour, private ones included.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>Takes a GameObject (and its children) out of the scene, or a component off its object.</summary>
		public static void Destroy (Object obj) {
			GameObject gameObject = obj as GameObject;
			if (gameObject != null) {
				gameObject.Remove();
			}
			Component component = obj as Component;
			if (component != null && !(component is Transform)) {
				component.destroyed = true;
				component.gameObject.components.Remove(component);
			}
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject (string name) {
			this.name = name;
			tag = "Untagged";
			activeSelf = true;
			transform = AddComponent<Transform>();
			EngineHost.scene.Add(this);
		}

		public string tag { get; set; }
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }
		public Animation animation { get { return GetComponent<Animation>(); } }

		internal bool activeInHierarchy {
			get {
				Transform parent = transform.parent;
				return !destroyed && activeSelf && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public static GameObject Find (string name) {
			return EngineHost.scene.Find(g => g.activeInHierarchy && g.name == name);
		}

		public static GameObject FindWithTag (string tag) {
			return EngineHost.scene.Find(g => g.activeInHierarchy && g.tag == tag);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindWithTag(tag);
		}

		/// <summary>Adds the component; a behaviour gets Awake, then OnEnable.</summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null) {
				EngineHost.Call(behaviour, "Awake", null);
				EngineHost.Call(behaviour, "OnEnable", null);
			}
			return component;
		}

		public T GetComponent<T> () {
			foreach (Component component in components) {
				if (component is T) {
					return (T)(object)component;
				}
			}
			return default(T);
		}

		/// <summary>The object's own component first, then its children's, depth first.</summary>
		public T GetComponentInChildren<T> () {
			T found = GetComponent<T>();
			if (found != null) {
				return found;
			}
			foreach (Transform child in transform) {
				found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) {
					return found;
				}
			}
			return default(T);
		}

		/// <summary>Calls the named method, with value as its argument, on each behaviour of this object.</summary>
		public void SendMessage (string methodName, object value) {
			foreach (Component component in components.ToArray()) {
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && !behaviour.destroyed) {
					EngineHost.Call(behaviour, methodName, value);
				}
			}
		}

		internal void Remove () {
			destroyed = true;
			EngineHost.scene.Remove(this);
			foreach (Transform child in transform) {
				child.gameObject.Remove();
			}
			transform.SetParent(null);
		}
	}

	public class Component : Object {
		internal bool destroyed;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T> () {
			return gameObject.GetComponentInChildren<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print (object message) {
			Debug.Log(message);
		}

		/// <summary>Runs the routine to its first yield now; EngineHost resumes it in later frames.</summary>
		public void StartCoroutine (IEnumerator routine) {
			EngineHost.StartRoutine(this, routine);
		}

		/// <summary>Calls the named method after time seconds, then every repeatRate seconds.</summary>
		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			EngineHost.Repeat(this, methodName, time, repeatRate);
		}
	}

	/// <summary>Position and rotation are kept in world space; SetParent leaves them where they are.</summary>
	public class Transform : Component, IEnumerable {
		readonly List<Transform> children = new List<Transform>();

		public Transform () {
			position = Vector3.zero;
			rotation = Quaternion.identity;
			localScale = new Vector3(1f, 1f, 1f);
		}

		internal Transform parent { get; private set; }
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; }
		public Vector3 localScale { get; set; }

		public Vector3 lossyScale {
			get {
				Vector3 scale = localScale;
				if (parent == null) {
					return scale;
				}
				Vector3 above = parent.lossyScale;
				return new Vector3(scale.x * above.x, scale.y * above.y, scale.z * above.z);
			}
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}

		/// <summary>Moves along the transform's own axes.</summary>
		public void Translate (float x, float y, float z) {
			position = position + rotation * new Vector3(x, y, z);
		}

		public void SetParent (Transform parent) {
			if (this.parent != null) {
				this.parent.children.Remove(this);
			}
			this.parent = parent;
			if (parent != null) {
				parent.children.Add(this);
			}
		}

		public IEnumerator GetEnumerator () {
			return children.ToArray().GetEnumerator();
		}
	}
}
