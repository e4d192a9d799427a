/*
 * Over a MetalLadder block the metal ladder is placed; anywhere else, Ladder included, the wooden
 * one.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;

public class TrapDoorWood : TrapDoor {
	
	public override void CheckForLadders(BlockType bottom) {
		if (bottom.id == BlockTypes.Ladder.id) {
			PlaceLadder(woodLadder);
		} else if (bottom.id == BlockTypes.MetalLadder.id) {
			PlaceLadder(metalLadder);
		} else {
			PlaceLadder(woodLadder);
		}
	}
}
