using System.Collections.Generic;
using Blocksters.Terrain.chunk;
using UnityEngine;

namespace Blocksters.Terrain.renderer
{
	/// <summary>
	/// Packing of a block's data byte. Bits 0-2 hold the face the block is turned to (bit 3
	/// marks the upper half of two-cell blocks); bits 0-5 hold an RYB colour, two bits per
	/// pigment (0 to 3): blue 1, yellow 4, red 16, as the old dye items convert. A face set on
	/// a coloured block overwrites its blue and yellow. RYB 0,0,0 is white (no pigment).
	/// </summary>
	public static class RYBUtil
	{
		public enum Faces
		{
			TOP,
			BOTTOM,
			LEFT,
			RIGHT,
			FRONT,
			BACK
		}

		public static byte setFace(byte data, int face)
		{
			return (byte)((data & ~7) | (face & 7));
		}

		public static byte setFace(byte data, Faces face)
		{
			return setFace(data, (int)face);
		}

		public static int getFace(byte data)
		{
			return data & 7;
		}

		public static byte getR(byte data)
		{
			return (byte)((data >> 4) & 3);
		}

		public static byte getY(byte data)
		{
			return (byte)((data >> 2) & 3);
		}

		public static byte getB(byte data)
		{
			return (byte)(data & 3);
		}

		public static byte getRYB(byte r, byte y, byte b)
		{
			return (byte)(((r & 3) << 4) | ((y & 3) << 2) | (b & 3));
		}

		/// <summary>
		/// RYB corners of the colour cube in RGB: white, red, yellow, blue, orange, purple, green
		/// and (all pigments) dark brown, indexed r + 2y + 4b.
		/// </summary>
		private static readonly Vector3[] corners = new Vector3[] {
			new Vector3(1f, 1f, 1f),
			new Vector3(1f, 0f, 0f),
			new Vector3(1f, 1f, 0f),
			new Vector3(1f, 0.5f, 0f),
			new Vector3(0.163f, 0.373f, 0.6f),
			new Vector3(0.5f, 0f, 0.5f),
			new Vector3(0f, 0.66f, 0.2f),
			new Vector3(0.2f, 0.094f, 0f)
		};

		/// <summary>
		/// RGB (0 to 1) of the colour in a data byte, interpolated inside the RYB cube.
		/// </summary>
		private static Vector3 ToRGB(byte data)
		{
			float r = getR(data) / 3f, y = getY(data) / 3f, b = getB(data) / 3f;
			Vector3 result = Vector3.zero;
			for (int i = 0; i < 8; i++)
			{
				float w = ((i & 1) != 0 ? r : 1 - r) * ((i & 2) != 0 ? y : 1 - y) * ((i & 4) != 0 ? b : 1 - b);
				result += corners[i] * w;
			}
			return result;
		}

		public static Color ToColor(byte data)
		{
			Vector3 c = ToRGB(data);
			return new Color(c.x, c.y, c.z, 1f);
		}

		public static Color32 ToRGB32(byte hue)
		{
			Vector3 c = ToRGB(hue);
			return new Color32((byte)Mathf.RoundToInt(c.x * 255), (byte)Mathf.RoundToInt(c.y * 255), (byte)Mathf.RoundToInt(c.z * 255), 255);
		}

		/// <summary>
		/// Light of a coloured light source: each channel 0 to 15, no sky light.
		/// </summary>
		public static BlockLight ToBlockLight(byte data)
		{
			Vector3 c = ToRGB(data);
			return new BlockLight((byte)Mathf.RoundToInt(c.x * 15), (byte)Mathf.RoundToInt(c.y * 15), (byte)Mathf.RoundToInt(c.z * 15), 0);
		}

		/// <summary>
		/// The RGB value (channels 0 to 15) of every RYB colour, in the order of its r, y, b
		/// bits.
		/// </summary>
		public static IEnumerable<Vector3> RGBEnc
		{
			get
			{
				for (int i = 0; i < 64; i++)
					yield return ToRGB((byte)i) * 15f;
			}
		}
	}
}
