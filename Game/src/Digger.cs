/*
 * Lets the player break terrain blocks by holding aim on them. A ray trace picks the first
 * diggable block within reach, and a timer fills a shader break level. Once that level passes one,
 * the block is replaced, its drops and attached objects are handled, and nearby sand and fluids
 * are marked. Firing waits activateTime, then calls HitBlocks and BreakBlock each frame; Looking
 * and Releasing reset progress. HitBlocks sets selected and breakrate for BreakBlock to read. The
 * crafting-slot caches are static and shared by every Digger.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Blocksters.Terrain.chunk;
using Blocksters.Terrain;
using Blocksters.MathLib;
using Blocksters.Terrain.renderer;


/// <summary>
/// Subclasses change digging by overriding GetReplacementBlock, ContinueRay, CanDig, PlaySound,
/// DestroyBlock and CheckForPhisics.
/// </summary>
public class Digger : MonoBehaviour
{
	public DiggerType diggerType;
	/// <summary>
	/// Multiplies breakrate in HitBlocks, so values above 1 make breaking take longer and values
	/// below 1 make it quicker.
	/// </summary>
	public float diggerPower = 1f;
	/// <summary>
	/// PlaySound indexes this array from 0 to 9 by dig sound kind, so it needs an entry for every
	/// index a used kind maps to.
	/// </summary>
	public AudioClip[] digSounds;
	/// <summary>
	/// HitBlocks compares the squared distance with reach * reach; OnEnable and BreakBlock raise it
	/// to 20 in ELF mode.
	/// </summary>
	public int reach = 10;
	/// <summary>
	/// Seconds needed to break the selected block: HitBlocks recomputes it per selection and
	/// BreakBlock divides elapsed time by it.
	/// </summary>
	public float breakrate = 0.5f;
	public TerrainLoader terrain;
	public bool canConsume;
	public Material selectorMaterial;
	
	/* selected block */
	protected Vector3i selected { get; set; }
	
	/// <summary>
	/// While true, the next BreakBlock frame spawns 2D particles at once instead of waiting for
	/// timed to pass one second.
	/// </summary>
	private bool hot = true;
	/* break variables for rotating selector */
	private double breakstart;
	/// <summary>
	/// False makes the next BreakBlock call restart the timer from the current time.
	/// </summary>
	protected bool breaking;
	/// <summary>
	/// Set when a block is destroyed; it stays true while progress is above 1, so one break cannot
	/// destroy twice.
	/// </summary>
	private bool broken;
	/// <summary>
	/// Elapsed time over breakrate, left unclamped, so it can exceed 1 on the frame that destroys
	/// the block.
	/// </summary>
	public float percentage;
	
	public const int DoorLayer = 29;
	
	/* gameplay variables */
	public GameObject handTool;
	public GameObject particleEffect;
	public GameObject particle2D;
	public InventoryCollector inventoryCollector;
	
	
	/* variables for active selector */
	public float activateTime = 0.3f;
	/// <summary>
	/// Counts down in Firing; Looking, Releasing and UnbreakBlock refill it to activateTime.
	/// </summary>
	private float selectorTimer = 0.3f;
	/// <summary>
	/// When true, Looking still traces so the selector follows the aim without breaking anything.
	/// </summary>
	public bool highlight;
	
	/// <summary>
	/// Raised near the end of DestroyBlock with the broken block and its position. For upper
	/// halves, the block's bit 8 is already cleared.
	/// </summary>
	public static event System.Action<Blocksters.Terrain.chunk.Block, Vector3i> OnDestroyBlock;
	
	public Cooldown indicator;
	public string iconName;
	
	public enum DiggerType
	{
		Pickaxe,
		Axe,
		Shovel,
		Hammer,
		Multitool
	}
	
	/// <summary>
	/// Seconds since the last 2D particle spawn while breaking.
	/// </summary>
	private float timed;
	/// <summary>
	/// new hides the inherited Component members of the same name; Awake fills both.
	/// </summary>
	protected new Renderer renderer;
	protected new AudioSource audio;
	
	// Chest 
	private ChestStorage chestStorage;
	
	// Dig SpeedUp cache
	private CharacterAttributeList attributes;
	
	// Furnace speed up cache
	public static CraftingOutputSlotSpeedUp furnaceOutput;
	
	// Cauldron speed up cache
	public static CraftingOutputSlotSpeedUp cauldronOutput;
	
	// Anvil speed up cache
	public static RepairSlot anvilOutput;
	
	// Magic chance cache
	public static ItemDropLoot dropChance;
	
	/// <summary>
	/// Unity runs Awake before OnEnable, so renderer is set when OnEnable calls UnbreakBlock and
	/// disables it.
	/// </summary>
	void Awake()
	{
		renderer = GetComponent<Renderer>();
		audio = GetComponent<AudioSource>();
	}
	
	void OnEnable()
	{
		// The caches are static, so the first Digger enabled fills them from MasterDatabase and
		// later ones reuse them.
		if (furnaceOutput == null)
		{
			furnaceOutput = MasterDatabase.instance.furnaceOutput;
		}
		
		if (cauldronOutput == null)
		{
			cauldronOutput = MasterDatabase.instance.cauldronOutput;
		}
		
		if (anvilOutput == null)
		{
			anvilOutput = MasterDatabase.instance.anvilOutput;
		}
		
		// Modify reach based on world mode
		if (TerrainLoader.Mode == WorldMode.ELF)
		{
			reach = 20;
		}
		
		// FindWithTag returns null when nothing has the tag, so the Attributes and ChestStorage
		// objects must exist before a Digger is enabled.
		attributes = GameObject.FindWithTag("Attributes").GetComponent<CharacterAttributeList>();
		chestStorage = GameObject.FindGameObjectWithTag("ChestStorage").GetComponent<ChestStorage>();

		if (handTool != null)
		{
			handTool.SetActiveRecursively(true);
			handTool.SendMessage("Enable", SendMessageOptions.DontRequireReceiver);
			// The hand animation is assigned two seconds later by AssignDigger, not in this frame.
			StartCoroutine(AssignDigger());
		}
		// Any enable starts with no break progress and a hidden selector.
		UnbreakBlock();
		renderer.enabled = false;
	}

	IEnumerator AssignDigger()
	{
		yield return new WaitForSeconds(2.0f);
		handTool.BroadcastMessage ("AssignHandAnimation", gameObject, SendMessageOptions.DontRequireReceiver);
	}
	
	void OnDisable()
	{
		if (handTool != null)
		{
			handTool.BroadcastMessage("Disable", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Clamps before writing to all four channels of _BreakLevel, so 1.4 becomes 1 and -0.2 becomes
	/// 0.
	/// </summary>
	protected void SetBreakLevel(float percent)
	{
		percent = Mathf.Clamp(percent, 0f, 1f);
		selectorMaterial.SetColor("_BreakLevel", new Color(percent,percent,percent,percent));
	}

	// Safe drop logic
	protected void DropLootFromSafe(Vector3i currentBlock)
	{
		List<LootItem> lootItems = terrain.world.GetChestContent (currentBlock);
		Block blockTopFace = terrain.world[currentBlock];  
		byte side = terrain.world[currentBlock].data;
		
		// For data 1, 65, 129 or 193, a non-empty stored list is dropped like a player safe and an
		// empty one rolls random loot. Any other data drops the stored list.
		if (side == 1 ||  side == 65 ||  side == 129 ||  side == 193)
		{
			if (lootItems.Count > 0)
			{
				Debug.Log ("Found save in world generated chest.");
				DropLootFromPlayerSafe(currentBlock, lootItems);
			}
			else
			{
				DropLootFromWorldSafe(currentBlock);
			}
		}
		else
		{
			DropLootFromPlayerSafe(currentBlock, lootItems);
		}
	}
	
	/// <summary>
	/// Each of chestStorage.size slots rolls on its own. Float Random.Range includes 1, so a chance
	/// of 1 always hits. Int Random.Range excludes its maximum, so the +1 lets minCount 1 and
	/// maxCount 3 give 1, 2 or 3. The chest record is not deleted here.
	/// </summary>
	protected void DropLootFromWorldSafe(Vector3i currentBlock)
	{
		for (int i = 0; i < chestStorage.size; ++i)
		{
			if (UnityEngine.Random.Range(0f, 1f) <= chestStorage.slotRandomItemChance && chestStorage.randomLoots.Length != 0)
			{
				int index = chestStorage.GetRandomWeightedIndex(chestStorage.randomLoots);
				ChestStorage.RandomChestLoot randomNpcLoot = chestStorage.randomLoots[index];
				int count = UnityEngine.Random.Range(randomNpcLoot.minCount, randomNpcLoot.maxCount + 1);
				inventoryCollector.DropLoot(currentBlock, randomNpcLoot.itemName, randomNpcLoot.data, count, true);
			}
		}
	}
	
	/// <summary>
	/// Drops each entry with a positive count except the two diamond names, then deletes the chest
	/// record at the position.
	/// </summary>
	protected void DropLootFromPlayerSafe(Vector3i currentBlock, List<LootItem> lootItems)
	{
		foreach (LootItem item in lootItems) 
		{
			if (item.count > 0 && item.name != "Diamond" && item.name != "Cheat Diamond") 
			{
				inventoryCollector.DropLoot (currentBlock, item.name, item.data, item.count, true);
			}
		}
		
		terrain.world.DeleteChest(currentBlock);
	}

	// Crafttable drop
	private void DropLootFromCraftTable(Vector3i currentBlock)
	{
		// as yields null when no data is stored or it is not a loot list; then nothing drops and
		// the stored data is kept.
		List<LootItem> lootItems = terrain.world.GetData(currentBlock) as List<LootItem>;
		
		if (lootItems == null)
		{
			return;
		}
		
		DropLootItems(currentBlock, lootItems);
		
		terrain.world.DeleteData(currentBlock);
	}

	// Timed data to drop
	private void DropLootFromTimed(Vector3i currentBlock)
	{
		// Drops the queued items first, then the output slot if it holds anything, and finally
		// removes the stored data.
		FurnaceItemStorage.FurnaceData data = terrain.world.GetData(currentBlock) as FurnaceItemStorage.FurnaceData;
		
		if (data == null)
		{
			return;
		}
		
		DropLootItems(currentBlock, data.lootList);
		
		LootItem loot = data.output;
		if(loot.count>0){
			inventoryCollector.DropLoot(currentBlock, loot.name, loot.data, loot.count, true);
		}
		terrain.world.DeleteData(currentBlock);
	}

	// Anvil data to drop
	private void DropLootFromRepair(Vector3i currentBlock)
	{
		// Same pattern as the furnace path, but only the queued list is dropped.
		RepairItemStorage.StorageData data = terrain.world.GetData(currentBlock) as RepairItemStorage.StorageData;
		
		if (data == null)
		{
			return;
		}
		
		DropLootItems(currentBlock, data.lootList);
		
		terrain.world.DeleteData(currentBlock);
	}

	// Generic loot drop
	private void DropLootItems(Vector3i currentBlock, List<LootItem> lootItems)
	{
		foreach (LootItem item in lootItems)
		{
			if (item.count > 0 && item.name != "Diamond" && item.name != "Cheat Diamond")
			{
				inventoryCollector.DropLoot(currentBlock, item.name, item.data, item.count, true);
			}
		}
	}
	
	/// <summary>
	/// Chooses a clip by the block type's dig sound kind; the None kind plays nothing, and muted
	/// NGUI or an empty array returns early.
	/// </summary>
	protected virtual void PlaySound(Block block)
	{
		if (digSounds.Length == 0 || NGUITools.mute)
		{
			return;
		}
		
		
		BlockType type = block.type;
		
		if (type.digSound == BlockType.DigSound.DirtGrainy)
		{
			audio.clip = digSounds[0];
		}
		else if (type.digSound == BlockType.DigSound.Stone)
		{
			audio.clip = digSounds[1];
		}
		else if (type.digSound == BlockType.DigSound.WoodHard)
		{
			audio.clip = digSounds[2];
		}
		else if (type.digSound == BlockType.DigSound.SandBreaking)
		{
			audio.clip = digSounds[3];
		}
		else if (type.digSound == BlockType.DigSound.Snow)
		{
			audio.clip = digSounds[4];
		}
		else if (type.digSound == BlockType.DigSound.GlassBreak)
		{
			audio.clip = digSounds[5];
		}
		else if (type.digSound == BlockType.DigSound.WoodSoft)
		{
			audio.clip = digSounds[6];
		}
		else if (type.digSound == BlockType.DigSound.BrickBreak)
		{
			audio.clip = digSounds[7];
		}
		else if (type.digSound == BlockType.DigSound.MetalPling)
		{
			audio.clip = digSounds[8];
		}
		else if (type.digSound == BlockType.DigSound.Demonic)
		{
			audio.clip = digSounds[9];
		}
		
		if(type.digSound != BlockType.DigSound.None)
		{
			NGUITools.PlaySound(audio.clip);
		}
	}
	
	/// <summary>
	/// Clears bit 8 only, so 13 becomes 5 and 5 stays 5.
	/// </summary>
	protected byte RemoveBlockIgnore(byte data)
	{
		return (byte) (data & ~8);
	}
	
	private const byte SANDFALLDATA = (byte) 64;
	
	private const byte WATERFLOWDATA = (byte) 255;
	
	/// <summary>
	/// Removes the block and everything tied to it. Second halves get the same replacement block,
	/// and storage blocks drop contents and lose stored data. Attached fences and pipes are
	/// destroyed and nearby rails, torches, trap doors and stairs are refreshed. The block's item
	/// drops, then listeners and neighbor physics run.
	/// </summary>
	protected virtual void DestroyBlock(IWorld world, Vector3i currentBlock, Block block)
	{
		// A safe drops before the block is replaced, since it reads the placed block's data. Other
		// drop helpers read data stores keyed by position, so they run after the replacement.
		Block replace = GetReplacementBlock(block);
		if (block.type.id == BlockTypes.Safebox.id)
		{
			DropLootFromSafe(currentBlock);
		}
		world[currentBlock] = replace;
		
		BlockType type = block.type;
		
		if (type.id == BlockTypes.Teleporter.id)
		{
			// With bit 8 set, the partner is one cell below and its spawn point is removed;
			// without it, the cell above is cleared and this position's spawn point is removed.
			if ((block.data & 8) != 0)
			{
				Vector3i pos = new Vector3i(currentBlock.X, currentBlock.Y-1, currentBlock.Z);
				world[pos] = replace;
				world.RemoveSpawnPoint(pos);
				block = new Block(type.id, RemoveBlockIgnore(block.data));
			}
			else
			{
				world[currentBlock.X,currentBlock.Y+1,currentBlock.Z] = replace;
				world.RemoveSpawnPoint(currentBlock);
			}
		}
		else if (type.id == BlockTypes.DoorBlock.id || type.id == BlockTypes.SimpleDoorBlock.id ||
		         type.id == BlockTypes.MetalLatticeDoor.id ||  type.id == BlockTypes.MetalDoor.id)
		{
			// DoorPlacer sets bit 8 on the cell above, so a flagged block is the upper half and
			// its partner is at Y-1. Rebuilding block without the bit makes the drop and the event
			// use lower-half data.
			if ((block.data & 8) != 0)
			{
				Vector3i pos = new Vector3i(currentBlock.X, currentBlock.Y-1, currentBlock.Z);
				world[pos] = replace;
				block = new Block(type.id, RemoveBlockIgnore(block.data));
			}
			else
			{
				world[currentBlock.X,currentBlock.Y+1,currentBlock.Z] = replace;
			}
		}
		else if (type.id == BlockTypes.Bed.id)
		{
			// The face picks the partner's axis, and bit 8 flips the direction: face 5 clears Z-1
			// with the bit and Z+1 without it. A face other than 2 to 5 clears no partner.
			int val = RYBUtil.getFace(block.data);
			
			if ((block.data & 8) != 0)
			{
				if (val == 5)
				{
					Vector3i pos = new Vector3i(currentBlock.X, currentBlock.Y, currentBlock.Z - 1);
					world[pos] = replace;
				}
				else if (val == 4)
				{
					Vector3i pos = new Vector3i(currentBlock.X, currentBlock.Y, currentBlock.Z + 1);
					world[pos] = replace;
				}
				else if (val == 2)
				{
					Vector3i pos = new Vector3i(currentBlock.X + 1, currentBlock.Y, currentBlock.Z);
					world[pos] = replace;
				}
				else if (val == 3)
				{
					Vector3i pos = new Vector3i(currentBlock.X - 1, currentBlock.Y, currentBlock.Z);
					world[pos] = replace;
				}
				block = new Block(type.id, RemoveBlockIgnore(block.data));
			}
			else
			{
				if (val == 5)
				{
					Vector3i pos = new Vector3i(currentBlock.X, currentBlock.Y, currentBlock.Z + 1);
					world[pos] = replace;
				}
				else if (val == 4)
				{
					Vector3i pos = new Vector3i(currentBlock.X, currentBlock.Y, currentBlock.Z - 1);
					world[pos] = replace;
				}
				else if (val == 2)
				{
					Vector3i pos = new Vector3i(currentBlock.X - 1, currentBlock.Y, currentBlock.Z);
					world[pos] = replace;
				}
				else if (val == 3)
				{
					Vector3i pos = new Vector3i(currentBlock.X + 1, currentBlock.Y, currentBlock.Z);
					world[pos] = replace;
				}
			}
		}
		else if (type.id == BlockTypes.CraftTable.id || type.id == BlockTypes.ColoringBlock.id)
		{
			DropLootFromCraftTable(currentBlock);
		}
		else if (type.id == BlockTypes.Furnace.id)
		{
			Debug.Log("DIGGER: Removing Furnace at " + currentBlock.ToString());
			// Drop contents from furnace
			CraftingOutputSlotSpeedUp.location = currentBlock;
			furnaceOutput.CalculateDrop();
			DropLootFromTimed(currentBlock);
			// Remove saved references
			MasterDatabase.instance.RemoveFurnace(currentBlock);
		}
		else if (type.id == BlockTypes.Cauldron.id)
		{
			Debug.Log("DIGGER: Removing Cauldron at " + currentBlock.ToString());
			// Drop contents from cauldron
			CraftingOutputSlotSpeedUp.location = currentBlock;
			cauldronOutput.CalculateDrop();
			DropLootFromTimed(currentBlock);
			//Remove saved references
			MasterDatabase.instance.RemoveCauldron(currentBlock);
		}
		else if (type.id == BlockTypes.Anvil.id)
		{
			Debug.Log("DIGGER: Removing Anvil at " + currentBlock.ToString());
			// Same order again, using RepairSlot's static location and the anvil record.
			RepairSlot.location = currentBlock;
			anvilOutput.CalculateDrop();
			DropLootFromRepair(currentBlock);
			MasterDatabase.instance.RemoveAnvil(currentBlock);
		}
		else if (type.id == BlockTypes.Sign.id)
		{
			Debug.Log("DIGGER: Removing Sign at " + currentBlock.ToString());
			SignNames.RemoveSign(currentBlock);
		}
		
		// A 0.5 radius at the cell center reaches only colliders touching this cell. The whole
		// parent object of a fence plank or pipe is destroyed.
		Collider[] hitColliders = Physics.OverlapSphere(new Vector3(currentBlock.X+0.5f,currentBlock.Y+0.5f,currentBlock.Z+0.5f), 0.5f);
		
		foreach (Collider other in hitColliders)
		{
			if(other.CompareTag("FencePlank"))
			{
				Destroy((other.gameObject.transform.parent).gameObject);
			}else if(other.CompareTag("Pipe"))
			{
				Destroy((other.gameObject.transform.parent).gameObject);
			}
		}
		
		// A radius of 2 reaches the surrounding cells. DontRequireReceiver keeps Refresh from
		// erroring when no component handles it.
		Collider[] hitColliders2 = Physics.OverlapSphere(new Vector3(currentBlock.X+0.5f,currentBlock.Y+0.5f,currentBlock.Z+0.5f), 2);
		
		foreach (Collider other in hitColliders2)
		{
			if(other.CompareTag("Rails"))
			{
				other.gameObject.SendMessage( "Refresh", SendMessageOptions.DontRequireReceiver);
			}else if(other.CompareTag("WallTorch"))
			{
				other.gameObject.SendMessage( "Refresh", SendMessageOptions.DontRequireReceiver);
			}else if(other.CompareTag("TrapDoor"))
			{
				other.gameObject.SendMessage( "Refresh", SendMessageOptions.DontRequireReceiver);
			}else if(other.CompareTag("Stair"))
			{
				other.gameObject.SendMessage( "Refresh", SendMessageOptions.DontRequireReceiver);
			}
		}
		
		
		// Drops land at the bottom center of the cell.
		Vector3 pos2 = new Vector3(currentBlock.X,currentBlock.Y,currentBlock.Z)+new Vector3(0.5f,0f,0.5f);
		
		// Wheat never drops itself here. Other blocks drop one item only when the inventory has a
		// collectable item with the block type's name; physics blocks drop with data 0 and others
		// with their data.
		if(block.type.id != BlockTypes.Wheat.id){
			InvBaseItem bi = InvDatabase.FindByName(block.type.name);
			if(bi !=null){
				if(bi.collectable){
					if(block.type.physics){ 
						inventoryCollector.DropLoot(pos2, bi, (byte)0, 1, true); 
					}else{ 
						inventoryCollector.DropLoot(pos2, bi, block.data, 1, true);
					}
				}
			}
		}
		
		// The extra loot roll runs only when the static cache is set and the world is not in ELF
		// mode.
		if (dropChance != null)
		{
			if (TerrainLoader.Mode != WorldMode.ELF)
			{
				dropChance.AttemptDrop(pos2, Quaternion.identity);
			}
		}
		
		if (OnDestroyBlock != null)
		{
			OnDestroyBlock(block, currentBlock);
		}

		// Neighbors are marked after the cell is replaced, so they see the empty space.
		CheckForPhisics(world, currentBlock, block);

		// Resets particle timing so the next block spawns particles on its first breaking frame.
		timed = 0f;
		hot = true;
	}
	
	/// <summary>
	/// Checks the four horizontal neighbors plus the cells above and below, but not diagonals. Sand
	/// and moon sand are rewritten with SANDFALLDATA, and water, lava and swamp with WATERFLOWDATA.
	/// Each keeps its type and only its data changes.
	/// </summary>
	protected virtual void CheckForPhisics(IWorld world,  Vector3i currentBlock, Block block)
	{
		Vector3i xPlus = new Vector3i(currentBlock.X + 1, currentBlock.Y, currentBlock.Z);
		Vector3i xNeg = new Vector3i(currentBlock.X - 1, currentBlock.Y, currentBlock.Z);
		Vector3i zPlus = new Vector3i(currentBlock.X, currentBlock.Y, currentBlock.Z + 1);
		Vector3i zNeg = new Vector3i(currentBlock.X, currentBlock.Y, currentBlock.Z - 1);
		Vector3i blockTop = new Vector3i(currentBlock.X, currentBlock.Y + 1, currentBlock.Z);
		Vector3i blockUnder = new Vector3i(currentBlock.X, currentBlock.Y - 1, currentBlock.Z);
		
		BlockType toCheckAgainst = world[xPlus].type;
		BlockType toCheckAgainst2 = world[xNeg].type;  
		BlockType toCheckAgainst3 = world[zPlus].type;
		BlockType toCheckAgainst4 = world[zNeg].type;  
		BlockType blockTopFace = world[blockTop].type;  
		BlockType blockUnderFace = world[blockUnder].type;  
		
		if (blockTopFace == BlockTypes.Sand || blockTopFace == BlockTypes.MoonSand)
		{
			world[blockTop] = new Block(blockTopFace, SANDFALLDATA);
		}
		if (blockUnderFace == BlockTypes.Sand || blockUnderFace == BlockTypes.MoonSand)
		{
			world[blockUnder] = new Block(blockUnderFace, SANDFALLDATA);
		}
		
		if (toCheckAgainst == BlockTypes.Sand || toCheckAgainst == BlockTypes.MoonSand)
		{
			world[xPlus] = new Block(toCheckAgainst, SANDFALLDATA);
		}
		
		if (toCheckAgainst2 == BlockTypes.Sand || toCheckAgainst2 == BlockTypes.MoonSand)
		{
			world[xNeg] = new Block(toCheckAgainst2, SANDFALLDATA);
		}
		
		if (toCheckAgainst3 == BlockTypes.Sand || toCheckAgainst3 == BlockTypes.MoonSand)
		{
			world[zPlus] = new Block(toCheckAgainst3, SANDFALLDATA);
		}
		
		if (toCheckAgainst4 == BlockTypes.Sand || toCheckAgainst4 == BlockTypes.MoonSand)
		{
			world[zNeg] = new Block(toCheckAgainst4, SANDFALLDATA);
		}
		
		//water flow check
		if (blockTopFace == BlockTypes.Water || blockTopFace == BlockTypes.Lava || blockTopFace == BlockTypes.Swamp)
		{
			world[blockTop] = new Block(blockTopFace, WATERFLOWDATA);
		}
		if (blockUnderFace == BlockTypes.Water || blockUnderFace == BlockTypes.Lava || blockUnderFace == BlockTypes.Swamp)
		{
			world[blockUnder] = new Block(blockUnderFace, WATERFLOWDATA);
		}
		
		if (toCheckAgainst == BlockTypes.Water || toCheckAgainst == BlockTypes.Lava || toCheckAgainst == BlockTypes.Swamp)
		{
			world[xPlus] = new Block(toCheckAgainst, WATERFLOWDATA);
		}
		
		if (toCheckAgainst2 == BlockTypes.Water || toCheckAgainst2 == BlockTypes.Lava || toCheckAgainst2 == BlockTypes.Swamp)
		{
			world[xNeg] = new Block(toCheckAgainst2, WATERFLOWDATA);
		}
		
		if (toCheckAgainst3 == BlockTypes.Water || toCheckAgainst3 == BlockTypes.Lava || toCheckAgainst3 == BlockTypes.Swamp)
		{
			world[zPlus] = new Block(toCheckAgainst3, WATERFLOWDATA);
		}
		
		if (toCheckAgainst4 == BlockTypes.Water || toCheckAgainst4 == BlockTypes.Lava || toCheckAgainst4 == BlockTypes.Swamp)
		{
			world[zNeg] = new Block(toCheckAgainst4, WATERFLOWDATA);
		}
	}
	
	/// <summary>
	/// The default replacement is an empty block; DestroyBlock also writes it into partner halves.
	/// </summary>
	protected virtual Block GetReplacementBlock(Block block)
	{
		return new Block(BlockTypes.None);
	}
	
	/// <summary>
	/// Called each frame while firing with the selector visible. With breakrate 0.5, 0.3 s gives
	/// 0.6; at 0.55 s the ratio is 1.1 and the block is destroyed.
	/// </summary>
	protected void BreakBlock()
	{
		var time = Time.time;
		if (!breaking)
		{
			breakstart = time;
			breaking = true;
		}
		
		// The local copy is read before the ELF override, so the new value applies from the next
		// call. HitBlocks also overwrites the field on each new selection.
		float breakrate = this.breakrate;
		
		if (TerrainLoader.Mode == WorldMode.ELF)
		{
			this.breakrate = 0.25f;
			reach = 20;
		}
		
		percentage = (float)((time - breakstart) / breakrate);
		SetBreakLevel( percentage );
		
		// After a destroy, breaking stays true, so the ratio stays above 1 next frame. broken
		// blocks a second destroy until HitBlocks selects another cell and resets breaking.
		if( percentage < 1)
		{
			broken = false;
		}
		
		Vector3i sel = selected;
		
		Block block = terrain.world[sel.X,sel.Y,sel.Z];
		BlockType type = block.type;
		
		
		timed += Time.deltaTime; 
		// Particle 2D Data from blocks
		if (GameSettings.enableDigParticles && type.HasParticles && particle2D != null)
		{ 
			// The first frame spawns at once; after that, a spawn comes only once more than a
			// second has built up in timed.
			if(timed > 1.0f ||  hot == true )
			{
				SpawnParticles(block, particle2D, new Vector3 (sel.X+0.5f,sel.Y+0.5f,sel.Z+0.5f));
				timed = 0;
				
				hot = false;
			}
		}
		
		if( percentage > 1 && !broken)
		{
			Debug.Log ( string.Format("Destroy block ({0},{1},{2})", sel.X,sel.Y,sel.Z) );
			broken = true;
			
			// Grants one experience point through a message to the object tagged Player.
			GameObject.FindWithTag ( "Player" ).SendMessage("AddjustCurrentExperience", 1);
			
			percentage = 0f;
			
			if(GameSettings.enableDigParticles && type.HasParticles)
			{
				GameObject clone = Instantiate(particleEffect, new Vector3(sel.X,sel.Y,sel.Z), transform.rotation) as GameObject; 
				clone.BroadcastMessage ("SelectBlock", block); 
			}
			
			// The block is destroyed first; PlaySound and the consume step then use the local copy
			// of the old block.
			DestroyBlock(terrain.world, sel, block);
			PlaySound(block);

			if(canConsume)
			{
				inventoryCollector.Consume();
			}
		}
	}
	
	public void SpawnParticles(Block block, GameObject prefab, Vector3 pos){
		GameObject clone = Instantiate(prefab, new Vector3(pos.x,pos.y,pos.z), transform.rotation) as GameObject; 
		clone.BroadcastMessage ("SelectBlock", block); 
	}
	
	/// <summary>
	/// Resets progress and timers but leaves the selector visible; Releasing also hides it.
	/// </summary>
	protected void UnbreakBlock()
	{
		SetBreakLevel ( 0 );
		breaking = false;
		percentage = 0;
		timed = 0f;
		hot = true;
		selectorTimer = activateTime;
		
		if (indicator != null)
		{
			indicator.UpdatableIndicator(0f, iconName);
		}
	}
	
	/// <summary>
	/// Returning false stops the trace and hides the selector; by default every block lets the ray
	/// pass.
	/// </summary>
	protected virtual bool ContinueRay(Block block)
	{
		return true;
	}
	
	protected virtual bool CanDig(Block block)
	{
		return block.type.diggable;
	}
	
	/// <summary>
	/// Walks the cells from RayTracer.trace and measures from the ray origin to each cell center. A
	/// center 6 forward and 8 up gives 100, equal to reach 10 squared, so it is still in range.
	/// Non-diggable cells the ray may pass are skipped, and the first diggable one is selected.
	/// </summary>
	protected void HitBlocks(Vector3 pos, Vector3 dir)
	{	
		foreach (RayTracer.Hit blockHit in RayTracer.trace(pos, dir))
		{
			double x = blockHit.x + 0.5 - pos.x;
			double y = blockHit.y + 0.5 - pos.y;
			double z = blockHit.z + 0.5 - pos.z;
			
			double dist2 = x * x + y * y + z * z;
			if( dist2 > reach * reach )
			{				
				Releasing();
				
				return;
			}
			
			Block block = terrain.world[blockHit.x, blockHit.y, blockHit.z];
			
			if(!ContinueRay(block))
			{				
				Releasing();
				
				return;
			}
			
			if(CanDig(block) && !EventFallthrough.hideSelector)
			{
				//check if we're already selecting this block
				if (selected.X == blockHit.x && 
					selected.Y == blockHit.y && 
					selected.Z == blockHit.z && 
					renderer.enabled)
				{
					transform.position =  new Vector3(blockHit.x+0.5f, blockHit.y+0.5f, blockHit.z+0.5f);
					return;
				}
				
				// A new selection restarts the break timer and clears the shader level.
				breaking = false;
				SetBreakLevel(0);
				selected = new Vector3i(blockHit.x, blockHit.y, blockHit.z);
				transform.position =  new Vector3(blockHit.x+0.5f, blockHit.y+0.5f, blockHit.z+0.5f);
				renderer.enabled = true;

				// Recalculate breaktime
				CharacterAttributeMin speedUpParameter = attributes[InvStat.Identifier.DigSpeed] as CharacterAttributeMin;

				// Strength 2, power 1 and a DigSpeed value of 0.5 give a breakrate of 1 second.
				// Multitool has no branch and keeps the previous breakrate.
				if (diggerType == DiggerType.Pickaxe)
				{
					breakrate = block.type.strength *  diggerPower * speedUpParameter.value;
				}
				else if (diggerType == DiggerType.Axe)
				{
					breakrate = block.type.axestrength *  diggerPower * speedUpParameter.value;
				}
				else if (diggerType == DiggerType.Shovel)
				{
					breakrate = block.type.shovelstrength *  diggerPower * speedUpParameter.value;
				}
				else if (diggerType == DiggerType.Hammer)
				{
					breakrate = block.type.hammerstrength *  diggerPower * speedUpParameter.value;
				}
				
				return;
			}
		}
	}
	
	/// <summary>
	/// Holding fire must first run down activateTime, 0.3 s by default. After that, each frame
	/// traces, breaks if a block is selected and reports the unclamped percentage to the indicator.
	/// </summary>
	private void Firing(Ray ray)
	{
		selectorTimer -= Time.deltaTime;
		
		if(selectorTimer <= 0)
		{
			selectorTimer = 0;
			HitBlocks(ray.origin, ray.direction);
			
			if (renderer.enabled)
			{
				BreakBlock();
			}
			
			if (indicator != null)
			{
				indicator.UpdatableIndicator(percentage, iconName);
			}
		}
	}
	
	/// <summary>
	/// Runs while not firing and drops all break progress every frame.
	/// </summary>
	private void Looking(Ray ray)
	{
		selectorTimer = activateTime;
		
		UnbreakBlock();
		
		if (highlight)
		{
			HitBlocks(ray.origin, ray.direction);
		}
	}
	
	/// <summary>
	/// Used when the ray leaves reach or is stopped; it resets progress and hides the selector.
	/// </summary>
	private void Releasing()
	{
		selectorTimer = activateTime;
		
		UnbreakBlock();
		renderer.enabled = false;
	}
}
