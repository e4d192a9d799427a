/*
 * Shows a spawn point's name and, on click, hands that spawn point to the currently selected
 * teleporter trigger.
 */
using Blocksters.Terrain;
using UnityEngine;

public class UIBedItem : MonoBehaviour
{
    public SpawnPoint bed;
	public UILabel label;

	public void SetBed(SpawnPoint bed)
	{
		this.bed = bed;
		label.text = bed.name;
	}

	void OnClick()
	{
		TeleporterTrigger.selected.Activate(bed);
	}
}
