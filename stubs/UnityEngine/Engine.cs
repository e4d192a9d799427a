// Stand-in for the Unity engine (UnityEngine): the player loop, driven by the start program or a test.
//   Engine.Frame () / RunFrames (n)   one frame: scene load, Start, FixedUpdate steps, Update, Invoke, coroutines, LateUpdate, end of frame, Destroy
//   Engine.Reset ()                   drops every object, coroutine and invoke; time back to 0
//   Engine.Build (action)              builds objects as a scene load does: Awake/OnEnable once all is built
//   Engine.Pause (bool)                OnApplicationPause / OnApplicationFocus to every script
//   Application.Quit ()                at the end of the frame: OnApplicationQuit, then every scene object disabled and destroyed; no frame runs after
//   Engine.FrameTime, DataFolder, ResourcesFolder, Platform, BatteryLevel, BatteryStatus, Scenes, Assets, Prefab (name)
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Unscaled length of a frame.
		public static float FrameTime = 1f / 60f;
		// Application.persistentDataPath, dataPath and temporaryCachePath are folders under this one.
		public static string DataFolder = Path.Combine (Path.GetTempPath (), "engine-data");
		// Resources.Load reads files here (default: Game/Resources above the working or program folder).
		public static string ResourcesFolder = FindResources ();
		public static RuntimePlatform Platform = RuntimePlatform.WindowsPlayer;
		// What the device tells of its battery (SystemInfo): -1 and Unknown where it tells nothing.
		public static float BatteryLevel = -1;
		public static BatteryStatus BatteryStatus = BatteryStatus.Unknown;
		// Scene name -> builder; SceneManager.LoadScene / Application.LoadLevelAsync run it at the start of the next frame.
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action> ();
		// Resources path (no extension) -> asset (a Prefab, a TextAsset...), looked up before the folder.
		public static readonly Dictionary<string, Object> Assets = new Dictionary<string, Object> ();

		// A new GameObject outside the scene: its scripts get no message; Instantiate brings copies into the scene.
		public static GameObject Prefab (string name) => new GameObject (name) { isAsset = true };

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> live = new List<MonoBehaviour> ();
		internal static readonly List<Object> toDestroy = new List<Object> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		internal const int UpdatePhase = 0, FixedPhase = 1, EndOfFramePhase = 2;
		static int fixedSteps;
		static float fixedTime;
		internal static bool building, inFrame;
		static string sceneToLoad;
		static AsyncOperation sceneLoading;

		internal class Invocation { public MonoBehaviour owner; public string method; public float at, rate; }

		public static void RunFrames (int count) { for (int i = 0; i < count; i++) Frame (); }

		public static void Frame ()
		{
			if (Application.quitRequested) return;
			inFrame = true;
			live.RemoveAll (b => !(b.listed = b.live));
			if (sceneToLoad != null) LoadPendingScene ();
			Time.frameCount++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			float time = Time.time, delta = Time.deltaTime;
			while (Time.fixedDeltaTime > 0 && fixedTime + Time.fixedDeltaTime <= time) {
				fixedTime += Time.fixedDeltaTime;
				fixedSteps++;
				Time.time = fixedTime; Time.deltaTime = Time.fixedDeltaTime;
				RunStarts ();
				Each ("FixedUpdate");
				Physics.Simulate ();
				Resume (FixedPhase);
			}
			Time.time = time; Time.deltaTime = delta;
			RunStarts ();
			Each ("Update");
			foreach (Invocation i in invokes.ToArray ())
				if (Time.time >= i.at && invokes.Contains (i)) {
					if (i.rate > 0) i.at += i.rate; else invokes.Remove (i);
					if (i.owner) Send (i.owner, i.method);
				}
			Resume (UpdatePhase);
			Each ("LateUpdate");
			Resume (EndOfFramePhase);
			while (toDestroy.Count > 0) {
				Object [] list = toDestroy.ToArray ();
				toDestroy.Clear ();
				foreach (Object o in list) DestroyNow (o);
			}
			Input.EndFrame ();
			inFrame = false;
			if (Application.quitRequested) Quit ();
		}

		// The application ends (Application.Quit at the end of the frame): OnApplicationQuit to every
		// script, then the scene unloads, every object disabled and destroyed (OnDisable, OnDestroy).
		internal static void Quit ()
		{
			Message (SceneObjects (), "OnApplicationQuit", null, SendMessageOptions.DontRequireReceiver);
			foreach (GameObject g in SceneObjects ().Where (g => g.transform.parent == null)) DestroyNow (g);
		}

		public static void Reset ()
		{
			foreach (GameObject g in SceneObjects ()) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; objects.Remove (g); }
			live.Clear (); toDestroy.Clear (); coroutines.Clear (); invokes.Clear ();
			Time.time = 0; Time.deltaTime = 0; Time.frameCount = 0; Time.timeScale = 1;
			fixedTime = 0; fixedSteps = 0; sceneToLoad = null; sceneLoading = null; inFrame = false;
			Application.openedURLs.Clear (); Application.quitRequested = false;
			BatteryLevel = -1; BatteryStatus = BatteryStatus.Unknown;
			Input.Reset (); Physics.touching.Clear ();
		}

		// The application going to the background (true) or coming back: OnApplicationPause and OnApplicationFocus to every script.
		public static void Pause (bool paused)
		{
			Message (SceneObjects (), "OnApplicationPause", paused, SendMessageOptions.DontRequireReceiver);
			Message (SceneObjects (), "OnApplicationFocus", !paused, SendMessageOptions.DontRequireReceiver);
		}

		// Builds as the engine loads a scene: the scripts added meanwhile get Awake and OnEnable only once
		// all of it is built (their fields set, references made). Scene loads run their builder this way.
		public static void Build (Action build)
		{
			bool outer = building;
			building = true;
			try { build (); } finally { building = outer; }
			if (!outer) foreach (GameObject g in SceneObjects ()) foreach (Component c in g.components.ToArray ()) c.Refresh ();
		}

		internal static IEnumerable<GameObject> SceneObjects () => objects.Where (g => g.inScene).ToArray ();

		static void RunStarts ()
		{
			for (int i = 0; i < live.Count; i++) {
				MonoBehaviour b = live [i];
				if (b.live && !b.started) { b.started = true; Send (b, "Start"); }
			}
		}

		static void Each (string message)
		{
			int count = live.Count;
			for (int i = 0; i < count; i++) {
				MonoBehaviour b = live [i];
				if (b.live && b.started) Send (b, message);
			}
		}

		// Scenes

		internal static AsyncOperation LoadScene (string name)
		{
			sceneToLoad = name;
			return sceneLoading = new AsyncOperation ();
		}

		static void LoadPendingScene ()
		{
			string name = sceneToLoad;
			AsyncOperation op = sceneLoading;
			sceneToLoad = null;
			if (!Scenes.TryGetValue (name, out Action build)) { Debug.LogError ("Scene '" + name + "' is not registered with Engine.Scenes"); return; }
			foreach (GameObject g in SceneObjects ().Where (g => g.transform.parent == null && !g.keepOnLoad)) DestroyNow (g);
			Build (build);
			op.progress = 1; op.isDone = true;
		}

		// Messages

		static readonly Dictionary<(Type, string), MethodInfo []> methods = new Dictionary<(Type, string), MethodInfo []> ();

		static MethodInfo [] Methods (Type type, string name)
		{
			if (methods.TryGetValue ((type, name), out MethodInfo [] found)) return found;
			found = new MethodInfo [0];
			for (Type t = type; t != null && t != typeof (MonoBehaviour); t = t.BaseType) {
				found = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where (m => m.Name == name && m.GetParameters ().Length <= 1).ToArray ();
				if (found.Length > 0) break;
			}
			return methods [(type, name)] = found;
		}

		// Calls the named method of a script (with the argument if it takes one) and returns what it returns.
		internal static object Call (Component target, string name, object arg, bool hasArg) => Call (target, name, arg, hasArg, out _);
		static object Call (Component target, string name, object arg, bool hasArg, out bool found)
		{
			MethodInfo [] candidates = Methods (target.GetType (), name);
			MethodInfo m = candidates.FirstOrDefault (c => c.GetParameters ().Length == 1 && hasArg && (arg == null ? !c.GetParameters () [0].ParameterType.IsValueType : c.GetParameters () [0].ParameterType.IsInstanceOfType (arg)))
				?? candidates.FirstOrDefault (c => c.GetParameters ().Length == 0);
			found = m != null;
			if (m == null) return null;
			try { return m.Invoke (target, m.GetParameters ().Length == 1 ? new [] { arg } : null); }
			catch (TargetInvocationException e) { Debug.LogException (e.InnerException); return null; }
		}

		// A message to one script; a method returning IEnumerator runs as a coroutine.
		internal static bool Send (Component target, string name, object arg = null, bool hasArg = false)
		{
			object result = Call (target, name, arg, hasArg, out bool found);
			if (result is IEnumerator e && target is MonoBehaviour b) StartCoroutine (b, e, null);
			return found;
		}

		// A message no script receives logs an error unless the sender said it needs no receiver; the game goes on.
		internal static void Message (IEnumerable<GameObject> targets, string name, object arg, SendMessageOptions options, string call = "SendMessage")
		{
			bool found = false;
			foreach (GameObject g in targets.ToArray ())
				if (g.activeInHierarchy)
					foreach (Component c in g.components.ToArray ())
						if (c is MonoBehaviour && !c.destroyed) found |= Send (c, name, arg, arg != null);
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError (call + " " + name + " has no receiver!");
		}

		// Coroutines

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (!owner.gameObject.activeInHierarchy) { Debug.LogError ("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!"); return null; }
			Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			c.stack.Push (routine);
			coroutines.Add (c);
			Step (c);
			return c;
		}

		internal static void StopCoroutines (MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in coroutines.Where (c => c.owner == owner && (match == null || match (c))).ToArray ()) { c.done = true; coroutines.Remove (c); }
		}

		static void Resume (int phase)
		{
			int now = phase == FixedPhase ? fixedSteps : Time.frameCount;
			foreach (Coroutine c in coroutines.ToArray ())
				if (!c.done && c.phase == phase && now > c.afterFrame && (c.waitUntil == null || c.waitUntil ())) Step (c);
		}

		static void Step (Coroutine c)
		{
			while (c.stack.Count > 0 && !c.done) {
				IEnumerator top = c.stack.Peek ();
				bool more;
				try { more = top.MoveNext (); }
				catch (Exception e) { Debug.LogException (e); break; }
				if (!more) { c.stack.Pop (); continue; }
				object y = top.Current;
				if (y is IEnumerator inner) { c.stack.Push (inner); continue; }
				if (y is Coroutine other && other.done) continue;
				c.phase = y is WaitForFixedUpdate ? FixedPhase : y is WaitForEndOfFrame ? EndOfFramePhase : UpdatePhase;
				c.afterFrame = c.phase == FixedPhase ? fixedSteps : c.phase == EndOfFramePhase ? Time.frameCount - 1 : Time.frameCount;
				float until = y is WaitForSeconds w ? Time.time + w.seconds : 0;
				c.waitUntil = y switch {
					WaitForSeconds _ => () => Time.time >= until,
					Coroutine o => () => o.done,
					AsyncOperation op => () => op.isDone,
					_ => null
				};
				return;
			}
			c.done = true;
			coroutines.Remove (c);
		}

		// Destruction

		internal static void DestroyNow (Object o)
		{
			if (o == null) return;
			if (o is GameObject g) {
				foreach (Transform child in g.transform) DestroyNow (child.gameObject);
				Component [] components = g.components.ToArray ();
				// As in Unity, every script is disabled and told of its end while its object's other
				// components can still be reached.
				foreach (Component c in components) if (c is MonoBehaviour m && m.live) { m.live = false; Send (c, "OnDisable"); }
				foreach (Component c in components) if (c is MonoBehaviour m && m.awoken) { m.awoken = false; Send (c, "OnDestroy"); }
				g.destroyed = true;
				foreach (Component c in components) DestroyComponent (c);
				g.transform.parent?.children.Remove (g.transform);
				objects.Remove (g);
			} else if (o is Component c) {
				DestroyComponent (c);
				c.gameObject.components.Remove (c);
			} else o.destroyed = true;
		}

		static void DestroyComponent (Component c)
		{
			bool awake = c is MonoBehaviour m && m.awoken;
			c.destroyed = true;
			c.Refresh ();
			if (awake) Send (c, "OnDestroy");
			invokes.RemoveAll (i => i.owner == c);
		}

		// Instantiate: copies a GameObject with its children, components and their field values;
		// references into the copied hierarchy point at the copies.

		internal static Object Clone (Object original, Transform parent, Vector3? position = null, Quaternion? rotation = null)
		{
			if (original is Component oc) return ((GameObject) Clone (oc.gameObject, parent, position, rotation)).components [oc.gameObject.components.IndexOf (oc)];
			if (!(original is GameObject og)) { Object copy = original.CloneMembers (); copy.name = original.name + "(Clone)"; return copy; }
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject root = CopyTree (og, map);
			root.name = og.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> p in map)
				if (p.Key is Component && !(p.Key is Transform)) CopyFields (p.Key, p.Value, p.Key.GetType (), map);
			root.transform.SetParent (parent, false);
			if (position.HasValue) root.transform.position = position.Value;
			if (rotation.HasValue) root.transform.rotation = rotation.Value;
			root.isAsset = false;
			root.RefreshTree ();
			return root;
		}

		static GameObject CopyTree (GameObject g, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject (g.name) { isAsset = true, tag = g.tag, layer = g.layer };
			copy.SetActive (g.activeSelf);
			map [g] = copy;
			map [g.transform] = copy.transform;
			copy.transform.localPosition = g.transform.localPosition;
			copy.transform.localRotation = g.transform.localRotation;
			copy.transform.localScale = g.transform.localScale;
			foreach (Component c in g.components.Where (c => !c.destroyed && !(c is Transform))) {
				Component cc = (Component) Activator.CreateInstance (c.GetType (), true);
				cc.gameObject = copy;
				copy.components.Add (cc);
				map [c] = cc;
			}
			foreach (Transform child in g.transform) {
				GameObject cg = CopyTree (child.gameObject, map);
				cg.transform.SetParent (copy.transform, false);
				cg.isAsset = false;
			}
			return copy;
		}

		static readonly Assembly engine = typeof (Engine).Assembly;

		// What the engine serializes: fields of plain, engine object, list, array and [Serializable] types
		// (all of the engine's own components, the public or [SerializeField] ones of the game's scripts).
		static void CopyFields (object from, object to, Type type, Dictionary<Object, Object> map)
		{
			for (Type t = type; t != null && t != typeof (Component); t = t.BaseType)
				if (t != typeof (MonoBehaviour)) foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((t.Assembly == engine || ((f.IsPublic || f.IsDefined (typeof (SerializeField))) && !f.IsInitOnly)) && !f.IsDefined (typeof (NonSerializedAttribute)) && Serialized (f.FieldType))
						f.SetValue (to, CopyValue (f.GetValue (from), map));
		}

		// As the engine's serializer leaves a new script: its serialized strings, arrays and lists empty
		// rather than null, its [Serializable] class fields made, and so on inside those objects and the
		// elements of their arrays and lists, down to the serializer's depth limit (10).
		internal static void SetSerializedDefaults (Component c) => SetSerializedDefaults (c, c.GetType (), 0);

		static void SetSerializedDefaults (object o, Type type, int depth)
		{
			for (Type t = type; t != null && t.Assembly != engine && t != typeof (object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					Type ft = f.FieldType;
					if (f.IsInitOnly || f.IsDefined (typeof (NonSerializedAttribute)) || !(f.IsPublic || f.IsDefined (typeof (SerializeField))) || !Serialized (ft) || typeof (Object).IsAssignableFrom (ft) || ft.IsValueType) continue;
					object v = f.GetValue (o) ?? NewValue (ft, depth);
					if (v == null) continue;
					f.SetValue (o, v);
					if (v is IList list) {
						Type et = ft.IsArray ? ft.GetElementType () : ft.GetGenericArguments () [0];
						if (et.IsClass && et != typeof (string) && !typeof (Object).IsAssignableFrom (et))
							for (int i = 0; i < list.Count; i++)
								if ((list [i] = list [i] ?? NewValue (et, depth + 1)) != null) SetSerializedDefaults (list [i], et, depth + 1);
					} else if (!(v is string)) SetSerializedDefaults (v, ft, depth + 1);
				}
		}

		// A new empty value of a serialized type: "", an empty array or list, a new [Serializable] object.
		static object NewValue (Type t, int depth) =>
			t == typeof (string) ? "" : t.IsArray ? Array.CreateInstance (t.GetElementType (), 0)
			: t.IsClass && !typeof (Object).IsAssignableFrom (t) && depth < 10 && t.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null ? Activator.CreateInstance (t, true) : null;

		static bool Serialized (Type t) =>
			t.IsValueType || t == typeof (string) || typeof (Object).IsAssignableFrom (t)
			|| (t.IsArray && Serialized (t.GetElementType ()))
			|| (t.IsGenericType && t.GetGenericTypeDefinition () == typeof (List<>) && Serialized (t.GetGenericArguments () [0]))
			|| (t.IsClass && !t.IsAbstract && t.IsDefined (typeof (SerializableAttribute), false) && t.Assembly != typeof (object).Assembly && !typeof (Delegate).IsAssignableFrom (t));

		static object CopyValue (object v, Dictionary<Object, Object> map)
		{
			switch (v) {
			case null: return null;
			case Object o: return map.TryGetValue (o, out Object m) ? m : o;
			case string _: return v;
			case Array a:
				Array copy = Array.CreateInstance (a.GetType ().GetElementType (), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue (CopyValue (a.GetValue (i), map), i);
				return copy;
			case IList list when v.GetType ().IsGenericType && v.GetType ().GetGenericTypeDefinition () == typeof (List<>):
				IList l = (IList) Activator.CreateInstance (v.GetType ());
				foreach (object e in list) l.Add (CopyValue (e, map));
				return l;
			}
			Type t = v.GetType ();
			if (t.IsValueType || t.Assembly == typeof (object).Assembly || !t.IsDefined (typeof (SerializableAttribute), false)) return v;
			object c = Activator.CreateInstance (t, true);
			CopyFields (v, c, t, map);
			return c;
		}

		static string FindResources ()
		{
			foreach (string start in new [] { Directory.GetCurrentDirectory (), AppContext.BaseDirectory })
				for (DirectoryInfo d = new DirectoryInfo (start); d != null; d = d.Parent) {
					string p = Path.Combine (d.FullName, "Game", "Resources");
					if (Directory.Exists (p)) return p;
				}
			return Path.Combine (Directory.GetCurrentDirectory (), "Game", "Resources");
		}
	}
}
