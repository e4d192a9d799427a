/*
 * Equipment slot for pets that refuses any item whose slot type differs from SlotType, both when
 * taking and when accepting. Clicking it with nothing carried opens a help description; clicking
 * with a carry uses the normal item handling.
 */
using UnityEngine;
using com.quavarex.i18n;

[AddComponentMenu("NGUI/Examples/UI Pet Equipment Slot")]
public class UIPetEquipmentSlot : UIStorageSlot
{
    public InvBaseItem.Slot SlotType;

    public override bool CanTake(InvGameItem item)
    {
        if (SlotType != item.slot)
        {
            return false;
        }
        return base.CanTake(item);
    }

    public override bool CanAccept(InvGameItem item)
    {
        if (SlotType != item.slot)
        {
            return false;
        }
        return base.CanAccept(item);
    }

    public override void OnClick()
    {
        if (UIItemSlot.mDraggedItem == null)
        {
            RecipeItemDescription.instance.Initialize(T.UI("Help"), T.UI("Special equipment slot for pets.\n\nOnly special pet equipment items can be equipped here."));
        }
        else
        {
            base.OnClick();
        }
    }
}
