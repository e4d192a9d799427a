/*
 * Placer that summons a vehicle instead of a block. A release within selectorTimer places at the
 * selected cell after headroom checks; Spawn runs SpawnSequence, which loads the prefab, shows the
 * summon effect, creates the vehicle with the equipped item's data and consumes the item.
 * isSpawning blocks placement until the sequence ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.generator;

public class VehiclePlacer : Placer {
	
	public string prefabName;
	public GameObject summonEffect;
	public float spawnOffset;
	public float spawnRotationOffset;
	[System.NonSerialized]
	public bool isSpawning;

	public override void OnEnable() {
		base.OnEnable();
		// A flag still set when the placer is re-enabled is cleared here, so placement can resume.
		isSpawning = false;
	}
	
	protected override void ItemEquipped(ItemSlot obj) {
		StartCoroutine(SetHandToolColor(obj));
	}
	
	public IEnumerator SetHandToolColor(ItemSlot obj) {
		// Waits three frame ends before reading the equipped weapon item and passing its data to
		// the hand tool.
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		var item = equipment.GetItem(InvBaseItem.Slot.Weapon);
		if (item != null && handTool != null) {
			handTool.BroadcastMessage("SetVehicleColor", item.data, 
				SendMessageOptions.DontRequireReceiver);
		}
	}
	
	protected override void Placing () {
		if (isSpawning)
			return;
		
		base.Placing ();
	}
	
	protected override IEnumerator AttemptPlace() {
		yield return new WaitForEndOfFrame();
		if (!isUsing) {
			if (Time.time - pressStart > selectorTimer)
				yield break;
			
			HitBlocks(lastRay.origin, lastRay.direction);
			
			// A visible preview renderer allows placing even when canPlace is false.
			if (canPlace || (renderer != null && renderer.enabled)) {
				PlaceBlock();
			}
		}
		
		if (renderer != null) {
			renderer.enabled = false;
		}
		
		isUsing = false;
	}

	protected override void PlaceBlock () {
		Vector3i block = selected;
		IWorld world = terrain.world;

		AABBCharacterController cc = player.GetComponent<AABBCharacterController>();
		Bounds playerBounds = cc.GetBounds();
		Vector3 pos = player.transform.position;
		Vector3 intersect;
		
		// Check if the player is in the column above the vehicle, so it doesn't fail inside a wall
		if (playerBounds.IntersectVoxel(block, out intersect)) {
			// Overlap is allowed only when the player stands on the target cell's level; the cell
			// two above must be free, as must those the player's footprint reaches into.
			if (Mathf.FloorToInt(pos.y) == block.Y) {
				int top = block.Y + 2;
				if (world[block.X, top, block.Z].IsSolid)
					return;
				Vector2 offsetVec = new Vector2(pos.x - (block.X + .5f), pos.z - (block.Z + .5f));
				// How far the player's centre may sit from the cell centre before its radius
				// crosses into a neighbour: eRadius.x 0.3 gives 0.2, so an offset of 0.3 sets offX
				// to 1 and X + 1 is checked.
				Vector2 max = new Vector2(.5f - cc.eRadius.x, .5f - cc.eRadius.z);
				int offX = 0;
				int offZ = 0;
				if (offsetVec.x > max.x)
					offX = 1;
				else if (offsetVec.x < -max.x)
					offX = -1;
				if (world[block.X + offX, top, block.Z].IsSolid)
					return;
				if (offsetVec.y > max.y)
					offZ = 1;
				else if (offsetVec.y < -max.y)
					offZ = -1;
				if (world[block.X, top, block.Z + offZ].IsSolid)
					return;
				if (world[block.X + offX, top, block.Z + offZ].IsSolid)
					return;
			} else {
				return;
			}
		}
		
		Spawn(new Vector3(block.X  + .5f, block.Y + .5f, block.Z + .5f), player.transform.eulerAngles);
	}
	
	protected override bool RayCanHit(Block block) {
		// Out of water the ray can also stop on liquid or scoopable blocks; while swimming only on
		// diggable ones.
		if (!player.GetComponent<CharacterMotor>().swimming.swimming) {
			return block.type.diggable || block.type.liquid || block.type.scoopable;
		} else {
			return block.type.diggable;
		}
	}
	
	public virtual void Spawn(Vector3 pos, Vector3 rot) {
		// The coroutine runs on MasterDatabase's instance, so disabling this placer does not stop
		// it; height is raised by spawnOffset and yaw turned by spawnRotationOffset.
		MasterDatabase.instance.StartCoroutine(SpawnSequence(new Vector3(pos.x, pos.y + spawnOffset, pos.z),
			Quaternion.Euler(rot + new Vector3(0f,spawnRotationOffset,0f))));
	}
	
	public IEnumerator SpawnSequence(Vector3 position, Quaternion rotation) {
		if (isSpawning)
			yield break;
		
		isSpawning = true;
		if (handTool != null) {
			handTool.BroadcastMessage("PlaceAnim", SendMessageOptions.DontRequireReceiver);
		}
		ResourceRequest resourceLoading = Resources.LoadAsync("Vehicles/" + prefabName);
		yield return resourceLoading;
		GameObject sumgo = Instantiate(summonEffect, position, rotation) as GameObject;
		yield return new WaitForEndOfFrame();
		GameObject prefab = (GameObject)(Instantiate(resourceLoading.asset, position,rotation)as GameObject);
		prefab.GetComponent<WorldVehicle>().VehicleSpawnSave(equipment.GetItem(InvBaseItem.Slot.Weapon).data);
        yield return new WaitForEndOfFrame();
		sumgo.SetActive(true);
		NGUITools.PlaySound(placeSound);
		OnSpawn();
		collector.Consume();
		isSpawning = false;
	}

	protected virtual void OnSpawn () {
	}
}
