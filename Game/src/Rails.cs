/*
 * Picks and spawns the visual rail piece for this cell by looking at the rail and generator blocks
 * around it in the world. Start reads twelve neighbour block types: the four sides at the same
 * level, one level up, and one level down. It then runs an ordered chain of tests in which the
 * first match places a single prefab with a yaw rotation and returns. The order is slopes,
 * crossings, T-junctions, corners, speed-up rails beside generators, and straight pieces last. The
 * spawned piece is parented here and kept in currentRail; Refresh destroys it and repeats the
 * whole choice.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Schema;

using UnityEngine;
using com.quavarex;

using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;







public class Rails : MonoBehaviour
{

	public GameObject railsDefault;
	public GameObject rails90;
	public GameObject railsX;
	public GameObject railsUp;
	public GameObject railsT;
	public GameObject railsSpeedUp;
	/// <summary>
	/// Set in Awake, so it is ready before Start queries the neighbours.
	/// </summary>
	private IWorld world;
	/// <summary>
	/// Public so a T-junction piece can register the prefab that replaces it; Reload destroys
	/// whatever this holds.
	/// </summary>
	public GameObject currentRail;

	public void Refresh()
	{
		StartCoroutine(Reload());
	}

	/// <summary>
	/// Waits one second, removes the current piece if there is one, and reruns the whole selection
	/// in Start against the world as it stands then.
	/// </summary>
	IEnumerator Reload()
	{
		yield return new WaitForSeconds(1);
		if(currentRail != null)
		{
			Debug.LogWarning("Reloading rail: "+currentRail.name);
			Destroy(currentRail);
		}
		Start();
	} 

	/// <summary>
	/// Matches by type name only, so any block type named exactly Rails counts as a connection.
	/// </summary>
	bool Search(BlockType block)
	{
		if(block.name == "Rails"){return true;}
		return false;
	}



	/// <summary>
	/// Generators are matched by name the same way and only affect the speed-up choice.
	/// </summary>
	bool SearchGenerator(BlockType block)
	{
		if(block.name == "Generator"){return true;}
		return false;
	}

	void PlaceRails(GameObject rails, Quaternion rotation, string message)
	{
		// Every piece sits half a unit below this object's position, whatever its kind.
		Vector3 pos = transform.position + new Vector3(0 ,-0.5f, 0);
		currentRail = (GameObject) Instantiate(rails, pos, rotation);
		currentRail.transform.parent = transform;
		if(message != null)
		{
			// The message is sent by name; with DontRequireReceiver, a prefab that has no such
			// method just ignores it.
			currentRail.SendMessage(message, SendMessageOptions.DontRequireReceiver);
		}
	}

	void Awake()
	{
		world = MasterDatabase.instance.terrain.world;
	}

	void Start () 
	{

		// Flooring maps the position to the cell that contains it, also for negative values, for
		// example x = -0.3 becomes -1.
		int posX = Mathf.FloorToInt(transform.position.x);
		int posY = Mathf.FloorToInt(transform.position.y);
		int posZ = Mathf.FloorToInt(transform.position.z);



		// Backward and forward lie along Z, right and left along X; the up_ and down_ cells are
		// the same four sides one level higher or lower.
		BlockType backward = world[posX, posY, posZ - 1].type;
		BlockType forward = world[posX, posY, posZ + 1].type;

		BlockType right = world[posX + 1, posY, posZ].type;
		BlockType left = world[posX - 1, posY, posZ].type;



		BlockType up_backward = world[posX, posY + 1, posZ - 1].type;
		BlockType up_forward = world[posX, posY + 1, posZ + 1].type;

		BlockType up_right = world[posX + 1, posY + 1, posZ].type;
		BlockType up_left = world[posX - 1, posY + 1, posZ].type;



		BlockType down_backward = world[posX, posY - 1, posZ - 1].type;
		BlockType down_forward = world[posX, posY - 1, posZ + 1].type;

		BlockType down_right = world[posX + 1, posY - 1, posZ].type;
		BlockType down_left = world[posX - 1, posY - 1, posZ].type;

		// A rail one level up on any side makes a slope toward it, and this beats every other
		// pattern; when several sides qualify, the order backward, right, forward, left decides.
		if(Search(up_backward))
		{
			PlaceRails(railsUp , Quaternion.Euler(0,270,0), null);
			return;
		}
		if(Search(up_right))
		{
			PlaceRails(railsUp , Quaternion.Euler(0,180,0), null);
			return;
		}
		if(Search(up_forward))
		{
			PlaceRails(railsUp , Quaternion.Euler(0,90,0), null);
			return;
		}
		if(Search(up_left))
		{
			PlaceRails(railsUp , Quaternion.Euler(0,0,0), null);
			return;
		}

		// X rails
		if(Search(right) && Search(left) && Search(backward) && Search(forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}

		// A crossing needs a rail on all four sides, each either level or one below; together with
		// the all-level test above, these checks cover all sixteen mixes of level and lower
		// neighbours, and each gives the same unrotated piece.
		if(Search(down_right) && Search(down_left) && Search(down_backward) && Search(down_forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(down_right) && Search(left) && Search(backward) && Search(forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(right) && Search(down_left) && Search(backward) && Search(forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(right) && Search(left) && Search(down_backward) && Search(forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(right) && Search(left) && Search(backward) && Search(down_forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(down_right) && Search(down_left) && Search(backward) && Search(forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(right) && Search(down_left) && Search(down_backward) && Search(forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(right) && Search(left) && Search(down_backward) && Search(down_forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(down_right) && Search(left) && Search(down_backward) && Search(down_forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(down_right) && Search(left) && Search(backward) && Search(down_forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(down_right) && Search(left) && Search(down_backward) && Search(forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(right) && Search(down_left) && Search(backward) && Search(down_forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(down_right) && Search(down_left) && Search(down_backward) && Search(forward))
			{
				PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
				return;
			}

		if(Search(down_right) && Search(down_left) && Search(backward) && Search(down_forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(right) && Search(down_left) && Search(down_backward) && Search(down_forward))
		{
			PlaceRails(railsX , Quaternion.Euler(0,0,0), null);
			return;
		}



		//T rails
		if(Search(right) && Search(left) && Search(backward) && !Search(forward))
		{
			// A T-junction has three connected sides and no level rail on the fourth, and the open
			// side sets the yaw: open forward gives 0, open backward 180, open left 270, open
			// right 90.
			PlaceRails(railsT , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(right) && Search(left) && !Search(backward) && Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,180,0), null);
			return;
		}

		if(Search(right) && !Search(left) && Search(backward) && Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,270,0), null);
			return;
		}

		if(!Search(right) && Search(left) && Search(backward) && Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,90,0), null);
			return;
		}



		// The same four T shapes, now with one or more connected sides a level lower. The open
		// side is tested only at the same level, so a rail below on that side does not block the
		// T. Any case where that lower rail completes a crossing has already matched above.
		if(Search(right) && Search(left) && Search(down_backward) && !Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(right) && Search(down_left) && Search(backward) && !Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(down_right) && Search(left) && Search(backward) && !Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(right) && Search(left) && !Search(backward) && Search(down_forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,180,0), null);
			return;
		}

		if(Search(right) && Search(down_left) && !Search(backward) && Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,180,0), null);
			return;
		}

		if(Search(down_right) && Search(left) && !Search(backward) && Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,180,0), null);
			return;
		}

		if(Search(down_right) && !Search(left) && Search(backward) && Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,270,0), null);
			return;
		}

		if(Search(right) && !Search(left) && Search(down_backward) && Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,270,0), null);
			return;
		}

		if(Search(right) && !Search(left) && Search(backward) && Search(down_forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,270,0), null);
			return;
		}

		if(!Search(right) && Search(down_left) && Search(backward) && Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,90,0), null);
			return;
		}

		if(!Search(right) && Search(left) && Search(down_backward) && Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,90,0), null);
			return;
		}

		if(!Search(right) && Search(left) && Search(backward) && Search(down_forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,90,0), null);
			return;
		}



		if(Search(right) && Search(down_left) && Search(down_backward) && !Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(!Search(right) && Search(down_left) && Search(down_backward) && Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,90,0), null);
			return;
		}

		if(Search(right) && Search(down_left) && !Search(backward) && Search(down_forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,180,0), null);
			return;
		}

		if(!Search(right) && Search(down_left) && Search(backward) && Search(down_forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,90,0), null);
			return;
		}

		if(Search(down_right) && !Search(left) && Search(down_backward) && Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,270,0), null);
			return;
		}

		if(Search(down_right) && Search(left) && Search(down_backward) && !Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(down_right) && Search(left) && !Search(backward) && Search(down_forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,180,0), null);
			return;
		}

		if(Search(down_right) && !Search(left) && Search(backward) && Search(down_forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,270,0), null);
			return;
		}

		if(Search(down_right) && Search(down_left) && Search(down_backward) && !Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(down_right) && Search(down_left) && !Search(backward) && Search(down_forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,180,0), null);
			return;
		}

		if(Search(down_right) && !Search(left) && Search(down_backward) && Search(down_forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,270,0), null);
			return;
		}

		if(!Search(right) && Search(down_left) && Search(down_backward) && Search(down_forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,90,0), null);
			return;
		}

		if(Search(down_right) && Search(down_left) && Search(backward) && !Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(down_right) && Search(down_left) && !Search(backward) && Search(forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,180,0), null);
			return;
		}

		if(Search(right) && !Search(left) && Search(down_backward) && Search(down_forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,270,0), null);
			return;
		}

		if(!Search(right) && Search(left) && Search(down_backward) && Search(down_forward))
		{
			PlaceRails(railsT , Quaternion.Euler(0,90,0), null);
			return;
		}



		//90 rails
		if(Search(right) && Search(backward) || Search(down_right) && Search(backward) || Search(right) && Search(down_backward) || Search(down_right) && Search(down_backward))
		{
			PlaceRails(rails90 , Quaternion.Euler(0,180,0), null);
			return;
		}

		// Each corner joins one X side with one Z side, level or one below. The tests run in the
		// order right-backward, right-forward, left-backward, left-forward, so a cell that fits
		// two corners takes the earlier one. For example, rails to the right, backward and forward
		// with nothing left fall through as a T, not here.
		if(Search(right) && Search(forward) || Search(down_right) && Search(forward) || Search(right) && Search(down_forward) || Search(down_right) && Search(down_forward))
		{
			PlaceRails(rails90 , Quaternion.Euler(0,90,0), null);
			return;
		}

		if(Search(left) && Search(backward) || Search(down_left) && Search(backward) || Search(left) && Search(down_backward) || Search(down_left) && Search(down_backward))
		{
			PlaceRails(rails90 , Quaternion.Euler(0,270,0), null);
			return;
		}

		if(Search(left) && Search(forward) || Search(down_left) && Search(forward) || Search(left) && Search(down_forward) || Search(down_left) && Search(down_forward))
		{
			PlaceRails(rails90 , Quaternion.Euler(0,0,0), null);
			return;
		}
		 

		// Generators are checked before straight pieces, so a lone rail neighbour or none at all
		// still gives a speed-up piece when a generator is beside the cell. X-side generators win
		// over Z-side ones, and the Z case uses a 90 degree turn. The message names which side
		// part to switch on.
		if(SearchGenerator(right) && !SearchGenerator(left))
		{
			 PlaceRails(railsSpeedUp , Quaternion.Euler(0,0,0), "ActiveRight");
			 return;
		}
		else if(!SearchGenerator(right) && SearchGenerator(left))
		{
			PlaceRails(railsSpeedUp , Quaternion.Euler(0,0,0), "ActiveLeft");
			return;
		}
		else if(SearchGenerator(right) && SearchGenerator(left))
		{
			PlaceRails(railsSpeedUp , Quaternion.Euler(0,0,0), "ActiveBoth");
			return;
		}

		if(SearchGenerator(backward) && !SearchGenerator(forward))
		{
			 PlaceRails(railsSpeedUp , Quaternion.Euler(0,90,0), "ActiveRight");
			 return;
		}
		else if(!SearchGenerator(backward) && SearchGenerator(forward))
		{
			PlaceRails(railsSpeedUp , Quaternion.Euler(0,90,0), "ActiveLeft");
			return;
		}
		else if(SearchGenerator(backward) && SearchGenerator(forward))
		{
			PlaceRails(railsSpeedUp , Quaternion.Euler(0,90,0), "ActiveBoth");
			return;
		}



		// For a straight piece, a level rail along Z keeps it unrotated and a level rail along X
		// turns it 90 degrees.
		if(Search(backward) || Search(forward))
		{
			PlaceRails(railsDefault , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(right) || Search(left))
		{
			PlaceRails(railsDefault , Quaternion.Euler(0,90,0), null);
			return;
		}

		// Level sides have all failed by now, so these four tests succeed only on their lower
		// neighbour: a rail one below along Z gives 0 and a rail one below along X gives 90.
		if(Search(backward) || Search(down_forward))
		{
			PlaceRails(railsDefault , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(down_backward) || Search(forward))
		{
			PlaceRails(railsDefault , Quaternion.Euler(0,0,0), null);
			return;
		}

		if(Search(down_right) || Search(left))
		{
			PlaceRails(railsDefault , Quaternion.Euler(0,90,0), null);
			return;
		}

		if(Search(right) || Search(down_left))
		{
			PlaceRails(railsDefault , Quaternion.Euler(0,90,0), null);
			return;
		}



		// With no rail or generator nearby, the piece takes this object's own rotation.
		PlaceRails(railsDefault , transform.rotation, null);
	}
}
