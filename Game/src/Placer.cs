using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;
using Blocksters.Terrain.renderer;

/// <summary>
/// Placer.
/// </summary>
public class Placer : MonoBehaviour 
{
	/// <summary>
	/// Static, so one flag is shared by all placers.
	/// </summary>
	public static bool isUsing;

	/// <summary>
	/// The reach.
	/// </summary>
	public int reach = 10;
	
	/// <summary>
	/// The highlight.
	/// </summary>
	public bool highlight = true;
	
	/// <summary>
	/// The selector material.
	/// </summary>
	public Material selectorMaterial;
	
	/// <summary>
	/// The touch click threshold.
	/// </summary>
	public float touchClickThreshold = 40.0f;	//not implemented
	
	public float placerate = 0.5f;
	public AudioClip placeSound;
	public InventoryCollector collector;
	public InvEquipment equipment;
	public GameObject handTool;
	public MouseLook mouse;
	
	protected bool canPlace;
	protected new Renderer renderer;
	/// <summary>
	/// Static and set in every Awake, so all placers share the last loaded terrain.
	/// </summary>
	protected static TerrainLoader terrain = null;
	public GameObject player;
	
	/// <summary>
	/// Gets the selected.
	/// </summary>
	/// <value>
	/// The selected.
	/// </value>
	public Vector3i selected{get; protected set;}
	
	/// <summary>
	/// The tracer hit.
	/// </summary>
	protected RayTracer.Hit tracerHit;
	
	protected int prevFace{ get; set; }
	
	protected int selFace{ get; set; }

	protected float selectorTimer = 0.3f;
	protected float pressStart;
	
	protected Ray lastRay;
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake() 
	{
		renderer = GetComponent<Renderer>();
		terrain = MasterDatabase.instance.terrain;
		player = GameObject.FindWithTag("Player");
	}
	
	/// <summary>
	/// Raises the enable event.
	/// </summary>
	public virtual void OnEnable()
	{
		// SuperFlat worlds double the default reach of 10 on each enable, overwriting any
		// inspector value.
		if(TerrainLoader.Mode == WorldMode.SuperFlat)
		{
			reach = 20;
		}

		if(handTool != null)	
		{
			handTool.SetActiveRecursively(true);
			handTool.SendMessage("Enable", SendMessageOptions.DontRequireReceiver);
		}
		
		if(selectorMaterial != null)
		{
			selectorMaterial.SetColor("_BreakLevel", new Color(0.0f, 0.0f, 0.0f, 0.0f));
		}
		
		// Subscribed here and removed in OnDisable, so equipment must be set before the component
		// is enabled.
		equipment.ItemEquipped += ItemEquipped;
	}
	
	/// <summary>
	/// Raises the disable event.
	/// </summary>
	protected virtual void OnDisable()
	{
		equipment.ItemEquipped -= ItemEquipped;
		if(handTool != null)	
		{
			handTool.BroadcastMessage("Disable", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Items the equipped.
	/// </summary>
	/// <param name='obj'>
	/// Object.
	/// </param>
	protected virtual void ItemEquipped(ItemSlot obj)
	{
		
	}
	
	/// <summary>
	/// Takes the equipped block.
	/// </summary>
	/// <returns>
	/// The equipped block.
	/// </returns>
	protected Block TakeEquippedBlock()
	{
		// Any failure reading the equipped item, such as an empty slot, yields a None block;
		// Consume runs only after the name and data were read.
		try
		{
			InvGameItem item = collector.weapon;
			string name = item.baseItem.name;
			
			byte data = item.data;
			collector.Consume();

			Debug.Log("block equipped is " + name + " data " + data);
			return new Block(BlockTypes.GetByName(name), data);
		}
		catch(Exception)
		{
			return new Block(BlockTypes.None);
		}
	}
	
	/// <summary>
	/// Currents the block.
	/// </summary>
	/// <returns>
	/// The block.
	/// </returns>
	protected Block CurrentBlock()
	{
		try
		{
			InvGameItem item = collector.weapon;
			string name = item.baseItem.name;
			byte data = item.data;
			return new Block(BlockTypes.GetByName(name), data);
		}
		catch(Exception)
		{
			return new Block(BlockTypes.None);
		}
	}

	/// <summary>
	/// Determines whether this instance can place the specified enable.
	/// </summary>
	/// <param name='enable'>
	/// Enable.
	/// </param>
	public void CanPlace(bool enable)
	{
		canPlace = enable;
		if(renderer != null)
		{
			renderer.enabled = enable;
		}
	}
	
	/// <summary>
	/// Rays the can hit.
	/// </summary>
	/// <returns>
	/// The can hit.
	/// </returns>
	/// <param name='block'>
	/// Block.
	/// </param>
	protected virtual bool RayCanHit(Block block)
	{
		return block.type.diggable && !block.type.fastReplace;
	}

	/// <summary>
	/// Gets the selected.
	/// </summary>
	/// <returns>
	/// The selected.
	/// </returns>
	/// <param name='hit'>
	/// Hit.
	/// </param>
	protected virtual Vector3i GetSelected(RayTracer.Hit hit)	
	{
		Vector3i normal = BlockFace.normal[hit.face];
		return new Vector3i(hit.x + normal.X, hit.y + normal.Y, hit.z + normal.Z);
	}

	/// <summary>
	/// Continues the ray.
	/// </summary>
	/// <returns>
	/// The ray.
	/// </returns>
	/// <param name='block'>
	/// Block.
	/// </param>
	protected virtual bool ContinueRay(Block block)
	{
		return true;
	}

	/// <summary>
	/// Hits the blocks.
	/// </summary>
	/// <param name='pos'>
	/// Position.
	/// </param>
	/// <param name='dir'>
	/// Dir.
	/// </param>
	protected virtual void HitBlocks(Vector3 pos, Vector3 dir) 
	{
		IWorld world = terrain.world;
		foreach (RayTracer.Hit hit in RayTracer.trace(pos, dir))
		{
			tracerHit = hit;
			// Distance runs from the ray origin to the cell centre; e.g. a cell at (3,0,4) seen
			// from (0.5,0.5,0.5) gives 3.5 squared plus 0 plus 3.5 squared, 24.5, inside the reach
			// of 10.
			double xc = hit.x + .5 - pos.x;
			double yc = hit.y + .5 - pos.y;
			double zc = hit.z + .5 - pos.z;
			double distsq = xc*xc + yc*yc + zc*zc;
			
			if (distsq > reach * reach)
			{
				CanPlace(false);
				return;
			}
			
			Block block = world[hit.x, hit.y, hit.z];
			if(!ContinueRay(block))
			{
				CanPlace(false);
				return;
			}
			
			if (RayCanHit(block) && !EventFallthrough.hideSelector)
			{
				// The returned cell is the empty neighbour across the hit face, where the block
				// will go.
				Vector3i normal = GetSelected(hit);
				
				selFace = hit.face;
				prevFace = hit.prevFace;
				// If the target is unchanged and visible, only the selector is moved and canPlace
				// keeps its value.
				if (renderer != null && renderer.enabled && selected.X == normal.X && selected.Y == normal.Y && selected.Z == normal.Z)
				{
					transform.position = new Vector3(selected.X + .5f, selected.Y + .5f, selected.Z + .5f);
					return;
				}
				
				selected = normal;
				transform.position = new Vector3(selected.X + .5f, selected.Y + .5f, selected.Z + .5f);
				CanPlace(true);
				return;
			}
		}
	}

	/// <summary>
	/// Pressed the specified ray.
	/// </summary>
	/// <param name='ray'>
	/// Ray.
	/// </param>
	protected virtual void Pressed(Ray ray)
	{
		Placed(ray);
	}

	/// <summary>
	/// Placed the specified ray.
	/// </summary>
	/// <param name='ray'>
	/// Ray.
	/// </param>
	protected void Placed(Ray ray)	
	{
	    isUsing = false;
		pressStart = Time.time;
		
		if(highlight)
		{
			HitBlocks(ray.origin, ray.direction);
		}
		
		lastRay = ray;
	}
	
	/// <summary>
	/// Placeings this instance.
	/// </summary>
	protected virtual void Placing()
	{
		UICamera.MouseOrTouch currentTouch = UICamera.currentTouch;
		
		if (currentTouch != null && currentTouch.totalDelta.SqrMagnitude() >= (UICamera.current.touchDragThreshold*UICamera.current.touchDragThreshold))
			return;
		
		StartCoroutine(AttemptPlace());
		
	}
	
	/// <summary>
	/// Attempts the place.
	/// </summary>
	/// <returns>
	/// The place.
	/// </returns>
	protected virtual IEnumerator AttemptPlace()
	{
		yield return new WaitForEndOfFrame();
		if(!isUsing)
		{
			// A press held longer than selectorTimer (0.3 s) counts as something other than a tap
			// and places nothing.
			if(Time.time - pressStart > selectorTimer)
			{
				yield break;
			}
			HitBlocks(lastRay.origin, lastRay.direction);
			// The renderer check lets a visible selector allow placement even when canPlace is
			// false.
			if(canPlace || (renderer != null && renderer.enabled))
			{
				PlaceBlock();
			}
		}
		if(renderer != null)
		{
			renderer.enabled = false;
		}
		isUsing = false;
	}

	/// <summary>
	/// Looking the specified ray.
	/// </summary>
	/// <param name='ray'>
	/// Ray.
	/// </param>
	void Looking(Ray ray)	
	{
		if(highlight)
		{
			lastRay = ray;
			HitBlocks(ray.origin, ray.direction);
		}
	}

	/// <summary>
	/// Places the block.
	/// </summary>
	/// <param name='world'>
	/// World.
	/// </param>
	/// <param name='placePos'>
	/// Place position.
	/// </param>
	/// <param name='player'>
	/// Player.
	/// </param>
	protected virtual void PlaceBlock(IWorld world, Vector3i placePos, GameObject player)
	{
		Block block = TakeEquippedBlock();
		world[placePos.X, placePos.Y, placePos.Z] = block;
	}

	/// <summary>
	/// Places the block action.
	/// </summary>
	/// <param name='placePos'>
	/// Place position.
	/// </param>
	/// <param name='player'>
	/// Player.
	/// </param>
	protected void PlaceBlockAction(Vector3i placePos, GameObject player)
	{			
		player.SendMessage("AddjustCurrentExperience", 1);
		player.SendMessage("PlacedBlock", placePos);		

		if(handTool != null)	
		{
			handTool.BroadcastMessage("PlaceAnim", SendMessageOptions.DontRequireReceiver);
		}
		NGUITools.PlaySound(placeSound);
	}
	
	/// <summary>
	/// Places the block.
	/// </summary>
	protected virtual void PlaceBlock() 
	{
		Vector3i placePos = selected;
		IWorld world = terrain.world;
		
		// Clicking a fast-replace block with the same type equipped does nothing, which stops
		// repeated placement of the same plant or similar.
		if(world[placePos.X, placePos.Y, placePos.Z].type.fastReplace)
		{
			if(CurrentBlock().type == world[placePos.X, placePos.Y, placePos.Z].type)
			{
				return;
			}
		}
		
		{
			AABBCharacterController acc = player.GetComponent<AABBCharacterController>();
			Bounds pc = acc.GetBounds();
			Vector3 position = player.transform.position;
			
			Vector3 intPos;
			// When the new cell overlaps the player, a solid block is allowed only at foot level
			// with clear headroom, so the player can be pushed up.
			if (pc.IntersectVoxel(placePos, out intPos)) 
			{
				if(!CurrentBlock().type.air)
				{
					if(Mathf.FloorToInt(position.y) == placePos.Y)
					{
	                    // Two cells above the placed block is where the head ends up after being
	                    // lifted by one block.
	                    int headPos = placePos.Y + 2;
						
	                    // Check if the player's head is clear
	                    if(world[placePos.X, headPos, placePos.Z].IsSolid)
	                    {
                            return;
                        }

						
                        Vector2 p = new Vector3(position.x - (placePos.X + 0.5f), position.z - (placePos.Z + 0.5f));
						// eOff is how far the player can move from the cell centre before its box
						// reaches the next column; past it, that column's head cell must be clear
						// too.
						Vector2 eOff = new Vector2(0.5f - acc.eRadius.x, 0.5f - acc.eRadius.z);
						
                        int xd = 0;
						
                        // Check the player's proximity to the adjacent block
                        if(p.x > eOff.x)
                        {
                            xd = 1;
                        }
                        else if(p.x < -eOff.x)
                        {
                            xd = -1;
                        }
                        
                        // Check the adjacent block
                        if(world[placePos.X + xd, headPos, placePos.Z].IsSolid)
                        {
                            return;
                        }

                        int zd = 0;
						
                        // Check the player's proximity to the adjacent block
                        if (p.y > eOff.y)
                        {
                            zd = 1;
                        }
                        else if (p.y < -eOff.y)
                        {
                            zd = -1;
                        }
                        
                        // Check the adjacent block
                        if(world[placePos.X, headPos, placePos.Z + zd].IsSolid)
                        {
                            return;
                        }
                        
                        // Check the adjacent block
                        if(world[placePos.X + xd, headPos, placePos.Z + zd].IsSolid)
                        {
                            return;
                        }
					}
					else 
					{
						return;
					}
				}
			}
		}

		// Feedback is sent before the block is written, so experience and sound are given even
		// when the block written is None.
		PlaceBlockAction(placePos, player);
		PlaceBlock(world, placePos, player);
		
		//Messages that let surrounding blocks refresh their meshes to fit around the new blockType
		Collider[] cols = Physics.OverlapSphere(new Vector3(placePos.X + 0.5f, placePos.Y + 0.5f, placePos.Z + 0.5f), 2.0f);
		
		foreach(Collider col in cols)
		{
			if(col.CompareTag("Rails"))
			{
				col.gameObject.SendMessage("Refresh", SendMessageOptions.DontRequireReceiver);
			}
			else if(col.CompareTag("PipeConnector"))
			{
				col.gameObject.transform.parent.gameObject.SendMessage("Refresh", SendMessageOptions.DontRequireReceiver);	//pipeconnector's transform is (0, 0, 0).
			}
			else if(col.CompareTag("Fence"))
			{
				col.gameObject.transform.parent.gameObject.SendMessage("Refresh", SendMessageOptions.DontRequireReceiver);
			}
			else if(col.CompareTag("WallTorch"))
			{
				col.gameObject.SendMessage("Refresh", SendMessageOptions.DontRequireReceiver);
			}
			else if(col.CompareTag("TrapDoor"))
			{
				col.gameObject.SendMessage("Refresh", SendMessageOptions.DontRequireReceiver);
			}
			else if(col.CompareTag("Stair"))
			{
				col.gameObject.SendMessage("Refresh", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
