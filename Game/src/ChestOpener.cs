using UnityEngine;

/// <summary>
/// Opens the chest block the player uses (UseBlock sends OpenChest with the block): loads the
/// ChestStorage at the block, a world-generated chest (data 1, 65, 129 or 193, as Digger reads
/// it) through LoadWorldChest, and shows it through the inventory, which sends CloseChest back
/// when the window closes. The storage keeps the contents at the block as they change.
/// </summary>
public class ChestOpener : MonoBehaviour
{
	public ChestStorage storage;
	public Inventory inventory;

	private BlockHit open;

	void OpenChest(BlockHit block)
	{
		byte side = block.target.data;
		if (side == 1 || side == 65 || side == 129 || side == 193)
		{
			storage.LoadWorldChest(block.location);
		}
		else
		{
			storage.LoadChest(block.location);
		}

		open = block;
		inventory.SendMessage("ShowChest", gameObject);
	}

	void CloseChest()
	{
		if (open != null)
		{
			Debug.Log("Closing chest at " + open.location);
			open = null;
		}
	}
}
