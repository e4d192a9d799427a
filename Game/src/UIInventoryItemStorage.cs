using UnityEngine;

/// <summary>
/// The item storage view of the pet inventory dialog.
/// </summary>
[AddComponentMenu("NGUI/Examples/UI Inventory Item Storage")]
public class UIInventoryItemStorage : UIItemStorage
{
}
