using System;

namespace Blocksters.DataServer
{
	/// <summary>
	/// What an NPC store sells: each item gives its offer for its ask.
	/// </summary>
	[Serializable]
	public class StoreInventory
	{
		[Serializable]
		public class Item
		{
			public InvDatabase.GameItem offer;
			public InvDatabase.GameItem ask;
		}
	}
}
