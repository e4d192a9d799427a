/*
 * Keeps a single radar dot at the player's saved spawn position and handles renaming beds. Start,
 * and Reload after a world reload, read "spawn.pos" from the world's persistence and place the dot
 * there. SetBedSpawn moves the dot and saves the new position under the same key. ShowBedName
 * stores the clicked bed and opens the naming panel; OnChangeBedName then registers a spawn point
 * at that bed's coordinate, named with the label's text.
 */
using UnityEngine;
using System.Collections.Generic;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;

public class BedLocator : MonoBehaviour
{
    public TerrainLoader terrain;
    public RadarPoint bedDot;
    public RadarPoint spawnDot;
    public Transform radar;
    private RadarPoint spawnPoint;
    private Dictionary<SpawnPoint, RadarPoint> bedPoints = new Dictionary<SpawnPoint, RadarPoint>();
    public Inventory inventory;
    public UILabel bedName;
    public UIInput nameInput;
    public SpawnPoint bed;
    private SpawnPoint _bedSpawn;

    private SpawnPoint bedSpawn
    {
        set
        {
            if (_bedSpawn != value)
            {
                _bedSpawn = value;
            }
        }
        get
        {
            return _bedSpawn;
        }
    }

    public void ShowBedName(SpawnPoint bed)
    {
        bedName.text = bed.name;
        this.bed = bed;
        inventory.ShowBedNamePanel();
    }

    public void OnChangeBedName()
    {
        inventory.GameMode();
        SpawnPoint newBed = new SpawnPoint(bed.coord, bedName.text);
        terrain.world.AddSpawnPoint(newBed);
    }
    
    private void CreateSpawnPoint(Vector3i position)
    {
        Debug.Log("Create spawn radar point " + position);

        // The previous dot is destroyed first, so only one spawn dot at a time lives under this
        // transform.
        if(spawnPoint != null)
            Object.Destroy(spawnPoint.gameObject);

        // Shifts the voxel corner to the block centre, e.g. voxel (3, 10, -2) becomes (3.5, 10.5,
        // -1.5).
        Vector3 posv = new Vector3(position.X + 0.5f, position.Y + 0.5f, position.Z + 0.5f);
        spawnPoint = Object.Instantiate(spawnDot, posv, transform.rotation)as RadarPoint;
        spawnPoint.transform.parent = transform;
    }

    private void LoadSpawnPointSpawnPosition()
    {
        Vector3i position = new Vector3i(0, 0, 0);

        // Any exception while loading or flooring leaves the position at the origin, and
        // CreateSpawnPoint still runs.
        try
        {
            Vector3 vpos = terrain.world.persistence.Load("spawn.pos");
            position = new Vector3i(Mathf.FloorToInt(vpos.x),Mathf.FloorToInt(vpos.y),Mathf.FloorToInt(vpos.z));
        }
        catch { }

        CreateSpawnPoint(position);
    }

    public void SetBedSpawn(Vector3i position)
    {
        CreateSpawnPoint(position);
        // Saved as whole-number floats, which the FloorToInt calls on load turn back into the same
        // voxel.
        terrain.world.persistence.Save("spawn.pos", new Vector3(position.X, position.Y, position.Z));
        Debug.LogWarning("saving spawn.pos: " + position);
    }

    public void OnReloadWorld()
    {
        StartCoroutine(Reload());
    }

    public System.Collections.IEnumerator Reload() 
    {
        // Waits for the end of the current frame, then repeats the same load that Start performs.
        yield return new WaitForEndOfFrame();
        Start();
    }

    public void Start()
    {
        List<SpawnPoint> points = terrain.world.GetSpawnPoints();
        LoadSpawnPointSpawnPosition();
    }
}
