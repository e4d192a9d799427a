using System;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using UnityEngine;

/// <summary>
/// Base of the placed vehicles (minecarts, cars, elevators). Clicking it (Use sends OnClick) seats
/// the player; dismounting saves its place in the world's "Vehicles" data through WorldVehicles,
/// so it is there again after loading.
/// </summary>
public class WorldVehicle : MonoBehaviour
{
	/// <summary>
	/// Item dropped when the vehicle is picked up with the wrench.
	/// </summary>
	public string itemName;
	public Transform saddlePivot;
	/// <summary>
	/// Renderers painted with the dye colour held in data.
	/// </summary>
	public Renderer[] coloredParts = new Renderer[0];

	[NonSerialized]
	public float id;
	[NonSerialized]
	public byte data;
	[NonSerialized]
	public bool destroyed;
	[NonSerialized]
	public bool mounted;

	protected IWorld world;
	protected Inventory settings;
	protected GameObject player;

	protected virtual void OnEnable()
	{
		world = MasterDatabase.instance.terrain.world;
		settings = GameObject.FindGameObjectWithTag("Settings").GetComponent<Inventory>();
		player = GameObject.FindGameObjectWithTag("Player");
		saddlePivot = saddlePivot ?? transform;
	}

	protected virtual void OnDisable()
	{
	}

	void OnClick()
	{
		if (!mounted && !destroyed && !PlayerMounted.isMounted)
		{
			OnMount();
		}
	}

	/// <summary>
	/// The vehicle carries the player, so the player's own motor is off until the ride ends
	/// (Inventory keeps it off while mounted).
	/// </summary>
	protected virtual void OnMount()
	{
		mounted = true;
		PlayerMounted.mounted = gameObject;
		settings.motor.enabled = false;
	}

	/// <summary>
	/// The rider sits on the saddle while mounted.
	/// </summary>
	void LateUpdate()
	{
		if (mounted)
			player.transform.position = saddlePivot.position;
	}

	/// <summary>
	/// Also reached by the "UnMount" message PlayerMounted sends to the ridden object. The player gets
	/// off one unit above the saddle.
	/// </summary>
	protected virtual void UnMount()
	{
		mounted = false;
		if (PlayerMounted.mounted == gameObject)
		{
			PlayerMounted.mounted = null;
		}
		settings.ActivatePlayerController();
		WorldVehicles.UpdateVehicleData(this);
		player.transform.position = saddlePivot.position + Vector3.up;
	}

	public virtual void DestroyOnLoad()
	{
		destroyed = true;
	}

	public void SetVehicleColor()
	{
		foreach (Renderer part in coloredParts)
		{
			part.material.color = RYBUtil.ToColor(data);
		}
	}

	/// <summary>
	/// Called once on a newly placed vehicle with the data of the item it was placed from.
	/// </summary>
	public void VehicleSpawnSave(byte data)
	{
		id = UnityEngine.Random.Range(1f, 16777216f);
		this.data = data;
		SetVehicleColor();
		WorldVehicles.UpdateVehicleData(this);
	}

	public void VehicleDelete()
	{
		WorldVehicles.RemoveVehicleData(this);
	}
}
