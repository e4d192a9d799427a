/*
 * Chooses which half of a double door stays visible, once the first frame has ended. The block
 * under the object's floored position gives a face value through RYBUtil.getFace, and that value
 * picks the axis and the order in which the two neighbouring cells are tested with
 * DoorPlacer.DoorType. A door in the first cell removes leftDoor. A door only in the second cell
 * removes rightDoor and rewrites that neighbour. No door, or a face outside 2 to 5, removes
 * rightDoor.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using static Notify;

public class Doors : MonoBehaviour {
	
	public GameObject leftDoor;
	public GameObject rightDoor;
	private TerrainLoader terrain;
	private IWorld world;
	
	
	
	IEnumerator Start () {
		yield return new WaitForEndOfFrame();
		
		terrain = MasterDatabase.instance.terrain;
		world = terrain.world;
		
		int x = Mathf.FloorToInt(transform.position.x);
		int y = Mathf.FloorToInt(transform.position.y);
		int z = Mathf.FloorToInt(transform.position.z);
		
		Block curType = world[x,y,z];
		int data = RYBUtil.getFace(curType.data);
		// Face 4 tests x-1 then x+1, and face 5 tests them in reverse order. Face 3 tests z-1 then
		// z+1, and face 2 tests them in reverse order. For a block at (10,4,6) with face 2, the
		// cells checked are (10,4,7) and then (10,4,5).
		if(data == 4) {
			BlockType typeLeft1 = world[x-1,y,z].type;
			BlockType typeLeft2 = world[x+1,y,z].type;
			if(DoorPlacer.DoorType(typeLeft1.id)) {
				Destroy(leftDoor);
			} else if (DoorPlacer.DoorType(typeLeft2.id)) {
				Destroy(rightDoor);
				Block oldType = world[x+1,y,z];
				// The neighbour is set to None and left that way for one frame. It is then written
				// back with its saved type and data, so the world records two changes to that
				// cell.
				world[x+1,y,z] = new Block(Blocksters.Terrain.chunk.BlockTypes.None);
				yield return new WaitForEndOfFrame();
				world[x+1,y,z] = new Block(oldType.type, oldType.data);
			} else {
				Destroy(rightDoor);
			}
		} else if(data == 3) {
			BlockType typeLeft1 = world[x,y,z-1].type;
			BlockType typeLeft2 = world[x,y,z+1].type;
			if(DoorPlacer.DoorType(typeLeft1.id)) {
				Destroy(leftDoor);
			} else if (DoorPlacer.DoorType(typeLeft2.id)) {
				Destroy(rightDoor);
				Block oldType = world[x,y,z+1];
				world[x,y,z+1] = new Block(Blocksters.Terrain.chunk.BlockTypes.None);
				yield return new WaitForEndOfFrame();
				world[x,y,z+1] = new Block(oldType.type, oldType.data);
			} else {
				Destroy(rightDoor);
			}
		} else if(data == 2) {
			BlockType typeLeft1 = world[x,y,z+1].type;
			BlockType typeLeft2 = world[x,y,z-1].type;
			if(DoorPlacer.DoorType(typeLeft1.id)) {
				Destroy(leftDoor);
			} else if (DoorPlacer.DoorType(typeLeft2.id)) {
				Destroy(rightDoor);
				Block oldType = world[x,y,z-1];
				world[x,y,z-1] = new Block(Blocksters.Terrain.chunk.BlockTypes.None);
				yield return new WaitForEndOfFrame();
				world[x,y,z-1] = new Block(oldType.type, oldType.data);
			} else {
				Destroy(rightDoor);
			}
		} else if(data == 5) {
			BlockType typeLeft1 = world[x+1,y,z].type;
			BlockType typeLeft2 = world[x-1,y,z].type;
			if(DoorPlacer.DoorType(typeLeft1.id)) {
				Destroy(leftDoor);
			} else if (DoorPlacer.DoorType(typeLeft2.id)) {
				Destroy(rightDoor);
				Block oldType = world[x-1,y,z];
				world[x-1,y,z] = new Block(Blocksters.Terrain.chunk.BlockTypes.None);
				yield return new WaitForEndOfFrame();
				world[x-1,y,z] = new Block(oldType.type, oldType.data);
			} else {
				Destroy(rightDoor);
			}
		} else {
			Destroy(rightDoor);
		}
	}
	
}
