/*
 * Base for trap doors that spawn a ladder under their parent. Start reads the block type one cell
 * below the door and hands it to the subclass's CheckForLadders, which picks a prefab for
 * PlaceLadder. Refresh waits a second, destroys the current ladder and repeats Start.
 */
using UnityEngine;
using System.Collections;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

public abstract class TrapDoor : MonoBehaviour {
	
	public Transform parent;
	public GameObject woodLadder;
	public GameObject metalLadder;
	
	private IWorld world;
	private GameObject currentLadder;
	
	public abstract void CheckForLadders(BlockType bottom);

	private void Awake() {
		world = MasterDatabase.instance.terrain.world;
	}
	
	public virtual void Start () {
		int x = Mathf.FloorToInt(transform.position.x);
		int y = Mathf.FloorToInt(transform.position.y) - 1;
		int z = Mathf.FloorToInt(transform.position.z);

		BlockType bottom = world[x, y, z].type;
		CheckForLadders(bottom);
	}

	public void Refresh() {
		StartCoroutine(Reload());
	}
	
	private IEnumerator Reload() {
		yield return new WaitForSeconds(1);
		if (currentLadder != null) {
			Destroy(currentLadder);
		}
		Start();
	}

	public void PlaceLadder(GameObject ladder) {
		Vector3 pos = transform.position;
		currentLadder = Instantiate(ladder, parent) as GameObject;
	}
}
