/*
 * Tracks a streak of consecutive daily gifts for one achievement and saves the streak per
 * character under a key built from the achievement title. Start loads the saved streak and
 * subscribes to the gift and reset events only while the target is unmet. Each gift raises the
 * streak and a daily reset sets it back to zero. Reaching the target unsubscribes both handlers
 * and calls Activate.
 */
using UnityEngine;

public class AchieveAlmeFent : AchieveOption
{
	int count;
	int complete;

	public AchieveAlmeFent(AchieveXml.AlmeFent xml, Achievement achieve)
		: base (achieve)
	{
		count = xml.count;
	}

	string PrefsKey()
	{
		return "Achieve: "+achieve.title+" daily";
	}

	public override string GetDesc()
	{
		//Receive {0} consecutive daily gifts.
		return com.quavarex.i18n.T.Achievements(	"Receive {0} consecutive daily gifts.", count.ToString());
	}

	public override void SetBar(UIFilledSprite bar, UILabel count, bool rewardClaimed)
	{
		if (rewardClaimed)
		{
			complete = this.count;
		}

		// Fill is the streak over the target, so 3 of 7 gives about 0.43.
		bar.fillAmount = (float)complete / this.count;
		count.text = complete+"/"+this.count;
	}

	public override void Start()
	{
		complete = CharPrefs.Current().GetInt(PrefsKey(), 0);

		AlmeFents daily = AlmeFents.instance;

		// Handlers are removed before any re-adding, so calling Start again does not subscribe
		// them twice.
		daily.OnGiftReceived -= OnGiftReceived;
		daily.OnDailyReset -= OnDailyReset;
		if (complete < count)
		{
			daily.OnGiftReceived += OnGiftReceived;
			daily.OnDailyReset += OnDailyReset;
		}
	}

	void OnGiftReceived()
	{
		if (complete >= count)
		{
			return;
		}

		// The increment comes before the compare: with a target of 7 and a streak of 6, this gift
		// makes 7, so Activate runs once. The new value is still saved below.
		if (++complete == count)
		{
			AlmeFents daily = AlmeFents.instance;
			daily.OnGiftReceived -= OnGiftReceived;
			daily.OnDailyReset -= OnDailyReset;
			Activate();
		}

		CharPrefs.Current().SetInt(PrefsKey(), complete);
	}

	void OnDailyReset()
	{
		complete = 0;
		CharPrefs.Current().SetInt(PrefsKey(), complete);
	}

	public override bool Verify()
	{
		return (complete >= count);
	}
}
