/*
 * Builds a mipmapped texture the size of sampleTexture in which each mip level is a flat grey set
 * by its level number, and assigns it as _MipMap on every listed material, so the sampled value
 * depends on the level used.
 */
using UnityEngine;

public class MipMapTextureSelector : MonoBehaviour {

	public Material[] materials;
	public Texture2D sampleTexture;
	
	private void fillArray(Color color, Color[] array) {
		for (int i = 0; i < array.Length; i ++) {
			array[i] = color;
		}
	}
	
	/// <summary>
	/// Floor of log2 by counting right shifts: 8 becomes 4, 2, 1, 0, so the result climbs from -1
	/// to 3; zero or negative input throws.
	/// </summary>
	public static int log2(int x) {
		if (x <= 0) {
			throw new System.ArgumentException("" + x + " <= 0");
		}
		int log_2;
		int v = x;
		for (log_2 = -1; v > 0; log_2 ++) v >>= 1;
		return log_2;
	}
	
	private Texture2D createTexture() {
		Texture2D tex = new Texture2D(sampleTexture.width, sampleTexture.height, TextureFormat.ARGB32, true);
		
		int width = sampleTexture.width;
		int height = sampleTexture.height;
		
		int i = 0;
		
		int minMipMap = log2(width) - 1;
		
		while (width > 0 && height > 0) {
			Color[] colors = new Color[width * height];
			
			// Level i gets i/32, capped at log2(width) - 1: a 256-wide texture gives levels 0 to 7
			// the values 0 to 7/32, and level 8 also 7/32.
			float brightness = (i > minMipMap ? minMipMap : i) / 32f; // maxmipmap
			
			fillArray(new Color(brightness, brightness, brightness, brightness), colors);
			
			tex.SetPixels(colors, i);
			
			width >>= 1;
			height >>= 1;
			i ++;
		}
		tex.wrapMode = TextureWrapMode.Repeat;
		tex.Apply(false, true);
		
		return tex;
	}
	
	private void Start() {
		Texture2D tex = createTexture();
		
		foreach (Material material in materials) {
			material.SetTexture("_MipMap", tex);
		}
	}
}
