using UnityEngine;

/// <summary>
/// Shows how many stacks of an item the inventory holds; a data of -1 counts every data.
/// </summary>
public class DisplayCount : MonoBehaviour
{
	public InventoryCollector inventory;
	public string itemName;
	public int data = -1;
	public UILabel label;

	void OnEnable()
	{
		Refresh();
	}

	public void Refresh()
	{
		label.text = inventory.Count(itemName, data).ToString();
	}
}
