/*
 * Builds a textured, vertex-coloured cube mesh for a Block and shows it with the material named by
 * its top surface. SelectBlock stores the block, has makeCube generate a fresh mesh from the block
 * type's six surfaces, and picks the renderer material. OnEnable rebuilds the mesh for the stored
 * block, and OnDisable destroys the current mesh, so each enable cycle owns one mesh instance.
 */
using System;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;
using UnityEngine;

/// <summary>
/// Created a 3D block at runtime so that we could easily keep updating it's color etc.
/// </summary>
public class HandBlock : MonoBehaviour
{
	public Material[] materials = new Material[0];
	[NonSerialized] private Vector2 baseuvs = new Vector2(0, 0);
	
	
	public Mesh cubeMesh;
	
	[NonSerialized] private Block block = null;
	
	/// <summary>
	/// Maps a texture index onto an 8-column tile grid in whole tile units. The low three bits give
	/// the column and the remaining bits give the row, so index 19 gives the rect (3, 2, 1, 1).
	/// </summary>
	private Rect GetUV(int texture)
	{
		return new Rect((texture & 7), (texture >> 3), 1f, 1f);
	}
	
	private Mesh makeCube(BlockType type, byte data)
	{
		// Works on a private copy of the cubeMesh asset, so the asset itself is never changed.
		Mesh cube = Instantiate(cubeMesh);
		
		// There are four vertices per face, in the face order y=1, y=0, z=0, z=1, x=0, x=1, and
		// the quads take surfaces 0 to 5 in that same order. Each face's two triangles are (a,
		// a+1, a+2) and (a, a+2, a+3).
		Vector3[] vertices = new Vector3[]{
			new Vector3(0, 1, 0), new Vector3(0, 1, 1), new Vector3(1, 1, 1), new Vector3(1, 1, 0),
			new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 0, 1), new Vector3(0, 0, 1),
			new Vector3(0, 0, 0), new Vector3(0, 1, 0), new Vector3(1, 1, 0), new Vector3(1, 0, 0),
			new Vector3(0, 0, 1), new Vector3(1, 0, 1), new Vector3(1, 1, 1), new Vector3(0, 1, 1),
			new Vector3(0, 0, 0), new Vector3(0, 0, 1), new Vector3(0, 1, 1), new Vector3(0, 1, 0),
			new Vector3(1, 0, 0), new Vector3(1, 1, 0), new Vector3(1, 1, 1), new Vector3(1, 0, 1),};
		
		Color32[] colors = new Color32[vertices.Length];
		cube.vertices = vertices;		
		cube.triangles = 
			new int[]{ 
			0, 1, 2, 0, 2, 3,
			4, 5, 6, 4, 6, 7,
			8, 9, 10, 8, 10, 11,
			12, 13, 14, 12, 14, 15,
			16, 17, 18, 16, 18, 19,
			20, 21, 22, 20, 22, 23};
		
		Vector2[] uvs = new Vector2[vertices.Length];
		Rect surfaceUV;
		Rect surfaceUV1;
		//Texture up
		Surface sup = type.GetSurface(0, data);
		Surface sdown = type.GetSurface(1, data);
		
		Surface sleft = type.GetSurface(2, data);
		Surface sright = type.GetSurface(3, data);
		
		Surface sfront = type.GetSurface(4, data);
		Surface sback = type.GetSurface(5, data);

		surfaceUV = GetUV(sup.Texture);
		surfaceUV1 = GetUV(sdown.Texture);

		Rect surfaceUV2;
		Rect surfaceUV3;
		Rect surfaceUV4;
		Rect surfaceUV5;
		
		// Sod and ForgottenGrass show their top texture on all four sides; other types use each
		// side's own surface.
		if (type == Blocksters.Terrain.chunk.BlockTypes.Sod) {
			surfaceUV2 = surfaceUV;
			surfaceUV3 = surfaceUV;
			
			surfaceUV4 = surfaceUV;
			surfaceUV5 = surfaceUV;
		}
		else if (type == Blocksters.Terrain.chunk.BlockTypes.ForgottenGrass) {
			surfaceUV2 = surfaceUV;
			surfaceUV3 = surfaceUV;
			
			surfaceUV4 = surfaceUV;
			surfaceUV5 = surfaceUV;
		}
		else
		{
			surfaceUV2 = GetUV(sleft.Texture);
			surfaceUV3 = GetUV(sright.Texture);
			
			surfaceUV4 = GetUV(sfront.Texture);
			surfaceUV5 = GetUV(sback.Texture);
		}
		
		
		uvs[0] = new Vector2(surfaceUV.xMin, surfaceUV.yMin);
		uvs[1] = new Vector2(surfaceUV.xMin, surfaceUV.yMax);
		uvs[2] = new Vector2(surfaceUV.xMax, surfaceUV.yMax);
		uvs[3] = new Vector2(surfaceUV.xMax, surfaceUV.yMin);
		
		// Each face's four vertices share one colour, converted from that surface's Hue by
		// RYBUtil.ToRGB32.
		colors[0] = colors[1] = colors[2] = colors[3] = RYBUtil.ToRGB32(sup.Hue);
		
		uvs[4] = new Vector2(surfaceUV1.xMin, surfaceUV1.yMin);
		uvs[5] = new Vector2(surfaceUV1.xMin, surfaceUV1.yMax);
		uvs[6] = new Vector2(surfaceUV1.xMax, surfaceUV1.yMax);
		uvs[7] = new Vector2(surfaceUV1.xMax, surfaceUV1.yMin);
		
		colors[4] = colors[5] = colors[6] = colors[7] = RYBUtil.ToRGB32(sdown.Hue);
		
		uvs[8] = new Vector2(surfaceUV2.xMin, surfaceUV2.yMin);
		uvs[9] = new Vector2(surfaceUV2.xMin, surfaceUV2.yMax);
		uvs[10] = new Vector2(surfaceUV2.xMax, surfaceUV2.yMax);
		uvs[11] = new Vector2(surfaceUV2.xMax, surfaceUV2.yMin);
		
		colors[8] = colors[9] = colors[10] = colors[11] = RYBUtil.ToRGB32(sleft.Hue);
		
		
		// For the z=1 and x=0 faces, the corners are assigned shifted by one vertex compared with
		// the other faces, so the (xMax, yMin) corner lands on each face's first vertex.
		uvs[13] = new Vector2(surfaceUV3.xMin, surfaceUV3.yMin);
		uvs[14] = new Vector2(surfaceUV3.xMin, surfaceUV3.yMax);
		uvs[15] = new Vector2(surfaceUV3.xMax, surfaceUV3.yMax);
		uvs[12] = new Vector2(surfaceUV3.xMax, surfaceUV3.yMin);
		
		colors[12] = colors[13] = colors[14] = colors[15] = RYBUtil.ToRGB32(sright.Hue);
		
		
		uvs[17] = new Vector2(surfaceUV4.xMin, surfaceUV4.yMin);
		uvs[18] = new Vector2(surfaceUV4.xMin, surfaceUV4.yMax);
		uvs[19] = new Vector2(surfaceUV4.xMax, surfaceUV4.yMax);
		uvs[16] = new Vector2(surfaceUV4.xMax, surfaceUV4.yMin);
		
		colors[16] = colors[17] = colors[18] = colors[19] = RYBUtil.ToRGB32(sfront.Hue);
		
		
		uvs[20] = new Vector2(surfaceUV5.xMin, surfaceUV5.yMin);
		uvs[21] = new Vector2(surfaceUV5.xMin, surfaceUV5.yMax);
		uvs[22] = new Vector2(surfaceUV5.xMax, surfaceUV5.yMax);
		uvs[23] = new Vector2(surfaceUV5.xMax, surfaceUV5.yMin);
		
		colors[20] = colors[21] = colors[22] = colors[23] = RYBUtil.ToRGB32(sback.Hue);
		
		cube.uv = uvs;
		
		cube.colors32 = colors;
		
		cube.RecalculateNormals();
		
		// Tangents come directly from the recalculated normals as (n.y - n.z, 0, n.x, -1). For
		// example, the normal (0, 1, 0) gives (1, 0, 0, -1).
		Vector4[] tangents = new Vector4[vertices.Length];
		
		Vector3[] normals = cube.normals;
		
		for (int i = 0; i < cube.normals.Length; i++)
		{
			Vector3 normal = normals[i];
			tangents[i] = new Vector4( normal.y - normal.z, 0 ,normal.x, -1.0f);
		}
		
		cube.tangents = tangents;
		
		return cube;
	}
	
	void Start()
	{
		SelectBlock(block);
	}
	
	void OnEnable()
	{
		// Skipped while no block has been set, since SelectBlock reads the block's type.
		if (block != null)
			SelectBlock(block);
	}
	
	private void SelectBlock(Block block)
	{
		this.block = block;
		BlockType type = block.type;
		byte data = block.data;
		
		MeshFilter filter = (MeshFilter)GetComponent(typeof(MeshFilter));
		filter.mesh = makeCube(type, data);
		
		Surface surface = type.GetSurface(0, data);
		
		// The material comes from surface 0, the top, and indexes materials directly, so that
		// array needs an entry for every material number a block type uses.
		int materialNumber = surface.Material;
		
		MeshRenderer rend = (MeshRenderer)GetComponent(typeof(MeshRenderer));
		rend.materials[0] = materials[materialNumber];
		rend.material = materials[materialNumber];
	}
	
	void OnDisable()
	{
		MeshFilter filter = (MeshFilter)GetComponent(typeof(MeshFilter));
		
		// Destroys the mesh that makeCube produced, so the copies made on each enable do not pile
		// up.
		if (filter.mesh != null)

			UnityEngine.Object.Destroy (filter.mesh);
	}
}
