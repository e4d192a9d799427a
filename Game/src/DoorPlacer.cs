/*
 * Places two-cell doors. HitBlocks lets the base class decide placement, then also rejects it when
 * the cell above the selection is neither air nor fast-replaceable. PlaceBlock writes the faced
 * lower half plus an upper half flagged with bit 8, which Digger uses to find the partner.
 */
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;

public class DoorPlacer : Placer
{
    public static bool DoorType(byte id)
    {
        if (id == BlockTypes.DoorBlock.id || id == BlockTypes.SimpleDoorBlock.id ||
            id == BlockTypes.MetalLatticeDoor.id || id == BlockTypes.MetalDoor.id)
        {
            return true;
        }
        return false;
    }
    
    protected override void HitBlocks(Vector3 pos, Vector3 dir)
    {
        base.HitBlocks(pos,dir);
        
        if(canPlace)
        {
            IWorld world = terrain.world;
            Block blockTop = world[selected.X,selected.Y+1,selected.Z];
            
			if(!blockTop.type.air && !blockTop.type.fastReplace)
			{
				CanPlace(false);
			}
        }
    }
    
    protected override void PlaceBlock(IWorld world, Vector3i placePos, GameObject player)
    {
        Block nBlock = TakeEquippedBlock();
        
        int face = prevFace;
		if(face == 0 || face == 1){face = 4;}
        byte data = RYBUtil.setFace(nBlock.data,face);
        
        nBlock = new Block(nBlock.type, data, nBlock.light);
        
        // The upper half keeps the type and faced data with bit 8 added, but not the light value.
        Block mtBlock = new Block(nBlock.id, (byte)(nBlock.data | 8));
        
        world[placePos.X,placePos.Y,placePos.Z] = nBlock;
        world[placePos.X,placePos.Y+1,placePos.Z] = mtBlock;
    }
}
