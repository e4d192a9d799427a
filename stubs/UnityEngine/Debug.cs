// Stand-in for the Unity engine (UnityEngine): the log goes to the console.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log (object message) { System.Console.WriteLine (message); }
		public static void LogWarning (object message) { System.Console.WriteLine ("Warning: " + message); }
		public static void LogError (object message) { System.Console.Error.WriteLine ("Error: " + message); }
	}

	public static class Time
	{
		// Advanced by the frame loop of the start program.
		public static float time;
	}
}
