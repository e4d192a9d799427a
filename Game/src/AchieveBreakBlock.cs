/*
 * Counts blocks the player destroys and unlocks the achievement at the configured count. When a
 * tool is configured, only blocks broken with that tool count. The constructor builds the tool
 * item once. Its base ID filters Digger.OnDestroyBlock events and also goes into the saved counter
 * key, so the same title with different tools keeps separate counts. Start resumes the saved count
 * and listens only while short of the target.
 */
using UnityEngine;

public class AchieveBreakBlock : AchieveOption
{
	InvGameItem		tool;
	int count;
	int broken;

	public AchieveBreakBlock(AchieveXml.BreakBlock breakblockXml, Achievement achieve)
		: base (achieve)
	{
		if (!string.IsNullOrEmpty(breakblockXml.tool))
		{
			tool = InvDatabase.CreateItem(breakblockXml.tool, (byte)0, 1);
		}
		count = breakblockXml.count;
	}

	public string PrefsKey()
	{
		// With a tool the key ends in its base ID after " break ". Without one it ends right after
		// " break ".
		return "Achieve: "+achieve.title+" break "+ (tool != null ? tool.baseItemID.ToString() : string.Empty);
	}

	public override string GetDesc()
	{
		if (tool != null)
		{
			return com.quavarex.i18n.T.Achievements(	"Break {0} blocks with the {1}.", count.ToString(), com.quavarex.i18n.T.ItemNames(tool.name));
		}
		//"Break {0} blocks."
		return com.quavarex.i18n.T.Achievements(	"Break {0} blocks.", count.ToString());
	}


	public override void SetBar(UIFilledSprite bar, UILabel count, bool rewardClaimed)
	{
		if (rewardClaimed)
		{
			broken = this.count;
		}

		bar.fillAmount = (float)broken / this.count;
		count.text = broken+"/"+this.count;
	}

	public override void Start()
	{
		broken = CharPrefs.Current().GetInt(PrefsKey(), 0);

		// The handler is removed first, so calling Start again cannot register it twice. It is
		// added back only while progress is below the target.
		Digger.OnDestroyBlock -= OnDestroyBlock;

		if (broken < count)
		{
			Digger.OnDestroyBlock += OnDestroyBlock;
		}
	}

	void OnDestroyBlock(Blocksters.Terrain.chunk.Block block, Blocksters.MathLib.Vector3i pos)
	{
		AchievementManager manager = AchievementManager.instance;

		if (tool != null)
		{
			// Only the weapon slot is checked, and it is compared by base ID.
			InvGameItem weapon = manager.equipment.GetItem(InvBaseItem.Slot.Weapon);
			if (weapon != null && tool.baseItemID == weapon.baseItemID)
			{
				AddDestroyedBlock(manager);
			}
		}
		else
		{
			AddDestroyedBlock(manager);
		}
	}

	void AddDestroyedBlock(AchievementManager manager)
	{
		// Guards against events that still arrive after the target is reached.
		if (broken >= count)
		{
			return;
		}

		// The handler stops listening exactly when the count reaches the target. The count is
		// still saved afterward.
		if (++broken == count)
		{
			Digger.OnDestroyBlock -= OnDestroyBlock;
			Activate();
		}

		CharPrefs.Current().SetInt(PrefsKey(), broken);

	}


	public override bool Verify()
	{
		return (broken >= count);
	}
}
