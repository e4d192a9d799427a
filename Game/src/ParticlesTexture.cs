/*
 * Gives a particle object a cube mesh textured and tinted like a block. SelectBlock builds the
 * mesh with makeCube, which reads the block type's six surfaces for atlas cells, hue colors and
 * tangents. It then takes the renderer material from the top surface's material index. OnDisable
 * destroys the generated mesh.
 */
using UnityEngine;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.renderer;

public class ParticlesTexture : MonoBehaviour
{
	public Material[] materials = new Material[0];
	Vector2 baseuvs;
	Block block;
	
	/// <summary>
	/// Maps a texture index to a unit atlas cell in a grid eight cells wide: the low three bits
	/// give the column and the remaining bits the row. Texture 11 gives the rect at x 3, y 1.
	/// </summary>
	Rect GetUV(int texture)
	{
		return new Rect((float)(texture & 0x7), (float)(texture >> 3), 1.0f, 1.0f);
	}
	
	Mesh makeCube(BlockType type, byte data)
	{
		Mesh mesh = new Mesh();
		// Each face has four vertices and none are shared, so each face gets its own UVs, color
		// and flat normals. The faces come in the order top, bottom, then the four sides.
		Vector3[] verts = 
		{
			new Vector3(-0.5f, 0.5f, -0.5f),
			new Vector3(-0.5f, 0.5f, 0.5f),
			new Vector3(0.5f, 0.5f, 0.5f),
			new Vector3(0.5f, 0.5f, -0.5f),

			new Vector3(-0.5f, -0.5f, -0.5f),
			new Vector3(0.5f, -0.5f, -0.5f),
			new Vector3(0.5f, -0.5f, 0.5f),
			new Vector3(-0.5f, -0.5f, 0.5f),

			new Vector3(-0.5f, -0.5f, -0.5f),
			new Vector3(-0.5f, 0.5f, -0.5f),
			new Vector3(0.5f, 0.5f, -0.5f),
			new Vector3(0.5f, -0.5f, -0.5f),

			new Vector3(-0.5f, -0.5f, 0.5f),
			new Vector3(0.5f, -0.5f, 0.5f),
			new Vector3(0.5f, 0.5f, 0.5f),
			new Vector3(-0.5f, 0.5f, 0.5f),

			new Vector3(-0.5f, -0.5f, -0.5f),
			new Vector3(-0.5f, -0.5f, 0.5f),
			new Vector3(-0.5f, 0.5f, 0.5f),
			new Vector3(-0.5f, 0.5f, -0.5f),

			new Vector3(0.5f, -0.5f, -0.5f),
			new Vector3(0.5f, 0.5f, -0.5f),
			new Vector3(0.5f, 0.5f, 0.5f),
			new Vector3(0.5f, -0.5f, 0.5f),

		};
		
		Color32[] colors = new Color32[verts.Length];
		
		mesh.vertices = verts;
		
		// Each face has two triangles fanning from its first vertex, giving 12 triangles over 24
		// vertices.
		mesh.triangles = new int[]{
			0, 1, 2,
			0, 2, 3,
			
			4, 5, 6,
			4, 6, 7,
			
			8, 9, 10,
			8, 10, 11,
			
			12, 13, 14,
			12, 14, 15,
			
			16, 17, 18,
			16, 18, 19,
			
			20, 21, 22,
			20, 22, 23
		};

		var uvs = new Vector2[verts.Length];

		// Surface indices follow the vertex groups: 0 is the top, 1 the bottom, and 2 to 5 the
		// sides in vertex-array order.
		var surface0 = type.GetSurface(0, data);
		var surface1 = type.GetSurface(1, data);
		var surface2 = type.GetSurface(2, data);
		var surface3 = type.GetSurface(3, data);
		var surface4 = type.GetSurface(4, data);
		var surface5 = type.GetSurface(5, data);

		Rect uv0, uv1, uv2, uv3, uv4, uv5;

		uv0 = GetUV(surface0.Texture);
		uv1 = GetUV(surface1.Texture);

		if(type == BlockTypes.Sod) {
			uv2 = uv0;
			uv3 = uv0;
			uv4 = uv0;
			uv5 = uv0;
		} if(type == BlockTypes.ForgottenGrass) {
			uv2 = uv0;
			uv3 = uv0;
			uv4 = uv0;
			uv5 = uv0;
		} 
		// Water uses atlas cell 19 on all six faces. Any other type takes its side cells from
		// surfaces 2 to 5.
		if(type == BlockTypes.Water) {
			uv2 = GetUV(19);
			uv3 = GetUV(19);
			uv4 = GetUV(19);
			uv5 = GetUV(19);
			
			uv0 = GetUV(19);
			uv1 = GetUV(19);
			
		} else {
			uv2 = GetUV(surface2.Texture);
			uv3 = GetUV(surface3.Texture);
			uv4 = GetUV(surface4.Texture);
			uv5 = GetUV(surface5.Texture);
		}

		// Top
		uvs[0] = new Vector2(uv0.xMin, uv0.yMin);
		uvs[1] = new Vector2(uv0.xMin, uv0.yMax);
		uvs[2] = new Vector2(uv0.xMax, uv0.yMax);
		uvs[3] = new Vector2(uv0.xMax, uv0.yMin);

		// Each face's vertex color comes from its surface hue through RYBUtil, so the faces of one
		// block can be tinted differently.
		colors[0] = colors[1] = colors[2] = colors[3] = RYBUtil.ToRGB32(surface0.Hue);
		
		// Bottom
		uvs[4] = new Vector2(uv1.xMin, uv1.yMin);
		uvs[5] = new Vector2(uv1.xMin, uv1.yMax);
		uvs[6] = new Vector2(uv1.xMax, uv1.yMax);
		uvs[7] = new Vector2(uv1.xMax, uv1.yMin);

		colors[4] = colors[5] = colors[6] = colors[7] = RYBUtil.ToRGB32(surface1.Hue);
		
		// Sides
		
		uvs[8] = new Vector2(uv2.xMin, uv2.yMin);
		uvs[9] = new Vector2(uv2.xMin, uv2.yMax);
		uvs[10] = new Vector2(uv2.xMax, uv2.yMax);
		uvs[11] = new Vector2(uv2.xMax, uv2.yMin);

		colors[8] = colors[9] = colors[10] = colors[11] = RYBUtil.ToRGB32(surface2.Hue);

		// These two faces assign corners starting at their second vertex and wrap the last corner
		// to the first, which rotates the cell a quarter turn against the other faces.
		uvs[13] = new Vector2(uv3.xMin, uv3.yMin);
		uvs[14] = new Vector2(uv3.xMin, uv3.yMax);
		uvs[15] = new Vector2(uv3.xMax, uv3.yMax);
		uvs[12] = new Vector2(uv3.xMax, uv3.yMin);

		colors[12] = colors[13] = colors[14] = colors[15] = RYBUtil.ToRGB32(surface3.Hue);

		uvs[17] = new Vector2(uv4.xMin, uv4.yMin);
		uvs[18] = new Vector2(uv4.xMin, uv4.yMax);
		uvs[19] = new Vector2(uv4.xMax, uv4.yMax);
		uvs[16] = new Vector2(uv4.xMax, uv4.yMin);

		colors[16] = colors[17] = colors[18] = colors[19] = RYBUtil.ToRGB32(surface4.Hue);

		uvs[20] = new Vector2(uv5.xMin, uv5.yMin);
		uvs[21] = new Vector2(uv5.xMin, uv5.yMax);
		uvs[22] = new Vector2(uv5.xMax, uv5.yMax);
		uvs[23] = new Vector2(uv5.xMax, uv5.yMin);

		colors[20] = colors[21] = colors[22] = colors[23] = RYBUtil.ToRGB32(surface5.Hue);

		mesh.uv = uvs;
		
		mesh.colors32 = colors;
		mesh.RecalculateNormals();
		
		Vector4[] tangents = new Vector4[verts.Length];
		
		var normals = mesh.normals;
		
		for(int i = 0; i < mesh.normals.Length; i++) {
			var n = normals[i];
			
			// The tangent is built from the flat face normal. For the top face, normal (0,1,0)
			// gives (1,0,0,-1), and the w of -1 sets the bitangent sign.
			tangents[i] = new Vector4(n.y - n.z, 0, n.x, -1);
		}
		
		mesh.tangents = tangents;
		
		return mesh;
	}
	
	void Start() {
		SelectBlock(block);
	}
	
	void SelectBlock(Block block)
	{
		this.block = block;
		BlockType type = block.type;
		byte data = block.data;
		MeshFilter mf = GetComponent<MeshFilter>();
		
		mf.mesh = makeCube(type, data);
		var block_surface = type.GetSurface(0, data);
		// The top surface's material index must be within the materials array. It chooses the one
		// material for the whole cube.
		int material = block_surface.Material;

        MeshRenderer mr = GetComponent<MeshRenderer>();
        
        // To make shared material working, because we can't change materials array directly
        // We should do 
        // 1) Either material == materials[material]
        // 2) Or mr.materials = new Material[]{materials[material]};
        // Assignment of material[0] doesn't work
		mr.materials[0] = materials[material];
		mr.material = materials[material];
	}

	void OnDisable ()
	{
		MeshFilter mf = GetComponent<MeshFilter> ();
		// makeCube creates a new Mesh on each SelectBlock, so that mesh is destroyed here. The
		// null check covers a disable before any mesh was assigned.
		if(mf.sharedMesh != null)
			DestroyImmediate(mf.sharedMesh);
	}

}
