/*
 * Draws all registered radar points into one mesh and turns the field-of-view sprite with the
 * player. RadarPoint objects register through the static Add and Remove, so every Radar instance
 * shares one registry. While enabled, a coroutine rebuilds the dot mesh once a second, and Update
 * rotates the sprite every frame.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(MeshFilter))]
public class Radar : MonoBehaviour
{
    /// <summary>
    /// Keyed by each point's transform; pointsBuffer is the spare dictionary that BuildMesh fills
    /// and then swaps in.
    /// </summary>
    private static Dictionary<Transform, RadarPoint> points = new Dictionary<Transform, RadarPoint>();
    private static Dictionary<Transform, RadarPoint> pointsBuffer = new Dictionary<Transform, RadarPoint>();

    public MeshFilter meshFilter;
    private Mesh mesh;
    private Mesh meshBuffer;

    public Transform fieldOfViewSprite;
    public Transform player;
 
    public GameObject radarRoot;
    private List<Vector3> vertices = new List<Vector3>();
    private List<Vector2> uv = new List<Vector2>();
    private List<int> triangles = new List<int>();

    private void Awake()
    {
        meshFilter = GetComponent<MeshFilter>();
        mesh = new Mesh();
        meshBuffer = new Mesh();
    }

    private void OnEnable()
    {
		StartCoroutine(UpdateRadar());
    }
    private void OnDisable()
    {
        StopAllCoroutines();
    }

    private System.Collections.Generic.IEnumerator<UnityEngine.YieldInstruction> UpdateRadar()
    {
        while(true) {
            UpdateDotMesh(); 
            yield return new WaitForSeconds(1.0f);
        }
    }
    
    private void Update()
    {
        UpdateFOV();
    }

    private void BuildMesh(Mesh m)
    {
        m.Clear();
        
        pointsBuffer.Clear();
        
        vertices.Clear();
        uv.Clear();
        triangles.Clear();
        
        foreach (var p in points)
        {
            // A destroyed transform compares equal to null; skipping it keeps it out of
            // pointsBuffer, so it leaves the registry after the swap below.
            if (p.Key == null)
            {
                continue;
            }
            
            // Inactive points stay registered but draw no dot.
            if (p.Value.gameObject.active)
            {
                p.Value.DrawDot(vertices, uv, triangles, player);
            }

            pointsBuffer.Add(p.Key, p.Value);
        }
        
        m.vertices = vertices.ToArray();
        m.uv = uv.ToArray();
        m.triangles = triangles.ToArray();
        m.RecalculateBounds();

        var swap = points;
        points = pointsBuffer;
        pointsBuffer = swap;
    }

    private void UpdateDotMesh()
    {
        // Builds into the mesh that is not on screen, assigns it, then swaps, so the next rebuild
        // writes into the other mesh.
        Mesh swap = mesh;
        BuildMesh(swap);
        meshFilter.sharedMesh = swap;
        mesh = meshBuffer;
        meshBuffer = swap;
    }

    private void UpdateFOV()
    {
        float y = player.transform.eulerAngles.y;
        Vector3 ea = new Vector3(0, 0, y);
        // Negating the player's yaw turns the sprite about its local Z axis the opposite way.
        fieldOfViewSprite.transform.localEulerAngles = -ea;
    }

    public static void Add(RadarPoint point)
    {
        // Dictionary.Add throws if the same transform is added twice.
        points.Add(point.transform, point);
    }

    public static void Remove(RadarPoint point)
    {
        points.Remove(point.transform);
    }
}
