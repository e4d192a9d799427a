/*
 * Rolls loot when TryDropTicket is called: the initial ticket table until it succeeds once per
 * calendar day, tracked by a date in PlayerPrefs, then the normal ticket table for the rest of
 * that day, plus a diamond roll on every call; creative mode rolls nothing.
 */
using System;
using Blocksters.Terrain.chunk;
using UnityEngine;

public class TicketLoot : MonoBehaviour {

	public ItemDropLoot ticketLootInitial;
	public ItemDropLoot ticketLootNormal;
	public ItemDropLoot diamondLoot;
	public static bool initialDropped = false;
	
	public void TryDropTicket(Transform trans)
	{
		if(TerrainLoader.Mode == WorldMode.Creative)
			return;
		
		if(IfPremium.Enabled())
		{
			// In premium mode both ticket tables drop the diamond prefab instead, and the change
			// stays on those loot objects for later calls.
			ticketLootInitial.lootDrop.prefab = diamondLoot.lootDrop.prefab;
			ticketLootNormal.lootDrop.prefab = diamondLoot.lootDrop.prefab;
		}

		DateTime date = DateTime.Today.Date;
		Debug.Log("Current Date: "+date.ToString());

		// An empty value means the initial ticket has never dropped, so the initial table is
		// tried.
		string date2 = PlayerPrefs.GetString("Ticket Date",string.Empty);

		if(!string.IsNullOrEmpty(date2))
		{
			DateTime t = DateTime.Parse(date2).Date;
			Debug.Log("Last Date: "+t.ToString());
			// On a new day the date is saved only when the drop succeeds, so a failed roll tries
			// the initial table again next call.
			if(date.Date!=t.Date)
			{
				if (ticketLootInitial.AttemptDrop(trans)) 
				{
					initialDropped = true;
					PlayerPrefs.SetString("Ticket Date",date.ToString());
					if(!IfPremium.Enabled())
						Analytics.LogEvent("Ticket Dropped");
				}
			}
			else
			{
				// Same day as the saved date: only the normal ticket table is rolled.
				ticketLootNormal.AttemptDrop(trans);
			}
		}
		else
		{
			if (ticketLootInitial.AttemptDrop(trans)) 
			{
				initialDropped = true;
				PlayerPrefs.SetString("Ticket Date",date.ToString());
				if(!IfPremium.Enabled())
					Analytics.LogEvent("Ticket Dropped");
			}
		}

		// Rolled every call, whatever the ticket outcome.
		diamondLoot.AttemptDrop(trans);
	}



	
}
