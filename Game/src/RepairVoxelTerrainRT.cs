using UnityEngine;

/// <summary>
/// Camera post effect that closes the one-pixel gaps between terrain faces; GameSettings turns it on
/// and off. Nothing is drawn in this build, so it has no work of its own.
/// </summary>
public class RepairVoxelTerrainRT : MonoBehaviour
{
}
