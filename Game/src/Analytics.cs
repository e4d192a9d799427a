using UnityEngine;

/// <summary>
/// Game events go to the log; no analytics service is contacted.
/// </summary>
public static class Analytics
{
	/// <summary>
	/// The parameters are "key:value" texts.
	/// </summary>
	public static void LogEvent(string name, params string[] parameters)
	{
		Debug.Log("ANALYTICS: " + name + (parameters.Length > 0 ? " " + string.Join(", ", parameters) : string.Empty));
	}

	public static void LogError(string message, string detail, string source)
	{
		Debug.LogError("ANALYTICS: " + message + " (" + source + "): " + detail);
	}
}
