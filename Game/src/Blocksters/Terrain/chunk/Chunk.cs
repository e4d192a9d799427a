using Blocksters.MathLib;

namespace Blocksters.Terrain.chunk
{
	/// <summary>
	/// A cube of SIZE³ blocks whose lowest corner is Origin (a multiple of SIZE on each axis).
	/// </summary>
	public class Chunk
	{
		public const int SIZE = 16;

		public readonly Vector3i Origin;

		private readonly byte[] ids = new byte[SIZE * SIZE * SIZE];
		private readonly byte[] datas = new byte[SIZE * SIZE * SIZE];
		private readonly byte[] sky = new byte[SIZE * SIZE * SIZE];

		public Chunk(Vector3i origin)
		{
			Origin = origin;
		}

		/// <summary>
		/// The origin of the chunk holding a world position.
		/// </summary>
		public static Vector3i OriginOf(int x, int y, int z)
		{
			return new Vector3i(Floor(x), Floor(y), Floor(z));
		}

		private static int Floor(int v)
		{
			return v >= 0 ? v - v % SIZE : v - ((v % SIZE) + SIZE) % SIZE;
		}

		public static int Index(int lx, int ly, int lz)
		{
			return (ly * SIZE + lz) * SIZE + lx;
		}

		/// <summary>
		/// Block at local coordinates (0 to SIZE-1), with its sky light.
		/// </summary>
		public Block this[int lx, int ly, int lz]
		{
			get
			{
				int i = Index(lx, ly, lz);
				Block b = new Block(ids[i], datas[i]);
				b.light.S = sky[i];
				return b;
			}
			set
			{
				int i = Index(lx, ly, lz);
				ids[i] = value.id;
				datas[i] = value.data;
			}
		}

		public bool IsEmpty
		{
			get
			{
				foreach (byte id in ids)
					if (id != MaterialID.Air)
						return false;
				return true;
			}
		}

		/// <summary>
		/// Sky light per column: full (15) from the top of the chunk down to the first solid
		/// block, none below it. skyOpen tells whether the column above the chunk is open.
		/// Returns whether the light at the bottom of the column changed.
		/// </summary>
		public bool UpdateSkyLight(int lx, int lz, bool skyOpen)
		{
			byte s = skyOpen ? (byte)15 : (byte)0;
			byte bottom = sky[Index(lx, 0, lz)];
			for (int ly = SIZE - 1; ly >= 0; ly--)
			{
				int i = Index(lx, ly, lz);
				if (s != 0 && BlockTypes.Get(ids[i]).solid)
					s = 0;
				sky[i] = s;
			}
			return s != bottom;
		}
	}
}
