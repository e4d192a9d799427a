/*
 * Limits kill counting to kills made with a named item. It reuses the parent's mob filter, target
 * and saved counter key. Its own OnKilled hides the parent's private handler, so the subscription
 * made in this Start binds to this version. Start also looks up equipment by tag. When the target
 * is reached, it unsubscribes through OnDestroy and then activates.
 */
using UnityEngine;
using chunk = Blocksters.Terrain.chunk;

public class AchieveKillItem : AchieveKill
{
	protected InvGameItem	item;
	protected InvEquipment	equipment;

	public AchieveKillItem(AchieveXml.Kill killXml, Achievement achieve)
		: base (killXml, achieve)
	{
		// Only the item's name is used later, to compare against the name of the weapon that made
		// the hit.
		item = InvDatabase.CreateItem(killXml.item, (byte)255, 0);
	}


	public override string GetDesc()
	{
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

		// Adds the item name after the mob part, for example "... with the " plus the item name
		// plus ".".
		s += " with the " +item.itemName+".";
		return s;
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

		equipment = GameObject.FindWithTag("Inventory").GetComponent<InvEquipment>();
	}

	public override void OnDestroy()
	{
		MasterDatabase.instance.OnKilledEvent -= OnKilled;
	}

	void OnKilled(byte mob, InvBaseItem hitBy)
	{
		if (hitBy == null)
		{
			return;
		}

		string equippedName = hitBy.name;
		// Any hit by an item whose name contains "Arrow" is treated as "Bow", so an achievement
		// set to the bow counts arrow kills.
		if (equippedName.Contains("Arrow"))
		{
			equippedName = "Bow";
		}

		if (killed >= count)
		{
			return;
		}

		if ((mobID == 255 || mobID == mob)
			&& hitBy != null && item.name == equippedName
			|| hitBy == null && item.name == "Hand")
		{
			killed++;
			CharPrefs.Current().SetInt(PrefsKey(), killed);

			if (killed >= count)
			{
				OnDestroy();
				Activate();
			}
		}
	}

}
