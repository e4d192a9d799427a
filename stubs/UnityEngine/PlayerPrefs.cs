// Stand-in for the Unity engine (UnityEngine.PlayerPrefs): the values are kept in PlayerPrefs.json in the
// engine's data folder (Engine.DataFolder), written at each change.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, string> values;

		// Each value starts with "i:", "f:" or "s:", so that ints, floats and strings stay apart as in the engine.
		static Dictionary<string, string> Values {
			get {
				string path = Path.Combine (Engine.DataFolder, "PlayerPrefs.json");
				if (path != file) {
					file = path;
					values = File.Exists (path) ? JsonSerializer.Deserialize<Dictionary<string, string>> (File.ReadAllText (path)) : new Dictionary<string, string> ();
				}
				return values;
			}
		}

		static string Get (string key, string kind)
		{
			return Values.TryGetValue (key, out string value) && value.StartsWith (kind) ? value.Substring (2) : null;
		}

		static void Set (string key, string kind, string value)
		{
			Values [key] = kind + value;
			Save ();
		}

		public static int GetInt (string key, int defaultValue = 0) { string v = Get (key, "i:"); return v == null ? defaultValue : int.Parse (v); }
		public static float GetFloat (string key, float defaultValue = 0) { string v = Get (key, "f:"); return v == null ? defaultValue : float.Parse (v, CultureInfo.InvariantCulture); }
		public static string GetString (string key, string defaultValue = "") { return Get (key, "s:") ?? defaultValue; }
		public static void SetInt (string key, int value) { Set (key, "i:", value.ToString ()); }
		public static void SetFloat (string key, float value) { Set (key, "f:", value.ToString ("R", CultureInfo.InvariantCulture)); }
		public static void SetString (string key, string value) { Set (key, "s:", value); }
		public static bool HasKey (string key) { return Values.ContainsKey (key); }
		public static void DeleteKey (string key) { if (Values.Remove (key)) Save (); }

		public static void Save ()
		{
			var all = Values;
			Directory.CreateDirectory (Path.GetDirectoryName (file));
			File.WriteAllText (file, JsonSerializer.Serialize (all));
		}
	}
}
