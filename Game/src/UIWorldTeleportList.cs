/*
 * On enable, rebuilds a UITable of UIWorldItem rows for the saved worlds whose mode matches
 * TerrainLoader.Mode, after destroying the existing children.
 */
using Blocksters.Terrain;
using UnityEngine;
using com.quavarex;

[AddComponentMenu("NGUI/Examples/UI Bed List")]
[RequireComponent (typeof(UITable))]
public class UIWorldTeleportList : MonoBehaviour
{
	public UIWorldItem template;
	public WorldManager worldManager;
	public UIWidget background;
    
	void ReloadWorlds()
	{
		Helper.DestroyChildren(gameObject, false);
		if (template != null)
		{
			Transform parent = transform;
			Bounds bounds = new Bounds();
			var het = worldManager.List ();
			foreach (var elem in het)
			{
				// Worlds of any other mode are left out, so the list offers only destinations
				// whose mode equals TerrainLoader.Mode.
				if(elem.mode == TerrainLoader.Mode)
				{
					UIWorldItem display = Instantiate(template);
					Transform t = display.transform;
					t.parent = parent;
					t.localScale = Vector3.one;
					display.SetWorld(elem);
				}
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
		ReloadWorlds ();
	}
}
