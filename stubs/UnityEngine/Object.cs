// Stand-in for the Unity engine (UnityEngine): the object model the game's scripts derive from.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public string name {
			get => this is Component c && (object) c.gameObject != null ? c.gameObject.name : objectName;
			set { if (this is Component c && (object) c.gameObject != null) c.gameObject.name = value; else objectName = value; }
		}

		static bool Alive (Object o) => (object) o != null && !o.destroyed;
		public static implicit operator bool (Object o) => Alive (o);
		public static bool operator == (Object a, Object b) => (object) a == null ? !Alive (b) : (object) b == null ? !Alive (a) : ReferenceEquals (a, b);
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object o) => o is Object x ? this == x : o == null && !Alive (this);
		public override int GetHashCode () => base.GetHashCode ();
		public override string ToString () => name + " (" + GetType ().Name + ")";

		// Destroyed at the end of the frame (GameObjects with their children and components).
		public static void Destroy (Object obj) { if (Alive (obj)) Engine.toDestroy.Add (obj); }
		public static void DestroyImmediate (Object obj) => Engine.DestroyNow (obj);
		public static void DontDestroyOnLoad (Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			// This marks the root of whatever hierarchy the object is in, unlike Unity, which
			// applies DontDestroyOnLoad only to root objects and warns for children.
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object FindObjectOfType (Type type) => FindObjectsOfType (type).FirstOrDefault ();
		public static T FindObjectOfType<T> () where T : Object => (T) FindObjectOfType (typeof (T));
		public static T [] FindObjectsOfType<T> () where T : Object => FindObjectsOfType (typeof (T)).Cast<T> ().ToArray ();
		public static Object [] FindObjectsOfType (Type type)
		{
			IEnumerable<GameObject> active = Engine.SceneObjects ().Where (g => g.activeInHierarchy);
			// Any type that GameObject can be assigned to, Object included, yields only the active
			// GameObjects here, whereas Unity's search for Object also returns loaded components.
			if (type.IsAssignableFrom (typeof (GameObject))) return active.ToArray ();
			return active.SelectMany (g => g.components).Where (c => !c.destroyed && type.IsInstanceOfType (c)).ToArray ();
		}

		public static T Instantiate<T> (T original) where T : Object => (T) Engine.Clone (original, null);
		public static T Instantiate<T> (T original, Transform parent) where T : Object => (T) Engine.Clone (original, parent);
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T copy = (T) Engine.Clone (original, null);
			Transform t = (copy as GameObject)?.transform ?? (copy as Component)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
			return copy;
		}
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) => Instantiate<Object> (original, position, rotation);

		internal virtual Object CloneMembers () => (Object) MemberwiseClone ();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public bool CompareTag (string tag) => gameObject.CompareTag (tag);
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public Component GetComponent (Type type) => gameObject.GetComponent (type);
		public Component GetComponent (string type) => gameObject.GetComponent (type);
		public T [] GetComponents<T> () => gameObject.GetComponents<T> ();
		public T GetComponentInChildren<T> () => gameObject.GetComponentInChildren<T> ();
		public T [] GetComponentsInChildren<T> (bool includeInactive = false) => gameObject.GetComponentsInChildren<T> (includeInactive);
		public T GetComponentInParent<T> () => gameObject.GetComponentInParent<T> ();
		public void SendMessage (string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => gameObject.SendMessage (method, value, options);
		public void SendMessage (string method, SendMessageOptions options) => gameObject.SendMessage (method, null, options);
		public void BroadcastMessage (string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => gameObject.BroadcastMessage (method, value, options);
		public void BroadcastMessage (string method, SendMessageOptions options) => gameObject.BroadcastMessage (method, null, options);
		public void SendMessageUpwards (string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => gameObject.SendMessageUpwards (method, value, options);

		// The legacy shortcuts to a sibling component.
		public AudioSource audio => GetComponent<AudioSource> ();

		// Called when the owner's activity or the component's enabled state may have changed.
		internal virtual void Refresh () {}
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled { get => on; set { if (on != value) { on = value; Refresh (); } } }
		public bool isActiveAndEnabled => on && gameObject.activeInHierarchy;
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool keepOnLoad, isAsset;
		bool activeSelfValue = true;

		public GameObject () : this ("New Game Object") {}
		public GameObject (string name) { this.name = name; AddComponent<Transform> (); Engine.objects.Add (this); }

		public Transform transform => (Transform) components [0];
		public GameObject gameObject => this;
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public bool CompareTag (string tag) => this.tag == tag;

		// A prefab or other asset is not in the scene: its scripts get no messages until it is instantiated.
		internal bool inScene => !transform.root.gameObject.isAsset && !destroyed;
		public bool activeSelf => activeSelfValue;
		public bool activeInHierarchy => activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool active { get => activeInHierarchy; set => SetActive (value); }
		public void SetActive (bool value)
		{
			if (activeSelfValue == value) return;
			activeSelfValue = value;
			RefreshTree ();
		}
		public void SetActiveRecursively (bool value)
		{
			activeSelfValue = value;
			foreach (Transform child in transform) child.gameObject.SetActiveRecursively (value);
			RefreshTree ();
		}
		internal void RefreshTree ()
		{
			foreach (Component c in components.ToArray ()) c.Refresh ();
			foreach (Transform child in transform) child.gameObject.RefreshTree ();
		}

		public T AddComponent<T> () where T : Component => (T) AddComponent (typeof (T));
		public Component AddComponent (Type type)
		{
			Component component = (Component) Activator.CreateInstance (type, true);
			component.gameObject = this;
			components.Add (component);
			Engine.SetSerializedDefaults (component);
			foreach (RequireComponent r in type.GetCustomAttributes<RequireComponent> (true))
				if (GetComponent (r.m_Type0) == null) AddComponent (r.m_Type0);
			component.Refresh ();
			return component;
		}

		IEnumerable<Component> Live => components.Where (c => !c.destroyed);
		public T GetComponent<T> () => Live.OfType<T> ().FirstOrDefault ();
		public Component GetComponent (Type type) => Live.FirstOrDefault (type.IsInstanceOfType);
		public Component GetComponent (string type) => Live.FirstOrDefault (c => c.GetType ().Name == type);
		public T [] GetComponents<T> () => Live.OfType<T> ().ToArray ();
		IEnumerable<GameObject> Tree (bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) yield break;
			yield return this;
			foreach (Transform child in transform) foreach (GameObject g in child.gameObject.Tree (includeInactive)) yield return g;
		}
		public T GetComponentInChildren<T> () => Tree (false).SelectMany (g => g.Live).OfType<T> ().FirstOrDefault ();
		public T [] GetComponentsInChildren<T> (bool includeInactive = false) => Tree (includeInactive).SelectMany (g => g.Live).OfType<T> ().ToArray ();
		/// <summary>
		/// This searches parents whether they are active or not, while Unity's parameterless
		/// GetComponentInParent returns components only from active GameObjects.
		/// </summary>
		public T GetComponentInParent<T> ()
		{
			for (Transform t = transform; t != null; t = t.parent) { T c = t.gameObject.GetComponent<T> (); if (c != null) return c; }
			return default;
		}

		public static GameObject Find (string name)
		{
			string [] path = name.Trim ('/').Split ('/');
			foreach (GameObject g in Engine.SceneObjects ())
				if (g.name == path [0] && g.activeInHierarchy && (path.Length == 1 || g.transform.parent == null)) {
					Transform t = path.Length == 1 ? g.transform : g.transform.Find (string.Join ("/", path.Skip (1)));
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
			return null;
		}
		public static GameObject [] FindGameObjectsWithTag (string tag) => Engine.SceneObjects ().Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		public static GameObject FindGameObjectWithTag (string tag) => FindGameObjectsWithTag (tag).FirstOrDefault ();
		public static GameObject FindWithTag (string tag) => FindGameObjectWithTag (tag);

		public void SendMessage (string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => Engine.Message (new [] { this }, method, value, options);
		public void SendMessage (string method, SendMessageOptions options) => SendMessage (method, null, options);
		public void BroadcastMessage (string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => Engine.Message (Tree (false), method, value, options, "BroadcastMessage");
		public void BroadcastMessage (string method, SendMessageOptions options) => BroadcastMessage (method, null, options);
		public void SendMessageUpwards (string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			List<GameObject> chain = new List<GameObject> ();
			for (Transform t = transform; t != null; t = t.parent) chain.Add (t.gameObject);
			Engine.Message (chain, method, value, options, "SendMessageUpwards");
		}

		public static GameObject CreatePrimitive (PrimitiveType type)
		{
			GameObject go = new GameObject (type.ToString ());
			go.AddComponent<MeshFilter> ();
			go.AddComponent<MeshRenderer> ();
			// Every primitive but the sphere gets a BoxCollider here, whereas Unity gives capsules
			// and cylinders a CapsuleCollider and planes and quads a MeshCollider.
			if (type == PrimitiveType.Sphere) go.AddComponent<SphereCollider> (); else go.AddComponent<BoxCollider> ();
			return go;
		}
	}
}
