using System;
using UnityEngine;

/// <summary>
/// The daily gift: one a day per character. Missing a day resets the streak before the next gift.
/// </summary>
public class AlmeFents : MonoBehaviour
{
	public static AlmeFents instance;

	public event Action OnGiftReceived;
	public event Action OnDailyReset;

	const string DayKey = "AlmeFents: day";

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Takes today's gift; false when it was already taken today.
	/// </summary>
	public bool ReceiveGift()
	{
		var prefs = CharPrefs.Current();
		int today = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerDay);
		int last = prefs.GetInt(DayKey, 0);
		if (last == today)
			return false;

		if (last != today - 1 && OnDailyReset != null)
			OnDailyReset();

		prefs.SetInt(DayKey, today);
		if (OnGiftReceived != null)
			OnGiftReceived();
		return true;
	}
}
