using UnityEngine;

public class AchievePlayer
{
	/// <summary>
	/// A positive level yields a level achievement. Anything else logs a warning and returns null.
	/// </summary>
	public static AchieveOption Create(AchieveXml.Player playerXml, Achievement achieve)
	{
		if (playerXml.level > 0)
		{
			return new AchieveLevel(playerXml, achieve);
		}

		Debug.LogWarning("ACHIEVE PLAYER: Invalid player type");
		return null;
	}
}
