// Stand-in for the Unity engine (UnityEngine): assets (Resources, TextAsset), scenes, device and profiler queries,
// and the few UnityEngine.UI widgets the code touches.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public TextAsset (string text) { bytes = System.Text.Encoding.UTF8.GetBytes (text); }
		internal TextAsset (byte [] bytes, string name) { this.bytes = bytes; this.name = name; }
		public byte [] bytes { get; }
		public string text => System.Text.Encoding.UTF8.GetString (bytes);
	}

	public class ResourceRequest : AsyncOperation { public Object asset { get; internal set; } }

	// Load looks in Engine.Assets, then for a file of that path (any extension) under Engine.ResourcesFolder:
	// .png/.jpg become a Texture2D, anything else a TextAsset.
	public static class Resources
	{
		public static Object Load (string path)
		{
			if (Engine.Assets.TryGetValue (path, out Object asset)) return asset;
			string dir = Path.Combine (Engine.ResourcesFolder, Path.GetDirectoryName (path) ?? "");
			string file = Directory.Exists (dir) ? Directory.GetFiles (dir, Path.GetFileName (path) + ".*").FirstOrDefault () : null;
			if (file == null) return null;
			byte [] bytes = File.ReadAllBytes (file);
			if (file.EndsWith (".png", StringComparison.OrdinalIgnoreCase) || file.EndsWith (".jpg", StringComparison.OrdinalIgnoreCase)) {
				Texture2D t = new Texture2D (2, 2) { name = Path.GetFileNameWithoutExtension (file) };
				t.LoadImage (bytes);
				return t;
			}
			return new TextAsset (bytes, Path.GetFileNameWithoutExtension (file));
		}
		/// <summary>
		/// Completes at once with the asset already loaded, whereas Unity's Resources.LoadAsync
		/// loads in the background and is done only on a later frame.
		/// </summary>
		public static ResourceRequest LoadAsync (string path) => new ResourceRequest { asset = Load (path), progress = 1, isDone = true };
		/// <summary>
		/// Does nothing in this stub, whereas Unity's Resources.UnloadAsset frees the asset's
		/// memory.
		/// </summary>
		public static void UnloadAsset (Object asset) {}
		public static AsyncOperation UnloadUnusedAssets () => new AsyncOperation { progress = 1, isDone = true };
		// Every live object, scene objects and their components and the registered assets alike.
		public static Object [] FindObjectsOfTypeAll (Type type) =>
			Engine.objects.Cast<Object> ().Concat (Engine.objects.SelectMany (g => g.components)).Concat (Engine.Assets.Values).Where (type.IsInstanceOfType).Distinct ().ToArray ();
	}

	public enum BatteryStatus { Unknown, Charging, Discharging, NotCharging, Full }

	public static class SystemInfo
	{
		public static float batteryLevel => Engine.BatteryLevel;
		public static BatteryStatus batteryStatus => Engine.BatteryStatus;
	}
}

namespace UnityEngine.Profiling
{
	public static class Profiler
	{
		public static bool enabled { get; set; }
		public static string logFile { get; set; }
		public static int GetRuntimeMemorySize (Object o) => 0;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (string sceneName) => Engine.LoadScene (sceneName);
	}
}

namespace UnityEngine.Scripting
{
	public sealed class PreserveAttribute : Attribute {}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour { public string text { get; set; } }
	public class InputField : MonoBehaviour { public string text { get; set; } = ""; }

	public class RawImage : MonoBehaviour
	{
		public Texture texture { get; set; }
		/// <summary>
		/// Does nothing in this stub, whereas Unity's RawImage.SetNativeSize resizes the image's
		/// rect to its texture's pixel size.
		/// </summary>
		public void SetNativeSize () {}
	}

	// A click is played by calling onClick.Invoke ().
	public class Button : MonoBehaviour
	{
		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent ();
		public class ButtonClickedEvent
		{
			event Action calls;
			public void AddListener (Action call) => calls += call;
			public void Invoke () => calls?.Invoke ();
		}
	}
}
