/*
 * Turns a short tap or click into a use action. Pressed stores the ray and time; Releasing drops
 * drags past the UI drag threshold and presses over one second, then raycasts the hit layers
 * within reach. A hit object gets OnClick unless terrain blocks the line to it; a blocked line or
 * no hit uses the first diggable block along the ray.
 */
using UnityEngine;
using Blocksters.Terrain;

public class Use : MonoBehaviour {

	public TerrainLoader terrain;
	public bool onlyLeftClick = false;
	public int reach = 10;
	/// <summary>
	/// By default only the door and NPC layers are hit.
	/// </summary>
	public LayerMask hitLayers = 1<<TouchLook.DoorLayer | 1<<TouchLook.NPCLayer;
	private float pressStart;
	protected Ray pressRay;
	
	protected virtual void Pressed(Ray ray) {
		Placer.isUsing = false;
		pressStart = Time.time;
		pressRay = ray;
		// Falls back to the shared terrain when none was assigned.
		terrain = terrain ?? MasterDatabase.instance.terrain;
	}
	
	protected virtual void Releasing() {
		
		UICamera.MouseOrTouch touch = UICamera.currentTouch;
		if (touch != null && touch.totalDelta.SqrMagnitude() >= 
			(UICamera.current.touchDragThreshold * UICamera.current.touchDragThreshold)) {
			return;
		}
		
		if (Time.time - pressStart > 1) {
			return;
		}

		RaycastHit rayHit;
		if (Physics.Raycast(pressRay, out rayHit, reach, hitLayers)) {
			if (terrain.RayCastForSolid(pressRay.origin, rayHit.point)) {
				ActivateBlock();
			} else {
				ActivateObject(rayHit.collider.gameObject);
			}
		} else {
			ActivateBlock();
		}
	}
	
	protected void ActivateBlock() {
		BlockHit hit = HitBlocks(pressRay.origin, pressRay.direction);
		if (hit != null) {
			UseBlock.instance.Use(hit);
		}
	}
	
	protected virtual void ActivateObject(GameObject go) {
		Placer.isUsing = true;
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}
	
	protected BlockHit HitBlocks(Vector3 pos, Vector3 dir) {
		Blocksters.Terrain.chunk.IWorld world = terrain.world;
		foreach (RayTracer.Hit tracerHit in RayTracer.trace(pos, dir)) {
			double dx = tracerHit.x + 0.5 - pos.x;
			double dy = tracerHit.y + 0.5 - pos.y;
			double dz = tracerHit.z + 0.5 - pos.z;
			double dSquared = dx * dx + dy * dy + dz * dz;
			// Measured to the cell centre: with reach 10, a cell centred 6 units off on each axis
			// gives 108 > 100 and ends the search with null.
			if (dSquared > reach * reach) {
				return null;
			}
			if (world[tracerHit.x, tracerHit.y, tracerHit.z].type.diggable) {
				Blocksters.Terrain.chunk.Block block = world[tracerHit.x, tracerHit.y, tracerHit.z];
				Blocksters.MathLib.Vector3i pick = new Blocksters.MathLib.Vector3i(tracerHit.x, tracerHit.y, tracerHit.z);
				return new BlockHit(block, pick);
			}
		}
		return null;
	}
}
