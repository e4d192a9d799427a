// Stand-in for the Unity engine (UnityEngine): renderers, materials, textures, meshes, cameras, lights and screen settings.
// They hold the values set on them and draw nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material [] slots = new Material [0];
		[NonSerialized] bool ownMaterial;
		public bool enabled { get; set; } = true;
		/// <summary>
		/// This checks only that the renderer is enabled and its object active, unlike Unity, where
		/// isVisible says whether any camera actually renders the object.
		/// </summary>
		public bool isVisible => enabled && gameObject.activeInHierarchy;
		/// <summary>
		/// The getter hands back the shared array, unlike Unity, whose getter returns a copy and
		/// gives the renderer its own instance of each material.
		/// </summary>
		public Material [] materials { get => slots; set { slots = value; ownMaterial = false; } }
		// Like the engine, reading .material gives this renderer its own copy first.
		public Material material {
			get {
				if (slots.Length == 0) slots = new [] { new Material ((Shader) null) };
				if (!ownMaterial) { ownMaterial = true; slots [0] = Instantiate (slots [0]); }
				return slots [0];
			}
			set { if (slots.Length == 0) slots = new Material [1]; slots [0] = value; ownMaterial = false; }
		}
	}

	public class MeshRenderer : Renderer {}
	public class SkinnedMeshRenderer : Renderer {}

	public class LineRenderer : Renderer
	{
		internal Vector3 [] positions = new Vector3 [0];
		public void SetVertexCount (int count) => Array.Resize (ref positions, count);
		public void SetPosition (int index, Vector3 position) => positions [index] = position;
	}

	public class TrailRenderer : Renderer
	{
		public float time { get; set; } = 5;
		public bool autodestruct { get; set; }
		public void Clear () {}
	}

	public class Shader : Object
	{
		public int maximumLOD { get; set; }
		/// <summary>
		/// This always returns a new shader with the name asked for, unlike Unity, which returns
		/// null for a shader it cannot find.
		/// </summary>
		public static Shader Find (string name) => new Shader { name = name };
	}

	public class Material : Object
	{
		Dictionary<string, object> properties = new Dictionary<string, object> ();
		public Shader shader { get; set; }
		public Material (Shader shader) { this.shader = shader; name = shader?.name; }
		T Get<T> (string name) => properties.TryGetValue (name, out object v) ? (T) v : default;
		public Color color { get => GetColor ("_Color"); set => SetColor ("_Color", value); }
		public Texture mainTexture { get => GetTexture ("_MainTex"); set => SetTexture ("_MainTex", value); }
		public Color GetColor (string name) => properties.ContainsKey (name) ? Get<Color> (name) : Color.white;
		public void SetColor (string name, Color value) => properties [name] = value;
		public Texture GetTexture (string name) => Get<Texture> (name);
		public void SetTexture (string name, Texture value) => properties [name] = value;
		public void SetFloat (string name, float value) => properties [name] = value;
		public void SetVector (string name, Vector4 value) => properties [name] = value;
		public void SetTextureOffset (string name, Vector2 value) => properties [name + "_ST.offset"] = value;
		internal override Object CloneMembers () { Material m = (Material) base.CloneMembers (); m.properties = new Dictionary<string, object> (properties); return m; }
	}

	public enum TextureFormat { RGB24 = 3, ARGB32 = 5, RGBA32 = 4 }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }

	public class Texture : Object
	{
		public virtual int width { get; protected set; }
		public virtual int height { get; protected set; }
		public int anisoLevel { get; set; } = 1;
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
	}

	public class RenderTexture : Texture
	{
		public RenderTexture (int width, int height, int depth) { this.width = width; this.height = height; }
		public static RenderTexture active { get; set; }
	}

	// Pixels are kept (the top mip level); PNG files are written and read for real (8-bit RGB/RGBA).
	public class Texture2D : Texture
	{
		Color [] pixels;
		public TextureFormat format { get; }
		public Texture2D (int width, int height) : this (width, height, TextureFormat.RGBA32, true) {}
		public Texture2D (int width, int height, TextureFormat format, bool mipmap) { Resize (width, height); this.format = format; }
		void Resize (int w, int h) { width = w; height = h; pixels = new Color [w * h]; }
		/// <summary>
		/// Coordinates outside the texture are always clamped to the edge here, whereas Unity
		/// clamps or repeats them according to wrapMode.
		/// </summary>
		public Color GetPixel (int x, int y) => pixels [Mathf.Clamp (y, 0, height - 1) * width + Mathf.Clamp (x, 0, width - 1)];
		public void SetPixel (int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) pixels [y * width + x] = c; }
		public Color [] GetPixels () => (Color []) pixels.Clone ();
		public void SetPixels (Color [] colors, int miplevel = 0) { if (miplevel == 0) Array.Copy (colors, pixels, Math.Min (colors.Length, pixels.Length)); }
		/// <summary>
		/// This is empty here, so the pixels stay as they were, unlike Unity, which copies the
		/// rectangle from the active render target into the texture.
		/// </summary>
		public void ReadPixels (Rect source, int destX, int destY) {}
		public void Apply (bool updateMipmaps = true, bool makeNoLongerReadable = false) {}

		public byte [] EncodeToPNG ()
		{
			MemoryStream raw = new MemoryStream ();
			for (int y = height - 1; y >= 0; y--) {
				raw.WriteByte (0);
				for (int x = 0; x < width; x++) { Color32 c = GetPixel (x, y); raw.Write (new [] { c.r, c.g, c.b, c.a }); }
			}
			MemoryStream packed = new MemoryStream ();
			using (ZLibStream z = new ZLibStream (packed, CompressionLevel.Optimal, true)) raw.WriteTo (z);
			MemoryStream png = new MemoryStream ();
			png.Write (new byte [] { 137, 80, 78, 71, 13, 10, 26, 10 });
			Chunk (png, "IHDR", BigEndian (width).Concat (BigEndian (height)).Concat (new byte [] { 8, 6, 0, 0, 0 }).ToArray ());
			Chunk (png, "IDAT", packed.ToArray ());
			Chunk (png, "IEND", new byte [0]);
			return png.ToArray ();
		}

		public bool LoadImage (byte [] data)
		{
			if (data == null || data.Length < 33 || data [1] != 'P' || data [2] != 'N' || data [3] != 'G') return false;
			Resize (ReadInt (data, 16), ReadInt (data, 20));
			int depth = data [24], type = data [25], channels = type == 6 ? 4 : type == 2 ? 3 : 0;
			// A PNG that is not 8-bit RGB or RGBA, or is interlaced, still returns true after the
			// resize, with every pixel left at the default Color, where Unity would decode it;
			// Unity also loads JPG data, which is rejected here.
			if (depth != 8 || channels == 0 || data [28] != 0) return true;
			MemoryStream packed = new MemoryStream ();
			for (int at = 8; at + 8 <= data.Length; at += ReadInt (data, at) + 12)
				if (System.Text.Encoding.ASCII.GetString (data, at + 4, 4) == "IDAT") packed.Write (data, at + 8, ReadInt (data, at));
			packed.Position = 0;
			MemoryStream raw = new MemoryStream ();
			using (ZLibStream z = new ZLibStream (packed, CompressionMode.Decompress)) z.CopyTo (raw);
			byte [] b = raw.ToArray ();
			int stride = width * channels;
			byte [] prev = new byte [stride], line = new byte [stride];
			for (int y = 0; y < height; y++) {
				int filter = b [y * (stride + 1)];
				for (int i = 0; i < stride; i++) {
					int a = i >= channels ? line [i - channels] : 0, up = prev [i], c = i >= channels ? prev [i - channels] : 0, p = a + up - c;
					int pred = filter == 1 ? a : filter == 2 ? up : filter == 3 ? (a + up) / 2
						: filter == 4 ? (Math.Abs (p - a) <= Math.Abs (p - up) && Math.Abs (p - a) <= Math.Abs (p - c) ? a : Math.Abs (p - up) <= Math.Abs (p - c) ? up : c) : 0;
					line [i] = (byte) (b [y * (stride + 1) + 1 + i] + pred);
				}
				for (int x = 0; x < width; x++)
					pixels [(height - 1 - y) * width + x] = new Color32 (line [x * channels], line [x * channels + 1], line [x * channels + 2], channels == 4 ? line [x * channels + 3] : (byte) 255);
				(prev, line) = (line, prev);
			}
			return true;
		}

		static byte [] BigEndian (int v) => new [] { (byte) (v >> 24), (byte) (v >> 16), (byte) (v >> 8), (byte) v };
		static int ReadInt (byte [] d, int at) => d [at] << 24 | d [at + 1] << 16 | d [at + 2] << 8 | d [at + 3];
		static void Chunk (Stream s, string type, byte [] data)
		{
			byte [] body = System.Text.Encoding.ASCII.GetBytes (type).Concat (data).ToArray ();
			uint crc = 0xFFFFFFFF;
			foreach (byte x in body) { crc ^= x; for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint) -(int) (crc & 1)); }
			s.Write (BigEndian (data.Length)); s.Write (body); s.Write (BigEndian ((int) ~crc));
		}
	}

	public class Mesh : Object
	{
		public Vector3 [] vertices { get; set; } = new Vector3 [0];
		public Vector3 [] normals { get; set; } = new Vector3 [0];
		public Vector4 [] tangents { get; set; }
		public Vector2 [] uv { get; set; }
		public Color32 [] colors32 { get; set; }
		public int [] triangles { get; set; } = new int [0];
		public Bounds bounds { get; private set; }
		public void Clear () { vertices = normals = new Vector3 [0]; triangles = new int [0]; uv = null; colors32 = null; tangents = null; }
		public void RecalculateBounds ()
		{
			Bounds b = new Bounds (vertices.Length > 0 ? vertices [0] : Vector3.zero, Vector3.zero);
			foreach (Vector3 v in vertices) b.Encapsulate (v);
			bounds = b;
		}
		public void RecalculateNormals ()
		{
			Vector3 [] n = new Vector3 [vertices.Length];
			for (int i = 0; i + 2 < triangles.Length; i += 3) {
				int a = triangles [i], b = triangles [i + 1], c = triangles [i + 2];
				Vector3 f = Vector3.Cross (vertices [b] - vertices [a], vertices [c] - vertices [a]).normalized;
				n [a] += f; n [b] += f; n [c] += f;
			}
			normals = n.Select (v => v.normalized).ToArray ();
		}
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }
		/// <summary>
		/// This returns the shared mesh itself, creating one if none is set, unlike Unity, where
		/// reading mesh first gives the filter its own copy of the shared mesh.
		/// </summary>
		public Mesh mesh { get => sharedMesh ??= new Mesh (); set => sharedMesh = value; }
	}

	public class Camera : Behaviour
	{
		float? aspectValue;
		public float fieldOfView { get; set; } = 60;
		public float orthographicSize { get; set; } = 5;
		public RenderTexture targetTexture { get; set; }
		public float aspect { get => aspectValue ?? (float) pixelWidth / pixelHeight; set => aspectValue = value; }
		int pixelWidth => targetTexture?.width ?? Screen.width;
		int pixelHeight => targetTexture?.height ?? Screen.height;
		// The first enabled camera tagged MainCamera.
		public static Camera main => Object.FindObjectsOfType<Camera> ().FirstOrDefault (c => c.enabled && c.CompareTag ("MainCamera"));
		public void Render () {}
		public Ray ScreenPointToRay (Vector3 p)
		{
			float t = Mathf.Tan (fieldOfView * 0.5f * Mathf.Deg2Rad);
			Vector3 d = new Vector3 ((p.x / pixelWidth * 2 - 1) * t * aspect, (p.y / pixelHeight * 2 - 1) * t, 1);
			Vector3 dir = transform.TransformDirection (d);
			return new Ray (transform.position + dir * 0.3f, dir);
		}
		// The inverse of ScreenPointToRay: pixel position, and depth along the view axis in z.
		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 v = transform.InverseTransformPoint (p);
			float t = Mathf.Tan (fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector3 ((v.x / (v.z * t * aspect) + 1) * 0.5f * pixelWidth, (v.y / (v.z * t) + 1) * 0.5f * pixelHeight, v.z);
		}
	}

	public class Light : Behaviour
	{
		public Color color { get; set; } = Color.white;
		public float intensity { get; set; } = 1;
	}

	public class Projector : Behaviour
	{
		public float aspectRatio { get; set; } = 1;
		public float farClipPlane { get; set; } = 100;
		public float orthographicSize { get; set; } = 10;
	}

	public enum FogMode { Linear = 1, Exponential, ExponentialSquared }
	public static class RenderSettings
	{
		public static bool fog { get; set; }
		public static Color fogColor { get; set; }
		public static float fogDensity { get; set; }
		public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
	}

	public enum AnisotropicFiltering { Disable, Enable, ForceEnable }
	public static class QualitySettings
	{
		public static AnisotropicFiltering anisotropicFiltering { get; set; }
		public static int antiAliasing { get; set; }
		public static int masterTextureLimit { get; set; }
		public static int vSyncCount { get; set; }
	}

	public struct Resolution { public int width { get; set; } public int height { get; set; } }

	// Screen size the start program or a test may set (SetResolution).
	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		public static float dpi { get; set; } = 96;
		public static bool fullScreen { get; set; }
		public static Resolution currentResolution => new Resolution { width = width, height = height };
		/// <summary>
		/// The new size applies at once here, while Unity changes the resolution only when the
		/// current frame ends.
		/// </summary>
		public static void SetResolution (int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; fullScreen = fullscreen; }
	}
}
