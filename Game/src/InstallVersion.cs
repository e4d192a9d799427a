using UnityEngine;

/// <summary>
/// The game version this device first ran, recorded on the first call. Installs older than a
/// change can then keep what they had (PlayerInventoryStorage keeps all slots open below 9.1).
/// </summary>
public static class InstallVersion
{
	/// <summary>
	/// The version of this build.
	/// </summary>
	public const float Current = 9.1f;

	const string Key = "InstallVersion";

	public static float Get()
	{
		if (!PlayerPrefs.HasKey(Key))
		{
			PlayerPrefs.SetFloat(Key, Current);
			PlayerPrefs.Save();
		}
		return PlayerPrefs.GetFloat(Key, Current);
	}
}
