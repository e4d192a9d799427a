/*
 * Marks the first four slots as locked and works out how many slots are unlocked.
 */
using Blocksters.Terrain.chunk;

public class PlayerInventoryStorage : InventoryStorage
{
    protected override int GetUnlockCount()
    {
        for (int i = 0; i < 4; ++i)
        {
            slots[i].Locked = true;
        }

        // Creative in Classic mode unlocks every slot.
        if (IAPInventory.hasCreative && MasterDatabase.instance.terrain.world.Mode == WorldMode.Classic)
        {
            return size;
        }
        else
        {
            // Installs recorded below 9.1 get every slot unlocked. Otherwise the base count
            // applies, unless any slot at or beyond that count already holds an item: with a base
            // count of 8 and an item in slot 10, all slots are unlocked.
            float installVersion = InstallVersion.Get();
            if (installVersion >= 9.1f)
            {
                var count = base.GetUnlockCount();

                for (int i = count; i < slots.Length; i++)
                {
                    if (slots[i].item != null)
                    {
                        return size; // For already existing users when this patch was added sold all the slots
                    }
                }
                return count;
            }
            else
            {
                return size;
            }
        }
    }
}
