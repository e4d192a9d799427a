/*
 * Row showing a world's name; clicking asks the WorldTeleportTool, found by tag in Start, to
 * teleport to that world by name.
 */
using Blocksters.Terrain;
using UnityEngine;
using com.quavarex;

public class UIWorldItem : MonoBehaviour
{
    public WorldManager.WorldDescription worldDesc;
	public UILabel label;
	public WorldTeleportTool teleportTool;

	void Start(){
		teleportTool = GameObject.FindGameObjectWithTag("WorldTeleportTool").GetComponent<WorldTeleportTool>();
	}
	
	public void SetWorld(WorldManager.WorldDescription desc)
	{
		worldDesc = desc;
		label.text = desc.name;
	}
	
	void OnClick()
	{
		teleportTool.TeleportTo(worldDesc.name);
	}
}
