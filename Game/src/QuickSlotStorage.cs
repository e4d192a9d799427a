/*
 * Reports the inherited unlocked value as the unlock count.
 */
using UnityEngine;

public class QuickSlotStorage : InventoryStorage
{
    protected override int GetUnlockCount()
    {
        return unlocked;
    }
}
