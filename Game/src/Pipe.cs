/*
 * Builds pipe segments toward neighbouring blocks. Start floors the position to a cell and reads
 * its six neighbours. For each neighbour that connects to pipes and has no "Pipe"-tagged collider
 * at the halfway point, it instantiates the prefab as a child and sets its axis. Awake must fill
 * world before Start runs. Refresh runs Start again after one second.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

public class Pipe : MonoBehaviour 
{
	public GameObject pipe;
	IWorld world;
	
	public void Refresh()
	{
		StartCoroutine(Reload());
	}

	private IEnumerator Reload()
	{
		// Start adds segments again but removes none. VerifyPlace's overlap test keeps existing
		// ones from being duplicated.
		yield return new WaitForSeconds(1.0f);
		Start();
	}

	private bool VerifyPlace(BlockType block, Vector3 offset)
	{
		if(block.connectToPipes)
		{
			Vector3 pos = transform.position + offset;
			// The check uses a sphere of radius 0.2 around the point halfway to the neighbour. Any
			// pipe found there blocks the placement.
			Collider[] cols = Physics.OverlapSphere(pos, 0.2f);
			
			foreach(Collider col in cols)
			{
				if(col.CompareTag("Pipe"))
				{
					return false;
				}
			}
			
			return true;
		}
		return false;
	}
	
	private void PlacePipe(PipeOrientation.Axis axis, Vector3 offset, Quaternion rotation)
	{
		Vector3 pos = transform.position + offset;		
		GameObject gameObject = (GameObject)Instantiate(pipe, pos, rotation);
		gameObject.transform.parent = transform;

		PipeOrientation porien = gameObject.GetComponentInChildren<PipeOrientation>();
		porien.axis = axis;
	}
	
	void Awake()
	{
		world = MasterDatabase.instance.terrain.world;
	}
	
	void Start () 
	{		
		int xx = Mathf.FloorToInt(transform.position.x);
		int yy = Mathf.FloorToInt(transform.position.y);
		int zz = Mathf.FloorToInt(transform.position.z);
		
		BlockType nZMin = world[xx    , yy    , zz - 1].type;
		BlockType nZMax = world[xx    , yy    , zz + 1].type;
		BlockType nXMax = world[xx + 1, yy    , zz    ].type;
		BlockType nXMin = world[xx - 1, yy    , zz    ].type;
		BlockType nYMax = world[xx    , yy + 1, zz    ].type;
		BlockType nYMin = world[xx    , yy - 1, zz    ].type;
		
		if(VerifyPlace(nZMin, new Vector3(0, 0, -0.5f)))
		{
			// Neighbours on the minimum side place the segment at offset zero, while those on the
			// maximum side use one unit along the axis.
			PlacePipe(PipeOrientation.Axis.Z, new Vector3(0, 0, 0), new Quaternion(45, 0, 45, 0));
		}
		if(VerifyPlace(nZMax, new Vector3(0, 0, 0.5f)))
		{
			PlacePipe(PipeOrientation.Axis.Z, new Vector3(0, 0, 1), new Quaternion(45, 0, 45, 0));
		}
		if(VerifyPlace(nXMax, new Vector3(0.5f, 0, 0)))
		{
			PlacePipe(PipeOrientation.Axis.X, new Vector3(1, 0, 0), Quaternion.identity);
		}
		if(VerifyPlace(nXMin, new Vector3(-0.5f, 0, 0)))
		{
			PlacePipe(PipeOrientation.Axis.X, new Vector3(0, 0, 0), Quaternion.identity);
		}
		if(VerifyPlace(nYMax, new Vector3(0, 0.5f, 0)))
		{
			PlacePipe(PipeOrientation.Axis.Y, new Vector3(0, 1, 0), new Quaternion(0, 0, 45, 45));
		}
		if(VerifyPlace(nYMin, new Vector3(0, -0.5f, 0)))
		{
			PlacePipe(PipeOrientation.Axis.Y, new Vector3(0, 0, 0), new Quaternion(0, 0, 45, 45));
		}
	}
}
