using Blocksters.MathLib;

namespace Blocksters.Terrain.chunk
{
	/// <summary>
	/// Faces of a block: 0 top, 1 bottom, 2 left, 3 right, 4 front, 5 back.
	/// </summary>
	public static class BlockFace
	{
		/// <summary>
		/// Outward normal of each face; a face's neighbour cell is the block plus its normal.
		/// </summary>
		public static readonly Vector3i[] normal = new Vector3i[] {
			new Vector3i(0, 1, 0),
			new Vector3i(0, -1, 0),
			new Vector3i(-1, 0, 0),
			new Vector3i(1, 0, 0),
			new Vector3i(0, 0, -1),
			new Vector3i(0, 0, 1)
		};
	}

	/// <summary>
	/// Plants drawn as crossed quads (crops) keep their growth age in the low two data bits.
	/// </summary>
	public static class CrossBlock
	{
		public static int GetAge(byte data)
		{
			return data & 3;
		}
	}
}
