/*
 * Plants the equipped block on dirt, awards one experience point, and plays the place animation
 * and sound.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;

/// <summary>
/// Places sod and other farming related blocks
/// </summary>
public class FarmPlacer : Placer {


	
	protected override void PlaceBlock() 
	{
		//do dirt check
		
		Vector3i position = selected;
		IWorld world = terrain.world;
		GameObject player = GameObject.FindWithTag("Player");
		
		BlockType blockTypeDown = world[position.X,position.Y-1,position.Z].type;
		BlockType blockType = world[position.X,position.Y,position.Z].type;
		
		// Planting needs a block named Dirt directly below and a target cell that is not already
		// Wheat. The names are compared as strings.
		if(blockTypeDown.name == "Dirt" && blockType.name != "Wheat")
		{
			Block blockPlace = TakeEquippedBlock();
			world[position.X,position.Y,position.Z] = blockPlace;
			player.SendMessage ("AddjustCurrentExperience",1);
			
			if(handTool != null)
				handTool.BroadcastMessage ("PlaceAnim", SendMessageOptions.DontRequireReceiver);
			
			NGUITools.PlaySound(placeSound);
		}
	}
}
