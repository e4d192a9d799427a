using System;

namespace Blocksters.Terrain.chunk
{
	/// <summary>
	/// Light at a block: R, G, B from light sources and S from the sky, each 0 to 15.
	/// </summary>
	[Serializable]
	public struct BlockLight
	{
		public byte R;
		public byte G;
		public byte B;
		public byte S;

		public BlockLight(byte r, byte g, byte b, byte s)
		{
			R = r;
			G = g;
			B = b;
			S = s;
		}
	}

	/// <summary>
	/// Block ids with a fixed meaning.
	/// </summary>
	public static class MaterialID
	{
		public const byte Air = 0;
	}

	/// <summary>
	/// One cell of the world: the block type id, its data byte (orientation, colour, state) and
	/// the light at the cell. A block is a value read from or written to the world; two blocks
	/// are equal when id and data match (light is not compared).
	/// </summary>
	[Serializable]
	public class Block
	{
		public byte id;
		public byte data;
		public BlockLight light;

		public Block(BlockType type) : this(type.id, 0)
		{
		}

		public Block(BlockType type, byte data) : this(type.id, data)
		{
		}

		public Block(BlockType type, byte data, BlockLight light) : this(type.id, data)
		{
			this.light = light;
		}

		public Block(byte id, byte data)
		{
			this.id = id;
			this.data = data;
		}

		public BlockType type
		{
			get { return BlockTypes.Get(id); }
		}

		public bool IsSolid
		{
			get { return type.solid; }
		}

		public bool IsLiquid
		{
			get { return type.liquid; }
		}

		public static bool operator ==(Block a, Block b)
		{
			if (ReferenceEquals(a, b))
				return true;
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return false;
			return a.id == b.id && a.data == b.data;
		}

		public static bool operator !=(Block a, Block b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return this == obj as Block;
		}

		public override int GetHashCode()
		{
			return id << 8 | data;
		}

		public override string ToString()
		{
			return type.name + ":" + data;
		}
	}
}
