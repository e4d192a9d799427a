using System;
using Blocksters.Terrain.renderer;

namespace Blocksters.Terrain.chunk
{
	/// <summary>
	/// How one face of a block is drawn: the atlas tile, the RYB hue that tints it and the
	/// material (0 opaque, 1 cut-out or transparent).
	/// </summary>
	public struct Surface
	{
		public int Texture;
		public byte Hue;
		public int Material;
	}

	/// <summary>
	/// The kind of a block. Instances are shared through BlockTypes, so two types are compared
	/// by reference.
	/// </summary>
	public class BlockType
	{
		public enum Shape
		{
			Cube,
			FlatSlab,
			Stairs,
			Brick,
			Plant
		}

		/// <summary>
		/// The first ten follow the order of Digger's dig clips. The walking-sound names used by
		/// PlayerSoundController share the values of their dig counterparts; Grass has its own.
		/// </summary>
		public enum DigSound
		{
			DirtGrainy,
			Stone,
			WoodHard,
			SandBreaking,
			Snow,
			GlassBreak,
			WoodSoft,
			BrickBreak,
			MetalPling,
			Demonic,
			None,
			Ice,
			Grass,
			Dirt = DirtGrainy,
			Sand = SandBreaking,
			Wood = WoodHard,
			Glass = GlassBreak,
			Iron = MetalPling
		}

		/// <summary>
		/// Set in the data of a burning block; only flammable types burn.
		/// </summary>
		public const byte FireBit = 0x80;

		public byte id;
		public string name;

		public bool air;
		public bool solid = true;
		public bool liquid;
		public bool diggable = true;
		public bool scoopable;
		/// <summary>
		/// Placing a block into this cell replaces it (plants, liquids).
		/// </summary>
		public bool fastReplace;
		/// <summary>
		/// Touching it raises TerrainCharacterController.OnTouching.
		/// </summary>
		public bool interactive;
		public bool spawner;
		/// <summary>
		/// Falls when it loses its support (sand).
		/// </summary>
		public bool physics;
		public bool connectToFence = true;
		public bool connectToPipes = true;
		public bool connectToTorch = true;
		public bool flammable;
		/// <summary>
		/// The data byte carries an RYB colour that tints the block.
		/// </summary>
		public bool colored;
		public bool HasParticles = true;

		/// <summary>
		/// Break time factors for the pickaxe, axe, shovel and hammer.
		/// </summary>
		public float strength = 1f;
		public float axestrength = 1f;
		public float shovelstrength = 1f;
		public float hammerstrength = 1f;

		public Shape shape = Shape.Cube;
		public DigSound digSound = DigSound.Stone;

		/// <summary>
		/// Atlas tiles for the top, bottom and side faces.
		/// </summary>
		public int[] textures;
		public int material;

		public BlockType(byte id, string name)
		{
			this.id = id;
			this.name = name;
			textures = new int[] { id, id, id };
		}

		/// <summary>
		/// Faces are 0 top, 1 bottom, 2 left, 3 right, 4 front, 5 back. A brick (log) turns its
		/// end tiles to the axis of the face stored in its data.
		/// </summary>
		public Surface GetSurface(int face, byte data)
		{
			Surface surface = new Surface();
			int axis = face / 2;
			int endAxis = shape == Shape.Brick ? RYBUtil.getFace(data) / 2 : 0;
			if (axis == endAxis)
				surface.Texture = textures[shape == Shape.Brick || face == 0 ? 0 : 1];
			else
				surface.Texture = textures[2];
			surface.Hue = colored ? RYBUtil.getRYB(RYBUtil.getR(data), RYBUtil.getY(data), RYBUtil.getB(data)) : (byte)0;
			surface.Material = material;
			return surface;
		}

		public bool IsOnFire(byte data)
		{
			return flammable && (data & FireBit) != 0;
		}

		/// <summary>
		/// The block set burning; a block that cannot burn comes back unchanged.
		/// </summary>
		public static Block SetFire(Block block)
		{
			if (!block.type.flammable)
				return block;
			return new Block(block.id, (byte)(block.data | FireBit));
		}

		public override string ToString()
		{
			return name;
		}
	}
}
