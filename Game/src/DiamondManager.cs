using UnityEngine;

/// <summary>
/// The diamond balance, the in-game currency, kept in PlayerPrefs across runs. Callers check
/// amount before they Spend.
/// </summary>
public static class DiamondManager
{
	const string Key = "Diamonds";

	public static int amount
	{
		get { return PlayerPrefs.GetInt(Key, 0); }
	}

	public static void Award(int count)
	{
		Store(amount + count);
	}

	public static void Spend(int count)
	{
		Store(amount - count);
	}

	static void Store(int value)
	{
		PlayerPrefs.SetInt(Key, value);
		PlayerPrefs.Save();
		Debug.Log("DIAMONDS: " + value);
	}
}
