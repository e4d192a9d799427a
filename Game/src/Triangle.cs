/*
 * Orients a shape by its vertical neighbours: upright when the block below is not air, upside down
 * when only the block above is not air, upright otherwise. Refresh repeats the check a second
 * later.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

public class Triangle : MonoBehaviour {		
		
	private IWorld world;
	private Vector3 defaultRotation;
	
	public void Refresh() {
		StartCoroutine(Reload());
	}
	
	private IEnumerator Reload() {
		yield return new WaitForSeconds(1);
		Start();
	}

	private void RotateNormal() {
		transform.localEulerAngles = defaultRotation;
	}
	
	private void RotateUpsideDown() {
		// Built from the rotation stored in Awake rather than the current one, so repeated
		// refreshes never stack rotations.
		Vector3 rot = defaultRotation;
		rot.x = 180;
		rot.y += 180;
		transform.localEulerAngles = rot;
	}
	
	private void Awake() {
		world = MasterDatabase.instance.terrain.world;
		defaultRotation = transform.localEulerAngles;
	}
	
	private void Start () {				
		int x = Mathf.FloorToInt(transform.position.x);
		int y = Mathf.FloorToInt(transform.position.y);
		int z = Mathf.FloorToInt(transform.position.z);

		BlockType top = world[x, y + 1, z].type;
		BlockType bottom = world[x, y - 1, z].type;

		if (!bottom.air) {
			//normal
			RotateNormal();
		} else if (!top.air) {
			//upsidedown
			RotateUpsideDown();
		} else {
			//default normal
			RotateNormal();
		}
	}
}
