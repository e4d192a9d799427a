/*
 * Keeps a static list of vehicle records that mirrors the world's persisted "Vehicles" data, and
 * spawns vehicles from it. Load runs on Start, and again one frame-end after OnReloadWorld. It
 * waits until TerrainLoader.instance.world exists, replaces the list with the stored one and
 * spawns a prefab for each record. Vehicles report changes through UpdateVehicleData or
 * RemoveVehicleData, which edit the list by id and write it back through Save. The list is static,
 * so every instance of this component shares it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Blocksters;

public class WorldVehicles : MonoBehaviour
{
    public string elevatorPrefabName;
    public string carPrefabName;
    public string minecartPrefabName;
    public string locomotivePrefabName;
    public string boatPrefabName;
    public string vikingShipPrefabName;
    public VehicleData vehicleData;

    /// <summary>
    /// Flat record for one vehicle: position and rotation are split into one float per component,
    /// and rotation keeps all four quaternion components (x, y, z, w).
    /// </summary>
    [Serializable]
    public class VehicleData
    {
        /// <summary>
        /// Filled from the vehicle's runtime type name; Load compares it with fixed names such as
        /// "Boat" to pick a prefab.
        /// </summary>
        public string type;
        public float id;
        public byte data;
        public bool destroyed;
        public float positionX;
        public float positionY;
        public float positionZ;
        public float rotationX;
        public float rotationY;
        public float rotationZ;
        public float rotationW;
    }

    public static List<VehicleData> vehicles = new List<VehicleData>();
	/// <summary>
	/// Holds the last instantiated vehicle; while it is non-null, SpawnSequence returns before
	/// loading anything.
	/// </summary>
	public GameObject prefab{get;protected set;}

    public void OnReloadWorld()
    {
        StartCoroutine(Reload());
    }

    public IEnumerator Reload()
    {
        // Waits until the current frame has finished before starting Load again.
        yield return new WaitForEndOfFrame();
        StartCoroutine(Load());
    }

    void Start()
    {
        StartCoroutine(Load());
    }

    public static void UpdateVehicleData(WorldVehicle vehicle)
    {
        // Removing any record with this id first keeps at most one record per id, so updating id 3
        // twice leaves a single entry with the latest transform.
        RemoveVehicle(vehicle.id);

        VehicleData vdata = new VehicleData();
        vdata.type = vehicle.GetType().ToString();
        vdata.id = vehicle.id;
        vdata.data = vehicle.data;
        vdata.destroyed = vehicle.destroyed;
        vdata.positionX = vehicle.transform.position.x;
        vdata.positionY = vehicle.transform.position.y;
        vdata.positionZ = vehicle.transform.position.z;
        // Stores the raw quaternion components, not Euler angles, so Load can rebuild the same
        // rotation directly.
        vdata.rotationX = vehicle.transform.rotation.x;
        vdata.rotationY = vehicle.transform.rotation.y;
        vdata.rotationZ = vehicle.transform.rotation.z;
        vdata.rotationW = vehicle.transform.rotation.w;

        vehicles.Add(vdata);
        Save();
    }

    public static void RemoveVehicleData(WorldVehicle vehicle)
    {
        RemoveVehicle(vehicle.id);
        Save();
    }

    public static void RemoveVehicle(float id)
    {
        if ((vehicles != null) && (vehicles.Count > 0))
        {
            // The break right after Remove means the enumerator never advances over a changed
            // list, and only the first record with a matching id is removed.
            foreach (VehicleData item in vehicles)
            {
                if (item.id == id)
                {
                    vehicles.Remove(item);
                    break;
                }
            }
        }
    }

    public static void Save()
    {
        // Writes the entire list under the "Vehicles" key each time, not only the record that
        // changed.
        TerrainLoader.instance.world.persistence.SetData("Vehicles", vehicles);
    }

    public IEnumerator Load()
    {
        // Persistence is reached through the world, so loading waits one frame at a time until
        // TerrainLoader has a world.
        while (TerrainLoader.instance.world == null)
        {
            yield return new WaitForEndOfFrame();
        }

        try
        {
            object data = TerrainLoader.instance.world.persistence.GetData("Vehicles");
            // A missing "Vehicles" entry gives an empty list, so nothing is spawned.
            List<VehicleData> current = data != null ? data as List<VehicleData> : new List<VehicleData>();
            vehicles = current;

            if (vehicles.Count > 0)
            {
                foreach (VehicleData item in vehicles)
                {
                    string prefabName = string.Empty;
                    if (item.type == "Boat")
                    {
                        prefabName = boatPrefabName;
                    }
                    else if (item.type == "VikingBoat")
                    {
                        prefabName = vikingShipPrefabName;
                    }
                    else if (item.type == "Car")
                    {
                        prefabName = carPrefabName;
                    }
                    else if (item.type == "Elevator")
                    {
                        prefabName = elevatorPrefabName;
                    }
                    else if (item.type == "Minecart")
                    {
                        prefabName = minecartPrefabName;
                    }
                    else if (item.type == "Locomotive")
                    {
                        prefabName = locomotivePrefabName;
                    }
        
                    Vector3 position = new Vector3(item.positionX, item.positionY, item.positionZ);
                    Quaternion rotation = new Quaternion(item.rotationX, item.rotationY, item.rotationZ, item.rotationW);

                    // Each record is respawned with its saved id, data and destroyed flag, so
                    // later updates replace the same record.
                    Spawn(prefabName, item.id, item.data, item.destroyed, position, rotation);
                }
            }
        }
        catch (Exception exception)
        {
            UnityEngine.Debug.LogWarning(exception.ToString());
        }
    }

	public void Spawn(string prefabName, float id, byte data, bool destroyed, Vector3 position, Quaternion rotation)
	{
        // Runs on MasterDatabase.instance, so the coroutine's lifetime follows that object rather
        // than this component.
        MasterDatabase.instance.StartCoroutine(SpawnSequence(prefabName, id, data, destroyed, position, rotation));
	}

	public IEnumerator SpawnSequence(string prefabName, float id, byte data, bool destroyed, Vector3 position, Quaternion rotation)
	{
        if (prefab != null)
        {
            yield break;
        }

		// The path is "Vehicles/" plus the prefab name chosen in Load from the record's type.
		ResourceRequest resourceLoading = Resources.LoadAsync("Vehicles/" + prefabName);
        yield return resourceLoading;

		yield return new WaitForEndOfFrame();

        // Instantiating at the saved position and rotation puts the vehicle back where it was
        // recorded.
        prefab = (GameObject)GameObject.Instantiate(resourceLoading.asset, position, rotation);

        WorldVehicle vehicle = prefab.GetComponent<WorldVehicle>();
        vehicle.id = id;
        vehicle.data = data;
        // The colour is applied after id and data are set.
        vehicle.SetVehicleColor();
        vehicle.destroyed = destroyed;

        // DestroyOnLoad is called only for records saved with destroyed set.
        if (destroyed)
        {
            vehicle.DestroyOnLoad();
        }
	}
}
