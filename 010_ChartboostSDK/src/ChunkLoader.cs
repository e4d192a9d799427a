using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using UnityEngine;

/// <summary>
/// The scene object of one loaded chunk: placed at the chunk's origin and holding the chunk and
/// its mesh (the mesh builder is a stand-in, so nothing is drawn).
/// </summary>
public class ChunkLoader : MonoBehaviour
{
	public Chunk chunk;
	public MeshParams mesh;

	public void Load(int x, int y, int z, Chunk chunk, MeshParams mesh)
	{
		transform.position = new Vector3(x, y, z);
		this.chunk = chunk;
		this.mesh = mesh;
	}

	public void Clear()
	{
		chunk = null;
		mesh = null;
	}
}
