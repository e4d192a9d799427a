using System;

/// <summary>
/// Output of an anvil: the storage's last slot. The slots before it are the input grid, worked
/// over time like a furnace (see CraftingOutputSlotSpeedUp), so a worn tool and its material
/// become the recipe's whole tool. The storage is a RepairItemStorage loaded at location; set
/// notification empty, as no anvil notice is sent.
/// </summary>
public class RepairSlot : CraftingOutputSlotSpeedUp
{
    RepairItemStorage anvil { get { return (RepairItemStorage)storage; } }

    protected override int cells { get { return storage.size - 1; } }

    protected override DateTime start
    {
        get { return anvil.start; }
        set { anvil.start = value; }
    }

    protected override InvGameItem output
    {
        get { return storage[storage.size - 1].item; }
        set { storage[storage.size - 1].item = value; }
    }

    /// <summary>
    /// A tool is used up whole, however worn: its top stack goes.
    /// </summary>
    protected override int Used(InvGameItem have, InvGameItem need)
    {
        return have.durability > 1 ? have.topStack : need.count;
    }

    protected override void Load()
    {
        anvil.LoadData(location);
    }
}
