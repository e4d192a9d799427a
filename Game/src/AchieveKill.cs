/*
 * Counts kills of one mob type, or of any mob when the configured enemy is "Any". The count is
 * saved per character under a key made from the title and the mob ID. Start resumes it and
 * subscribes to the master database's kill event only while below the target. Each matching kill
 * adds one and saves, and at the target the handler unsubscribes and activates.
 */
using UnityEngine;
using chunk = Blocksters.Terrain.chunk;

public class AchieveKill : AchieveOption
{
	protected byte mobID;
	protected int count;
	protected int killed;

	public AchieveKill(AchieveXml.Kill killXml, Achievement achieve)
		: base (achieve)
	{
		// 255 marks the "Any" wildcard. Any other enemy name is parsed into the mob enum and
		// narrowed to a byte.
		mobID = (killXml.enemy == "Any")
			? (byte)255
			: (byte)Helper.ParseEnum<chunk.MOBTypes>(killXml.enemy);
		count = killXml.count;
	}

	public string PrefsKey()
	{
		return "Achieve: "+achieve.title+" kill "+mobID;
	}

	public override string GetDesc()
	{
		// The number is left out when the target is 1. With a target of 3 the text reads "Kill 3 "
		// followed by the mob name.
		string s = "Kill "+(count > 1 ? count+" " : string.Empty);
		if (mobID != 255)
		{
			chunk.MOBTypes mobtype = (chunk.MOBTypes)mobID;
			s += com.quavarex.i18n.T.Mobs(mobtype.ToString());
		}
		else
		{
			s += com.quavarex.i18n.T.Mobs("Enemy");
		}
		s += ".";

		return s;
	}

	public override void SetBar(UIFilledSprite bar, UILabel count, bool rewardClaimed)
	{
		// The display is clamped to the target, and a claimed reward shows the bar full.
		int drawKilled = Mathf.Min(killed, this.count);
		if (rewardClaimed)
		{
			drawKilled = this.count;
		}

		bar.fillAmount = (float)(drawKilled) / (float)this.count;
		count.text = drawKilled+"/"+this.count;
	}

	public override void Start()
	{
		killed = CharPrefs.Current().GetInt(PrefsKey(), 0);

		MasterDatabase masterData = MasterDatabase.instance;
		masterData.OnKilledEvent -= OnKilled;

		if (killed < count)
		{
			masterData.OnKilledEvent += OnKilled;
		}
	}

	public override bool Verify()
	{
		return (killed >= count);
	}

	void OnKilled(byte mob, InvBaseItem hitBy)
	{
		if (killed >= count)
		{
			return;
		}

		if (mobID == 255 || mobID == mob)
		{
			if (++killed == count)
			{
				MasterDatabase.instance.OnKilledEvent -= OnKilled;
				Activate();
			}

			CharPrefs.Current().SetInt(PrefsKey(), killed);
		}
	}
}
