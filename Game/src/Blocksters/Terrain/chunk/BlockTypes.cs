/*
 * Builds the game's one shared table of block types the first time the class is used. Each static
 * field calls Add, which gives the new type the next free id, sets defaults from its Kind, and
 * records it in the id list and the name map. The static constructor runs after every field and
 * changes single properties, such as making sand fall or signs non-solid. Get turns a stored id
 * byte back into its type, and GetByName turns an item name into one. Ids come purely from the
 * order of the fields, so that order is what the id bytes in Block values and saved chunk changes
 * mean.
 */
using System;
using System.Collections.Generic;

namespace Blocksters.Terrain.chunk
{
	/// <summary>
	/// Every block type, by id and by name. A type's name is also the name of the item it drops
	/// and is placed from; GetByName ignores spaces and case, so "Craft Table" and "CraftTable"
	/// find the same type.
	/// </summary>
	public static class BlockTypes
	{
		/// <summary>
		/// Kind only picks the starting properties inside Add; it is not stored on the type.
		/// </summary>
		private enum Kind { Air, Earth, Rock, Wood, Leaves, Plant, Liquid, Metal, Glass, Soft }

		/// <summary>
		/// These two must stay above the type fields: static field initializers run in textual
		/// order, so Add would find them null if they came later. A type's position in list equals
		/// its id.
		/// </summary>
		private static readonly List<BlockType> list = new List<BlockType>();
		private static readonly Dictionary<string, BlockType> byName = new Dictionary<string, BlockType>();

		/// <summary>
		/// Created first, so None gets id 0, the same value as MaterialID.Air.
		/// </summary>
		public static readonly BlockType None = Add("None", Kind.Air);
		/// <summary>
		/// What the world answers for a cell whose chunk is not loaded.
		/// </summary>
		public static readonly BlockType Unknown = Add("Unknown", Kind.Rock);
		/// <summary>
		/// Each later field takes the next id (Stone 2, Dirt 3, and so on). Inserting or reordering
		/// a field shifts every id after it, which changes what already saved id bytes decode to.
		/// </summary>
		public static readonly BlockType Stone = Add("Stone", Kind.Rock);
		public static readonly BlockType Dirt = Add("Dirt", Kind.Earth);
		public static readonly BlockType Grass = Add("Grass", Kind.Earth);
		public static readonly BlockType Sand = Add("Sand", Kind.Earth);
		public static readonly BlockType Gravel = Add("Gravel", Kind.Earth);
		public static readonly BlockType Bedrock = Add("Bedrock", Kind.Rock);
		public static readonly BlockType Water = Add("Water", Kind.Liquid);
		public static readonly BlockType Lava = Add("Lava", Kind.Liquid);
		public static readonly BlockType Swamp = Add("Swamp", Kind.Liquid);
		public static readonly BlockType Acid = Add("Acid", Kind.Liquid);
		public static readonly BlockType Snow = Add("Snow", Kind.Earth);
		public static readonly BlockType Ice = Add("Ice", Kind.Glass);
		public static readonly BlockType Glass = Add("Glass", Kind.Glass);
		public static readonly BlockType Bark = Add("Bark", Kind.Wood);
		public static readonly BlockType BirchBark = Add("Birch Bark", Kind.Wood);
		public static readonly BlockType Planks = Add("Planks", Kind.Wood);
		public static readonly BlockType OakLeaves = Add("Oak Leaves", Kind.Leaves);
		public static readonly BlockType BirchLeaves = Add("Birch Leaves", Kind.Leaves);
		public static readonly BlockType PineLeaves = Add("Pine Leaves", Kind.Leaves);
		public static readonly BlockType PoplarLeaves = Add("Poplar Leaves", Kind.Leaves);
		public static readonly BlockType JungleBushGreen = Add("Jungle Bush Green", Kind.Leaves);
		public static readonly BlockType JungleBushLeaves = Add("Jungle Bush Leaves", Kind.Leaves);
		public static readonly BlockType Cactus = Add("Cactus", Kind.Soft);
		public static readonly BlockType Mushroom = Add("Mushroom", Kind.Soft);
		public static readonly BlockType MushroomTrunk = Add("Mushroom Trunk", Kind.Wood);
		public static readonly BlockType Paraffin = Add("Paraffin", Kind.Soft);
		public static readonly BlockType Sod = Add("Sod", Kind.Earth);
		public static readonly BlockType ForgottenGrass = Add("Forgotten Grass", Kind.Earth);
		public static readonly BlockType MoonSand = Add("Moon Sand", Kind.Earth);
		public static readonly BlockType Clouds = Add("Clouds", Kind.Soft);
		public static readonly BlockType ColoringBlock = Add("Coloring Block", Kind.Soft);
		public static readonly BlockType Brick = Add("Brick", Kind.Rock);
		public static readonly BlockType Wheat = Add("Wheat", Kind.Plant);
		public static readonly BlockType TallGrass = Add("Tall Grass", Kind.Plant);
		public static readonly BlockType OakSapling = Add("Oak Sapling", Kind.Plant);
		public static readonly BlockType BirchSapling = Add("Birch Sapling", Kind.Plant);
		public static readonly BlockType PineSapling = Add("Pine Sapling", Kind.Plant);
		public static readonly BlockType SpruceSapling = Add("Spruce Sapling", Kind.Plant);
		public static readonly BlockType SequoiaSapling = Add("Sequoia Sapling", Kind.Plant);
		public static readonly BlockType PoplarSapling = Add("Poplar Sapling", Kind.Plant);
		public static readonly BlockType BaobabSapling = Add("Baobab Sapling", Kind.Plant);
		public static readonly BlockType JungleBushSapling = Add("Jungle Bush Sapling", Kind.Plant);
		public static readonly BlockType CactusSapling = Add("Cactus Sapling", Kind.Plant);
		public static readonly BlockType CraftTable = Add("Craft Table", Kind.Wood);
		public static readonly BlockType Furnace = Add("Furnace", Kind.Rock);
		public static readonly BlockType Cauldron = Add("Cauldron", Kind.Metal);
		public static readonly BlockType Anvil = Add("Anvil", Kind.Metal);
		public static readonly BlockType Safebox = Add("Safebox", Kind.Metal);
		public static readonly BlockType Sign = Add("Sign", Kind.Wood);
		public static readonly BlockType Bed = Add("Bed", Kind.Wood);
		public static readonly BlockType Ladder = Add("Ladder", Kind.Wood);
		public static readonly BlockType MetalLadder = Add("Metal Ladder", Kind.Metal);
		public static readonly BlockType DoorBlock = Add("Door Block", Kind.Wood);
		public static readonly BlockType SimpleDoorBlock = Add("Simple Door Block", Kind.Wood);
		public static readonly BlockType MetalDoor = Add("Metal Door", Kind.Metal);
		public static readonly BlockType MetalLatticeDoor = Add("Metal Lattice Door", Kind.Metal);
		public static readonly BlockType TrapDoor = Add("Trap Door", Kind.Wood);
		public static readonly BlockType MetalTrapDoor = Add("Metal Trap Door", Kind.Metal);
		public static readonly BlockType TNT = Add("TNT", Kind.Soft);
		public static readonly BlockType Teleporter = Add("Teleporter", Kind.Metal);
		public static readonly BlockType Rails = Add("Rails", Kind.Metal);
		public static readonly BlockType Generator = Add("Generator", Kind.Metal);
		public static readonly BlockType Spawner = Add("Spawner", Kind.Metal);
		public static readonly BlockType Pipe = Add("Pipe", Kind.Metal);
		public static readonly BlockType Fence = Add("Fence", Kind.Wood);
		public static readonly BlockType WallTorch = Add("Wall Torch", Kind.Wood);

		/// <summary>
		/// Runs once, after all the field initializers above, so every type already exists here and
		/// only needs changes to its Kind defaults.
		/// </summary>
		static BlockTypes()
		{
			Unknown.diggable = false;
			Unknown.HasParticles = false;
			Bedrock.diggable = false;
			// Bedrock gets a break time factor of 1000 for every tool, as well as being not
			// diggable.
			Bedrock.strength = Bedrock.axestrength = Bedrock.shovelstrength = Bedrock.hammerstrength = 1000f;
			// PriorityWorld makes physics types fall when they are written with SandFallData, and
			// blocks of these types above a falling one follow it down.
			Sand.physics = Gravel.physics = MoonSand.physics = true;
			Sand.digSound = MoonSand.digSound = BlockType.DigSound.SandBreaking;
			Grass.digSound = Sod.digSound = ForgottenGrass.digSound = BlockType.DigSound.Grass;
			// GetSurface uses textures[1] only for the bottom face of shapes other than Brick, so
			// these three show the dirt tile underneath and their own tile on the top and sides.
			Grass.textures[1] = Sod.textures[1] = ForgottenGrass.textures[1] = Dirt.id;
			Snow.digSound = BlockType.DigSound.Snow;
			Ice.digSound = BlockType.DigSound.Ice;
			Brick.digSound = BlockType.DigSound.BrickBreak;
			// With the Brick shape, GetSurface puts textures[0] on both end faces along the axis
			// read from the data, so a trunk can lie along any axis.
			Bark.shape = BirchBark.shape = MushroomTrunk.shape = BlockType.Shape.Brick;
			Lava.interactive = Acid.interactive = Cactus.interactive = Mushroom.interactive = MushroomTrunk.interactive = true;
			// GetSurface reads the data byte of these types as an RYB hue; every other type gets
			// hue 0.
			Clouds.colored = ColoringBlock.colored = Sign.colored = true;
			Clouds.digSound = BlockType.DigSound.Snow;
			// TNT is the only Soft type that can burn, so SetFire and IsOnFire accept it; the
			// Wood, Leaves and Plant kinds are already flammable from Add.
			TNT.flammable = true;
			Spawner.spawner = true;
			Spawner.digSound = BlockType.DigSound.Demonic;
			// Non-solid cells are free for falling sand and flowing liquid in
			// PriorityWorld.IsFree.
			Sign.solid = Ladder.solid = MetalLadder.solid = Rails.solid = false;
			// A teleporter is a booth the player stands in (TerrainAwareSpawner.RespawnAt puts the
			// feet in its lower cell); an elevator rides through its pipes.
			Teleporter.solid = Pipe.solid = false;
			// A fence post joins its neighbours with planks (Fence.cs); a wall torch hangs on the
			// blocks beside it (WallTorch.cs) and is no block to join or hang on.
			WallTorch.solid = WallTorch.connectToFence = WallTorch.connectToTorch = false;
			// Material 1 is the cut-out or transparent material described on Surface.
			Fence.material = WallTorch.material = 1;
			// These are drawn as flat slabs and, below, stop fences and torches from connecting to
			// them.
			Sign.shape = Ladder.shape = MetalLadder.shape = Rails.shape = TrapDoor.shape = MetalTrapDoor.shape = BlockType.Shape.FlatSlab;
			Sign.connectToFence = Ladder.connectToFence = MetalLadder.connectToFence = Rails.connectToFence = false;
			Sign.connectToTorch = Ladder.connectToTorch = MetalLadder.connectToTorch = Rails.connectToTorch = false;
			Sign.material = Ladder.material = MetalLadder.material = Rails.material = 1;
		}

		private static BlockType Add(string name, Kind kind)
		{
			// The cast keeps ids in a byte, so a 257th type would wrap to id 0 while sitting at
			// position 256 of the list.
			BlockType t = new BlockType((byte)list.Count, name);
			// Anything not set here keeps the BlockType defaults: solid, diggable, strength
			// factors of 1, the Stone dig sound and material 0. The Rock kind therefore has the
			// Stone sound without setting it.
			switch (kind)
			{
				// Only this kind sets air; like the liquids, it is non-solid, not diggable, joins
				// nothing and uses material 1.
				case Kind.Air:
					t.air = true;
					t.solid = t.diggable = t.HasParticles = false;
					t.connectToFence = t.connectToPipes = t.connectToTorch = false;
					t.digSound = BlockType.DigSound.None;
					t.material = 1;
					break;
				case Kind.Earth:
					// Earth has a shovel factor of 0.4 against 1 for the other tools, the lowest
					// shovel factor of any kind.
					Strengths(t, 1f, 1f, 0.4f, 1f);
					t.digSound = BlockType.DigSound.DirtGrainy;
					break;
				case Kind.Rock:
					Strengths(t, 1.5f, 4f, 4f, 1f);
					break;
				case Kind.Wood:
					Strengths(t, 1.5f, 0.6f, 2f, 1.5f);
					t.digSound = BlockType.DigSound.WoodHard;
					t.flammable = true;
					break;
				case Kind.Leaves:
					Strengths(t, 0.2f, 0.2f, 0.2f, 0.2f);
					t.digSound = BlockType.DigSound.WoodSoft;
					t.flammable = true;
					t.material = 1;
					break;
				case Kind.Plant:
					Strengths(t, 0.1f, 0.1f, 0.1f, 0.1f);
					t.solid = false;
					t.fastReplace = true;
					t.flammable = true;
					t.shape = BlockType.Shape.Plant;
					t.digSound = BlockType.DigSound.WoodSoft;
					t.connectToFence = t.connectToPipes = t.connectToTorch = false;
					t.material = 1;
					break;
				// Liquids skip Strengths and keep factors of 1, but they cannot be dug; they are
				// scooped instead, and a placed block replaces them.
				case Kind.Liquid:
					t.solid = t.diggable = t.HasParticles = false;
					t.liquid = t.scoopable = t.fastReplace = true;
					t.connectToFence = t.connectToPipes = t.connectToTorch = false;
					t.digSound = BlockType.DigSound.None;
					t.material = 1;
					break;
				case Kind.Metal:
					Strengths(t, 3f, 4f, 4f, 1.5f);
					t.digSound = BlockType.DigSound.MetalPling;
					break;
				case Kind.Glass:
					Strengths(t, 0.5f, 0.5f, 0.5f, 0.3f);
					t.digSound = BlockType.DigSound.GlassBreak;
					t.material = 1;
					break;
				case Kind.Soft:
					Strengths(t, 0.6f, 0.6f, 0.6f, 0.6f);
					t.digSound = BlockType.DigSound.WoodSoft;
					break;
			}
			list.Add(t);
			// A later type with the same key replaces the earlier one in this map while the list
			// keeps both, so GetByName finds only the later one.
			byName[Key(name)] = t;
			return t;
		}

		private static void Strengths(BlockType t, float pick, float axe, float shovel, float hammer)
		{
			t.strength = pick;
			t.axestrength = axe;
			t.shovelstrength = shovel;
			t.hammerstrength = hammer;
		}

		private static string Key(string name)
		{
			// "Birch Bark" becomes "birchbark". ToLowerInvariant keeps the key the same in any
			// culture.
			return name.Replace(" ", string.Empty).ToLowerInvariant();
		}

		/// <summary>
		/// All types in id order, so a type's position is its id.
		/// </summary>
		public static IEnumerable<BlockType> blocks
		{
			get { return list; }
		}

		/// <summary>
		/// Throws KeyNotFoundException for a name that is no block (callers catch it for items
		/// that are not blocks).
		/// </summary>
		public static BlockType GetByName(string name)
		{
			BlockType t;
			// Checking null first means callers always get KeyNotFoundException, never a failure
			// inside Key.
			if (name == null || !byName.TryGetValue(Key(name), out t))
				throw new KeyNotFoundException("No block type named " + name);
			return t;
		}

		/// <summary>
		/// The type with this id; an id no type has gives Unknown.
		/// </summary>
		public static BlockType Get(byte id)
		{
			// Get(0) gives None, and an id past the last type, such as 200, gives Unknown rather
			// than throwing.
			return id < list.Count ? list[id] : Unknown;
		}
	}
}
