/*
 * Shows a connector on each face of a torch whose neighbouring block type has connectToTorch set.
 * Start hides all six connectors first, so a re-run after Refresh's one-second wait also removes
 * connectors whose neighbour changed.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

public class WallTorch : MonoBehaviour {

	public GameObject sideConnectorNorth;
	public GameObject sideConnectorSouth;
	public GameObject sideConnectorWest;
	public GameObject sideConnectorEast;
	public GameObject topConnector;
	public GameObject bottomConnector;
	
	private IWorld world;

	public void Refresh() {
		StartCoroutine(Reload());
	}
	
	private IEnumerator Reload() {
		yield return new WaitForSeconds(1);
		Start();
	}
	
	private bool VerifyPlace(BlockType block) {
		if (block.connectToTorch) {
			return true;
		}
		return false;
	}
	
	private void Awake() {
		world = MasterDatabase.instance.terrain.world;
	}
	
	private void Start () {				
		int x = Mathf.FloorToInt(transform.position.x);
		int y = Mathf.FloorToInt(transform.position.y);
		int z = Mathf.FloorToInt(transform.position.z);
	
		// Directions as named here: north is x + 1, south x - 1, west z + 1, east z - 1.
		BlockType north = world[x + 1, y, z].type;
		BlockType south = world[x - 1, y, z].type;
		BlockType west = world[x, y, z + 1].type;
		BlockType east = world[x, y, z - 1].type;
		BlockType top = world[x, y + 1, z].type;
		BlockType bottom = world[x, y - 1, z].type;
	
		topConnector.SetActive(false);
		bottomConnector.SetActive(false);
		sideConnectorSouth.SetActive(false);
		sideConnectorNorth.SetActive(false);
		sideConnectorWest.SetActive(false);
		sideConnectorEast.SetActive(false);

		if (VerifyPlace(north)) {
			sideConnectorNorth.SetActive(true);
		}
		
		if (VerifyPlace(south)) {
			sideConnectorSouth.SetActive(true);
		}
		
		// The z neighbours light the opposite-named connectors: west (z + 1) enables
		// sideConnectorEast and east (z - 1) enables sideConnectorWest.
		if (VerifyPlace(west)) {
			sideConnectorEast.SetActive(true);
		}
		
		if (VerifyPlace(east)) {
			sideConnectorWest.SetActive(true);
		}

		if (VerifyPlace(top)) {
			topConnector.SetActive(true);
		}

		if (VerifyPlace(bottom)) {
			bottomConnector.SetActive(true);
		}
	}
}
