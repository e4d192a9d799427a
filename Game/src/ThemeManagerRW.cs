/*
 * Replaces a themed texture at runtime. It loads an image file from the user's Documents theme
 * folder, copies it into a new texture and applies that texture to each listed material, falling
 * back to the default resource when the file is missing. Start triggers a change when the saved
 * theme is not "Default" or normalOverride is set, and ChangeTexture starts the coroutine only for
 * a theme other than the current one. isResource records whether the held texture came from
 * resources, which decides how it is released on the next change.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;

/**
 * This class enables the loading/reloading of a texture at runtime
 * from the user's theme folder, falling back to the default resource.
 */
public class ThemeManagerRW : ThemeManager {
	[System.Serializable]
	
	public class TextureMaterial {
		public Material material;
		public string property = "_MainTex";

		public TextureMaterial(string property, Material material) {
			this.property = property;
			this.material = material;
		}

		/// <summary>
		/// An empty property name falls back to the material's main texture.
		/// </summary>
		public void Apply(Texture2D texture) {
			if (!string.IsNullOrEmpty(property)) {
				material.SetTexture(property, texture);
			} else {
				material.mainTexture = texture;	
			}
		}

		public Texture2D GetTexture() {
			return material.GetTexture(property) as Texture2D;
		}
	}

	public bool applyMipmaps;
	public bool ignoreMobile;
	public bool normalOverride;

	private bool isResource = false;

	public System.Collections.Generic.List<TextureMaterial> materials;

	protected override void Start() {
		string theme = PlayerPrefs.GetString("Theme", "Default");

		if (theme != "Default" || normalOverride) {
			ChangeTexture(theme);
		}
	}

	protected void SetDefault() {
		texture = LoadDefault();
		isResource = true;
	}
	
	public void SetMaterials(Texture2D texture) {
		foreach (TextureMaterial m in materials) {
			m.Apply(texture);
		}
	}

	public override void ChangeTexture(string theme) {
		if (currentTheme != theme) {
			StartCoroutine(_ChangeTextureRW(theme));
		}
	}

	protected IEnumerator _ChangeTextureRW(string theme) {

		string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/Block Story/Themes/" + theme +"/" + filename;
		string uri = new System.Uri(path).AbsoluteUri;

        Debug.Log("changing '" + filename + "' to theme " + theme);
		
		// The previous texture is released before loading: resource assets are unloaded, and
		// created textures are destroyed.
		if (texture != null) {		
			if (isResource) {
				Resources.UnloadAsset(texture);
				isResource = false;
			} else {
				DestroyImmediate(texture);
			}

			System.GC.Collect();
		}

		if (File.Exists(path)) {
			WWW loader = new WWW(uri);

			yield return loader;

			if (!string.IsNullOrEmpty(loader.error )) {
                Debug.LogError(loader.error);
            }

			if (loader.size == 0) {
				yield break;
			}
			
			var newTexture = loader.texture;

			if (newTexture == null) {
				yield break;
			}

			// The first material's current texture supplies format, wrap, filter and anisotropy
			// for the copy, so the materials list must have at least one entry.
			var image = materials[0].GetTexture();
			
			if (image == null) {
				Debug.LogWarning("loading default image " + filename);
				image = LoadDefault();
				isResource = true;
			}

			texture = new Texture2D(newTexture.width, newTexture.height, image.format, applyMipmaps);
			isResource = false;
			
			texture.wrapMode = image.wrapMode;
			texture.filterMode = image.filterMode;
			texture.anisoLevel = image.anisoLevel;

			if (normalOverride) {
				var nil = new Color();

				// In normal override mode, red moves into alpha, green is kept, and red and blue
				// are zeroed; a pixel (0.8, 0.5, b, a) becomes (0, 0.5, 0, 0.8).
				for (int x = 0; x < newTexture.width; x++) {
					for (int y = 0; y < newTexture.height; y++) {
						var pixel = newTexture.GetPixel(x, y);
						
						nil.r = 0;
						nil.g = pixel.g;
						nil.b = 0;
						nil.a = pixel.r;
						
						texture.SetPixel(x, y, nil);
					}
				}
			} else {
                Debug.Log("Texture name is: " + path);
				
				texture.SetPixels(newTexture.GetPixels());
			}
			
			DestroyImmediate(newTexture);

			System.GC.Collect();
		} else {
			Debug.LogWarning("loading default texture " + filename);
			SetDefault();
		}
		
		if (texture != null) {
			texture.Apply(applyMipmaps);
			SetMaterials(texture);
		} else {
			Debug.LogWarning("failed to read " + filename);
		}
	}
}
