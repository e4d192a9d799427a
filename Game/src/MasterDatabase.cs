using System;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

/// <summary>
/// The play scene's hub: the terrain, the mob manager and the shared crafting outputs, the kill
/// event, and a host for coroutines that must outlive the object that starts them.
/// </summary>
public class MasterDatabase : MonoBehaviour
{
	public static MasterDatabase instance;

	public TerrainLoader terrain;
	public MOBManagement mobManager;
	public CraftingOutputSlotSpeedUp furnaceOutput;
	public CraftingOutputSlotSpeedUp cauldronOutput;
	public RepairSlot anvilOutput;

	/// <summary>
	/// Raised with the mob id and the item that dealt the last hit (null for bare hands).
	/// </summary>
	public event Action<byte, InvBaseItem> OnKilledEvent;

	public IWorld world
	{
		get { return terrain.world; }
	}

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		OnReloadWorld();
	}

	/// <summary>
	/// Plants grow in the loaded world, and those saved with it go on growing.
	/// </summary>
	void OnReloadWorld()
	{
		GrowingPlant.world = world;
		GrowingPlant.LoadData();
	}

	public void OnKilled(byte mobId, InvBaseItem hitBy)
	{
		if (OnKilledEvent != null)
		{
			OnKilledEvent(mobId, hitBy);
		}
	}

	/// <summary>
	/// The station's record at the block goes with the block.
	/// </summary>
	public void RemoveFurnace(Vector3i location)
	{
		world.DeleteData(location);
	}

	public void RemoveCauldron(Vector3i location)
	{
		world.DeleteData(location);
	}

	public void RemoveAnvil(Vector3i location)
	{
		world.DeleteData(location);
	}
}
