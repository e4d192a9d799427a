/*
 * Once a second, AcidCheck reads the block at the object's floored position and starts AcidAction
 * when that block's type name is not "Unknown", stopping it when the name is "Unknown" again.
 * AcidAction then writes an acid block one cell lower on each tick and clears the cell three above
 * the newest one, so a short acid column moves down. It halts when it meets glass or existing
 * acid, and the object destroys itself at step -10. The two coroutines share step and growing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;

public class Acid : MonoBehaviour
{
	private Transform tr;
	/// <summary>
	/// Vertical offset of the acid head below the object; it is decremented on every AcidAction
	/// tick and never reset, so a restarted AcidAction resumes at the current depth.
	/// </summary>
	private int step;

	private Blocksters.Terrain.chunk.IWorld world;
	private BlockType type;

	private bool canGrow;
	private bool growing;

	public float acidSpeed;

	public void Start()
	{

		tr = gameObject.transform;
		world = MasterDatabase.instance.terrain.world;
		growing = false;
		StartCoroutine(AcidCheck());
	}

	IEnumerator<YieldInstruction> AcidCheck() {	

		yield return new WaitForSeconds(1f);

		while(true)
		{
			int x = Mathf.FloorToInt(tr.position.x);
			int y = Mathf.FloorToInt(tr.position.y);
			int z = Mathf.FloorToInt(tr.position.z);

			type = world[x, y, z].type;

			canGrow = type.name != "Unknown";

			// AcidAction is started by name because StopCoroutine(string) only stops coroutines
			// that were started with a string.
			if(canGrow && !growing)
			{
				StartCoroutine("AcidAction");
                growing = true;
			}
			else if(!canGrow && growing)
			{
				StopCoroutine("AcidAction");
				growing = false;
			}
				yield return new WaitForSeconds(1f);
		}	
	}

	IEnumerator AcidAction()
	{
		Dictionary<Vector3i, Block> acidBlocks = new Dictionary<Vector3i, Block>(new Vector3iEqualityComparer());
		bool stop = false;
		int i = 0;

		while (true)
		{
			
			yield return new WaitForSeconds(acidSpeed);
			int x = Mathf.FloorToInt(tr.position.x);
			int y = Mathf.FloorToInt(tr.position.y + step);
			int z = Mathf.FloorToInt(tr.position.z);


			BlockType wayType = world[x, y, z].type;
			if(wayType.name == "Glass" || (wayType.name == "Acid" && step != 0))
			{
				stop = true;
			}
			if(!stop && step > -7)
			{
				Dictionary<Vector3i, Block> blocks = new Dictionary<Vector3i, Block>(new Vector3iEqualityComparer());		
				blocks.Add(new Vector3i(x, y, z), Helper.AcidBlock);
				// Trace: at step 0 the cell at y+0 becomes acid, at -1 the cell at -1, and at -2
				// the cell at -2. At -3 the cell at -3 becomes acid and the cell at y+0 is
				// cleared, so the trail stays three cells long.
				if(step <= -3)
				{
					blocks.Add(new Vector3i(x, y + 3, z), Helper.NoneBlock);
				}
				world.Modify(blocks);
			}
			else
			{
                // Once the head reaches -7 or is stopped, only the first two passes (i 0 and 1)
                // clear trailing cells, which drains the column before Destroy runs at step -10.
                if(i <= 1 && step <= -3)
                {
					acidBlocks.Add(new Vector3i(x, y + 3, z), Helper.NoneBlock);
					world.Modify(acidBlocks);
				}
				i++;
			}
			step--;
			
			if(step <= -7 && !stop)
			{
                Dictionary<Vector3i, Block> blocks = new Dictionary<Vector3i, Block>(new Vector3iEqualityComparer());	
				blocks.Add(new Vector3i(x,  y + 3, z), Helper.NoneBlock);
				world.Modify(blocks);
			}

			if (step <= -10)
			{
				Destroy(gameObject);
			}
			Debug.Log("Acid moved down");
		}
	}
}
