/*
 * Places ladder-like blocks and stores a facing in each block's data byte. The HitBlocks override
 * traces the aim ray and picks the facing, which it keeps in the private field face. PlaceLadder
 * later writes that facing into the equipped block with RYBUtil.setFace, so a trace must run
 * before placement. For hit faces 2 to 5 it keeps the hit face and refuses to place against a
 * ladder-type block. For other faces it takes prevFace from the hit.
 */
using UnityEngine;

using Blocksters.Terrain.renderer;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;

public class LadderPlacer : Placer 
{
	/// <summary>
	/// True when the id equals one of four types: the two ladders or the two trap doors.
	/// </summary>
	public static bool LadderType(byte id)
	{
		return id == BlockTypes.Ladder.id ||
		       id == BlockTypes.MetalLadder.id ||
		id == BlockTypes.TrapDoor.id ||
		id == BlockTypes.MetalTrapDoor.id;
	}
	protected override void PlaceBlock(IWorld world, Vector3i placePos, GameObject player)
	{
		PlaceLadder(world, placePos);
	}
	
	protected int selectedFaceRay{ get; set; }
	private int face;

	
	private void PlaceLadder(IWorld world, Vector3i placePos)
	{
		Block block = TakeEquippedBlock();
		// The face comes from the most recent HitBlocks trace, not from the placement position.
		byte data = RYBUtil.setFace(block.data, face);
		block = new Block(block.type, data, block.light);
		world[placePos.X, placePos.Y, placePos.Z] = block;
	}
	
	// Note: Overriden to handle faces
	protected override void HitBlocks(Vector3 pos, Vector3 dir) 
	{
		IWorld world = terrain.world;
		foreach (RayTracer.Hit hit in RayTracer.trace(pos, dir))
		{
			double xc = hit.x + .5 - pos.x;
			double yc = hit.y + .5 - pos.y;
			double zc = hit.z + .5 - pos.z;
			// This is the squared distance from the ray origin to the hit cell's centre, compared
			// with reach squared to avoid a square root. For example, reach 10 gives a limit of
			// 100.
			double distsq = xc*xc + yc*yc + zc*zc;
			
			if (distsq > reach * reach)
			{
				CanPlace(false);
				return;
			}
			
			if (RayCanHit(world[hit.x, hit.y, hit.z]) && !EventFallthrough.hideSelector)
			{
				prevFace = hit.prevFace;
				selectedFaceRay = hit.face;
				BlockType type = world[hit.x, hit.y, hit.z].type;
				face = selectedFaceRay;
				if (face == 4 || face == 3 || face == 2 || face == 5)
				{
					face = selectedFaceRay;
					// A side hit on a ladder-type block hides the selector and returns.
					if (LadderType(type.id))
					{
						CanPlace(false);
						return;
					}
				}
				else
				{
					face = prevFace;
				}
				Vector3i normal = BlockFace.normal[hit.face];
				Vector3i select = new Vector3i(hit.x + normal.X, hit.y + normal.Y, hit.z + normal.Z);
				
				// When the target is unchanged and the selector is visible, only the selector is
				// moved, and CanPlace is not called again.
				if (selected.X == select.X && selected.Y == select.Y && selected.Z == select.Z && renderer.enabled)
				{
					// For faces 0 and 1 the selector sits in the adjacent cell. Otherwise it sits
					// on the hit block itself.
					if (selectedFaceRay==0 || selectedFaceRay==1) {
						transform.position = new Vector3(selected.X + .5f, selected.Y + .5f, selected.Z + .5f);
					} else {
						transform.position = new Vector3(hit.x + .5f, hit.y + .5f, hit.z + .5f);
					}
					return;
				}
				
				selected = select;
				if (selectedFaceRay==0 || selectedFaceRay==1) {
					transform.position = new Vector3(selected.X + .5f, selected.Y + .5f, selected.Z + .5f);
				} else {
					transform.position = new Vector3(hit.x + .5f, hit.y + .5f, hit.z + .5f);
				}
				CanPlace(true);
				return;
			}
		}
	}
}
