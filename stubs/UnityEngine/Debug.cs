// Stand-in for the Unity engine (UnityEngine): the log goes to the console; time and application state come from the frame loop (Engine).
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log (object message) { System.Console.WriteLine (message); }
		public static void Log (object message, Object context) { Log (message); }
		public static void LogWarning (object message) { System.Console.WriteLine ("Warning: " + message); }
		public static void LogWarning (object message, Object context) { LogWarning (message); }
		public static void LogError (object message) { System.Console.Error.WriteLine ("Error: " + message); }
		public static void LogError (object message, Object context) { LogError (message); }
		public static void LogException (System.Exception exception) { System.Console.Error.WriteLine ("Exception: " + exception); }
	}

	public static class Time
	{
		// Advanced by Engine.Frame; time and deltaTime read the fixed step inside FixedUpdate.
		public static float time { get; set; }
		public static float deltaTime { get; internal set; }
		public static float smoothDeltaTime => deltaTime;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1;
		public static int frameCount { get; internal set; }
		static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew ();
		public static float realtimeSinceStartup => (float) clock.Elapsed.TotalSeconds;
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, FlashPlayer, NaCl }

	public static class Application
	{
		public static RuntimePlatform platform => Engine.Platform;
		public static bool isPlaying => true;
		static string Folder (string name) => Directory.CreateDirectory (Path.Combine (Engine.DataFolder, name)).FullName;
		public static string persistentDataPath => Folder ("persistent");
		public static string dataPath => Folder ("data");
		public static string temporaryCachePath => Folder ("cache");

		// Links the game opened, for the start program or a test to read; the address is printed, as a browser would open it.
		public static readonly List<string> openedURLs = new List<string> ();
		public static void OpenURL (string url) { openedURLs.Add (url); System.Console.WriteLine ("OpenURL: " + url); }
		public static bool quitRequested { get; internal set; }
		public static void Quit ()
		{
			if (quitRequested) return;
			quitRequested = true;
			if (!Engine.inFrame) Engine.Quit ();
		}
		public static AsyncOperation LoadLevelAsync (string name) => Engine.LoadScene (name);
	}
}
