/*
 * Adds plank objects between this fence post and each neighbouring block whose type connects to
 * fences. Start looks at the four cells beside the post on the x and z axes. For each cell that
 * connects, it probes that side for a collider tagged FencePlank and spawns a child plank only
 * when none is found, so running Start again adds only the missing planks. Refresh reruns Start
 * after one second.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using static Notify;

public class Fence : MonoBehaviour {
	
	public GameObject planks;
	private TerrainLoader terrain;
	private IWorld world;
	
	
	public void Refresh () {
		StartCoroutine(Reload ());
	}
	
	IEnumerator Reload () {
	
		yield return new WaitForSeconds(1.0f);
		Start ();
		
	}
	
    void Start ()
	{
		terrain = MasterDatabase.instance.terrain;
		world = terrain.world;
		
		int x = Mathf.FloorToInt(transform.position.x);
		int y = Mathf.FloorToInt(transform.position.y);
		int z = Mathf.FloorToInt(transform.position.z);
		
		BlockType typeRight = world[x+1,y,z].type;
		BlockType typeLeft = world[x-1,y,z].type;
		// Up and down here mean z+1 and z-1; y is never changed.
		BlockType typeUp = world[x,y,z+1].type;
		BlockType typeDown = world[x,y,z-1].type;
		
		if(typeRight.connectToFence)
		{
			// planksExist stays true only when no FencePlank collider is found, and a true value
			// is what spawns a plank.
			bool planksExist = true;
			
			// For a post at x = 5, the +x probe sits at 5.4 with radius 0.3 and a new plank goes
			// to 5.9. The -x side probes at 4.5 and spawns its plank at 4.9.
			Vector3 testPosition = new Vector3(transform.position.x + 0.4f, transform.position.y, transform.position.z);
			Collider[] cols = Physics.OverlapSphere(testPosition, 0.3f);
			foreach(Collider col in cols)
			{
				if(col.CompareTag ("FencePlank")) 
				{
					planksExist = false;
				}
			}
			
			if(planksExist)
			{
				Vector3 plankSpawn = new Vector3(transform.position.x + 0.9f, transform.position.y, transform.position.z);
				GameObject plankInstance = (GameObject)GameObject.Instantiate(planks,plankSpawn, new Quaternion(0,0,0,0));
				plankInstance.transform.parent = this.gameObject.transform;
			}
		}
		
		if(typeLeft.connectToFence)
		{
			bool planksExist = true;
			
			Vector3 testPosition = new Vector3(transform.position.x - 0.5f, transform.position.y, transform.position.z);
			Collider[] cols = Physics.OverlapSphere(testPosition, 0.3f);
			foreach(Collider col in cols)
			{
				if(col.CompareTag ("FencePlank")) 
				{
					planksExist = false;
				}
			}
			
			if(planksExist)
			{
				Vector3 plankSpawn = new Vector3(transform.position.x - 0.1f, transform.position.y, transform.position.z);
				GameObject plankInstance = (GameObject)GameObject.Instantiate(planks,plankSpawn, new Quaternion(0,0,0,0));
				plankInstance.transform.parent = this.gameObject.transform;
			}
		}
		
		if(typeUp.connectToFence)
		{
			bool planksExist = true;
			
			Vector3 testPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z+0.4f);
			Collider[] cols = Physics.OverlapSphere(testPosition,0.3f);
			foreach(Collider col in cols)
			{
				if(col.CompareTag ("FencePlank")) 
				{
					planksExist = false;
				}
			}
			
			if(planksExist)
			{
				Vector3 plankSpawn = new Vector3(transform.position.x, transform.position.y, transform.position.z + 0.9f);
				// Planks on the z sides are turned 270 degrees about y, while planks on the x
				// sides are created with a zero quaternion.
				Quaternion rot = Quaternion.Euler(0f, 270f, 0f);
				GameObject plankInstance = (GameObject)GameObject.Instantiate(planks,plankSpawn, rot);
				plankInstance.transform.parent = this.gameObject.transform;
			}
		}
		
		if(typeDown.connectToFence)
		{
			bool planksExist = true;
			
			Vector3 testPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z - 0.5f);
			Collider[] cols = Physics.OverlapSphere(testPosition, 0.3f);
			foreach(Collider col in cols)
			{
				if(col.CompareTag ("FencePlank")) 
				{
					planksExist = false;
				}
			}
			
			if(planksExist)
			{
				Vector3 plankSpawn = new Vector3(transform.position.x, transform.position.y, transform.position.z - 0.1f);
				Quaternion rot = Quaternion.Euler(0f, 270f, 0f);
				GameObject plankInstance = (GameObject)GameObject.Instantiate(planks,plankSpawn, rot);
				plankInstance.transform.parent = this.gameObject.transform;
			}
		}
	}
}
