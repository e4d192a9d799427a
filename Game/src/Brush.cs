/*
 * Paint tool. The ray selects the first diggable block, and painting replaces that block's data
 * with the weapon-slot item's colour data, which is also shown on brushMaterial. A repaint happens
 * only for cube, flat-slab and sign blocks whose data actually changes and whose inventory item is
 * RYB or RYB-light. It then awards experience, plays the animation and sound, and consumes one
 * use. OnEnable subscribes to equipment changes so the brush colour follows the equipped item.
 */
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using UnityEngine;

public class Brush : Placer
{
	public Material brushMaterial;

	private string blockName;

	private InvGameItem item;

	public delegate void PaintAction (Vector3i position);

	/// <summary>
	/// Static, so subscribers hear every brush; it is raised only after a sign is repainted.
	/// </summary>
	public static event PaintAction OnPaint;

	/// <summary>
	/// Creative mode raises reach to 20; other modes keep whatever reach was already set.
	/// </summary>
	public override void OnEnable()
	{
		if (TerrainLoader.Mode == WorldMode.CREATIVE)
		{
			reach = 20;
		}

		if (handTool != null)
		{
			handTool.SetActiveRecursively (true);
			handTool.SendMessage ("Enable", SendMessageOptions.DontRequireReceiver);
		}
		if (selectorMaterial != null)
		{
			selectorMaterial.SetColor ("_BreakLevel", new Color (0, 0, 0, 0));
		}
		equipment.ItemEquipped += ItemEquipped;
		SetBrushColor ();
	}

	protected override void ItemEquipped(ItemSlot obj)
	{
		SetBrushColor ();
	}

	private void SetBrushColor()
	{
		item = equipment.GetItem(InvBaseItem.Slot.Weapon);
		if (item != null)
		{
			brushMaterial.SetColor ("_Color", RYBUtil.ToColor (item.data));
		}
	}

	protected override void PlaceBlock()
	{
		Vector3i placePos = selected;
		IWorld world = Placer.terrain.world;
		GameObject player = GameObject.FindWithTag("Player");
		AABBCharacterController controller = player.GetComponent<AABBCharacterController>();
		Bounds localBounds = controller.GetBounds();
		Vector3 position = player.transform.position;

		// When the painted voxel overlaps the player's bounds, painting goes ahead only if the
		// player stands at that block's height and the cells two above are free. Any other overlap
		// cancels the paint.
		Vector3 dir;
		//check intersection between placing brush and player
		if(localBounds.IntersectVoxel(placePos, out dir))
		{
			//if player is on the block that we are painting, we should 
			//check free space over this block because brush will appear over it
			
			if(Mathf.FloorToInt(position.y) == placePos.Y)
			{	
				// The cell two above the block is checked first, then the neighbouring columns
				// that the player's body extends into.
				int twoHigher = placePos.Y + 2;
				if(world[placePos.X, twoHigher, placePos.Z].IsSolid)
					return;
				
				// Player offset from the block centre in the XZ plane; the Vector3 converts
				// implicitly to a Vector2 holding x and z.
				Vector2 localPlayerPos = new Vector3(position.x - (placePos.X + 0.5f), position.z - (placePos.Z + 0.5f));
				// How far the player's centre can move from the block centre before its radius
				// crosses into a neighbour. Example: eRadius.x 0.3 gives 0.2, so localPlayerPos.x
				// 0.25 sets xOffset to 1 and the X+1 column is also checked.
				Vector2 playerExtend = new Vector2 (0.5f - controller.eRadius.x, 0.5f - controller.eRadius.z);
				
				int xOffset = 0;
				if(localPlayerPos.x > playerExtend.x)
					xOffset = 1;
				else if(localPlayerPos.x < -playerExtend.x)
					xOffset = -1;
				
				if(world[placePos.X + xOffset, twoHigher, placePos.Z].IsSolid)
					return;
				
				int zOffset = 0;
				if(localPlayerPos.y > playerExtend.y)
					zOffset = 1;
				else if(localPlayerPos.y < -playerExtend.y)
					zOffset = -1;
				
				if(world[placePos.X, twoHigher, placePos.Z + zOffset].IsSolid)
					return;
				
				// The diagonal cell is checked because a player overlapping both an X and a Z
				// neighbour also covers the corner.
				if(world[placePos.X + xOffset, twoHigher, placePos.Z + zOffset].IsSolid)
					return;
			}
			else
			{
				return;
			}
		}
		// Without an equipped item there is no colour data, so nothing is painted.
		if(item == null) return;
		byte newData = item.data;
		Block oldBlock = world[placePos.X, placePos.Y, placePos.Z];
        BlockType blockDestination = BlockTypes.GetByName(oldBlock.type.name);
		// The block's inventory item is looked up by name so that isRYB and isRYBLight can decide
		// whether the block accepts paint.
		InvGameItem inventory = new InvGameItem(InvDatabase.FindItemID(InvDatabase.FindByName(oldBlock.type.name)));

        if(
		blockDestination.shape == BlockType.Shape.Cube 
		|| blockDestination.shape == BlockType.Shape.FlatSlab
		|| blockDestination == BlockTypes.Sign)
        {
			// Signs keep their facing: the face bits of the old data are merged into the colour
			// data, so a sign repaints only when the colour differs.
			if(blockDestination == BlockTypes.Sign)
			{
				int face = RYBUtil.getFace(oldBlock.data);
				newData = RYBUtil.setFace(newData, face);
			}
            
			// Unchanged data and spawner blocks are skipped, so a paint that changes nothing
			// consumes no use.
			if(newData != oldBlock.data && !oldBlock.type.spawner)
			{        
				if(inventory.isRYB || inventory.isRYBLight)
				{
					player.SendMessage("AddjustCurrentExperience", 1);
					player.SendMessage("PlacedBlock", placePos);
					if(handTool != null)
                        handTool.BroadcastMessage("PlaceAnim", SendMessageOptions.DontRequireReceiver);
                    NGUITools.PlaySound(placeSound);

	        		Block newBlock = new Block(blockDestination, newData);
					world[placePos.X, placePos.Y, placePos.Z] = newBlock;

                    collector.Consume();

                    if(blockDestination == BlockTypes.Sign && OnPaint != null)
                        OnPaint(placePos);
                }
        	}
		}
	}

	protected virtual bool RayCanHit (Block block)
	{
		return block.type.diggable;
	}

	protected override void HitBlocks(Vector3 pos, Vector3 dir)
	{
		IWorld world = Placer.terrain.world;
		
		foreach(var hit in RayTracer.trace(pos, dir))
		{
			// Squared distance from the ray origin to the hit block's centre is compared with
			// reach squared; with reach 20, a block centre 20.1 away hides the selector and ends
			// the trace.
			double xd = (hit.x + 0.5) - pos.x;
			double yd = (hit.y + 0.5) - pos.y;
			double zd = (hit.z + 0.5) - pos.z;
			double d2 = xd * xd + yd * yd + zd * zd;
			if(d2 > reach * reach)
			{
				renderer.enabled = false;
				break;
			}
			
			var hitBlock = world[hit.x, hit.y, hit.z];

			//If hit non solid block
			if(!ContinueRay (hitBlock))
			{
				// hide selector & break
				if (renderer != null)
				{ 
					renderer.enabled = false;
				}
				break;
			}

			if (RayCanHit (hitBlock) && !EventFallthrough.hideSelector)
			{
				// Both branches move the selector to the centre of the hit block itself; the first
				// also records the new selection and shows the renderer again if it was hidden.
				if ((selected.X != hit.x || selected.Y != hit.y || selected.Z != hit.z) || !renderer.enabled)
				{
					selected = new Vector3i (hit.x, hit.y, hit.z);
					transform.position = new Vector3(hit.x + 0.5f, hit.y + 0.5f, hit.z + 0.5f);
					renderer.enabled = true;
				}
				else
				{
					transform.position = new Vector3(hit.x + 0.5f, hit.y + 0.5f, hit.z + 0.5f);
				}
				break;
			}
		}
	}

	
	
}
