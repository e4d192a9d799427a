/*
 * Prepares texture-atlas data at startup: writes one tile's padded size into the material's
 * _TextureSize and gives MeshBuilder one grid-cell Rect per tile, then logs values packed from
 * RYBUtil.RGBEnc.
 */
using UnityEngine;
using Blocksters.Terrain.renderer;

public class AtlasLoader : MonoBehaviour {

	public int HorizontalTextures;
	public int VerticalTextures;
	public Material material;
	public float Padding;
	
	void Start() {
		
		// One tile's share of the UV range, shrunk by Padding; 4 tiles across with Padding 0.1
		// gives 0.25 * 0.9 = 0.225.
		float textureSpanX = 1f / HorizontalTextures * (1 - Padding);
		float textureSpanY = 1f / VerticalTextures * (1 - Padding);
		
		Vector4 textureSize = new Vector4(textureSpanX, textureSpanY, 0, 0);
		material.SetVector("_TextureSize", textureSize);
		
		Rect[] atlas = new Rect[HorizontalTextures * VerticalTextures];
		
		for (int vertical = 0; vertical < VerticalTextures; vertical ++) {
			for (int horizontal = 0; horizontal < HorizontalTextures; horizontal ++) {
				int index = vertical * HorizontalTextures + horizontal;
				atlas[index] = new Rect(horizontal, vertical, 1f, 1f);
			}
		}
		
		MeshBuilder.textureUv = atlas;

		var list = string.Empty;
		foreach (var rgb in RYBUtil.RGBEnc) {
			int r = Mathf.RoundToInt(rgb.x);
			int g = Mathf.RoundToInt(rgb.y);
			int c = r << 4 | g;
			list += c + ", ";
		}
		
		Debug.Log(list);
	}
}
