/*
 * Rebuilds a table of UIBedItem rows from the world's spawn points each time the list is enabled,
 * destroying the old rows first and then asking UITable to lay out the new ones.
 */
using Blocksters.Terrain;
using UnityEngine;

[AddComponentMenu("NGUI/Examples/UI Bed List")]
[RequireComponent (typeof(UITable))]
public class UIBedList : MonoBehaviour
{
	public UIBedItem template;
	public TerrainLoader terrain;
	public UIWidget background;
    
	public void ReloadBeds()
	{
		// Clearing first keeps repeated enables from piling up duplicate rows.
		Helper.DestroyChildren(gameObject, false);
		if (template != null)
		{
			Transform parent = transform;
			Bounds bounds = new Bounds();
			var het = terrain.world.GetSpawnPoints();
			foreach (var elem in het)
			{
				UIBedItem display = Instantiate(template);
				Transform t = display.transform;
				t.parent = parent;
				t.localScale = Vector3.one;
				display.SetBed(elem);
			}
			if (background != null)
			{
				background.transform.localScale = bounds.size;
			}
			GetComponent<UITable>().Reposition();
		}
	}

	void OnEnable ()
	{
		ReloadBeds ();
	}
}
