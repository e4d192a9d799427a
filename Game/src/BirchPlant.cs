/*
 * Grows a birch one layer per step, with each step running 20 seconds apart. Every step below
 * data.height adds one bark block one layer higher. At two fixed steps below the top, it adds a
 * pair of leaf canopies on opposite sides of the trunk, each joined to the trunk by a bark stick.
 * The top step adds one large canopy, and the next step calls Stop. All blocks go into the delta
 * dictionary that GrowingPlant queues and draws later. BirchData holds the random height and the
 * axis used by the first branch pair, so the second pair is placed on the other axis.
 */
using System;
using System.Collections.Generic;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;
	
public class BirchPlant : GrowingPlant
{
	private Block bark;
	private Block leaves;
	public BirchData data;

	/// <summary>
	/// Rebuilds a birch from saved BirchData, keeping the saved height. Init is not rerun on the
	/// data, so the tree's shape is not rerolled.
	/// </summary>
	public BirchPlant(BirchData data) : base(data)
	{
		this.data = data;
	}

	/// <summary>
	/// The base constructor stores the new BirchData in ps and runs the overridden Init before this
	/// body. Init must therefore not use data, which is still null at that point.
	/// </summary>
	public BirchPlant(Vector3i position) : base(new BirchData(position))
	{
		data = ps as BirchData;
		data.Init();
	}

	/// <summary>
	/// Sets 20 seconds between growth steps and builds the two block kinds once, for reuse by every
	/// step.
	/// </summary>
	protected override void Init()
	{
		growEvery = 20;
		bark = GetBarkBlock();
		leaves = GetLeavesBlock();
	}

	/// <summary>
	/// y rises one layer per step. Example: height 22 puts bark at steps 0–21, the first branch
	/// pair at step 8 and the second at step 12. The top canopy is added at step 22, centred one
	/// layer above the last bark, and Stop is called at step 23.
	/// </summary>
	protected override void Grow(int step, Dictionary<Vector3i, Block> delta)
	{
		int x = data.position.X;
		int y = data.position.Y + step;
		int z = data.position.Z;

		if (step < data.height)
		{
			Generate1x1Bark(x, y, z, delta);
		}

		// The first pair puts a large canopy 3 blocks out on one side and a smaller one 2 blocks
		// out on the other side, one layer higher. The sticks lead from the trunk up to under each
		// canopy.
		if (step == data.height - 14)
		{
			int branch = UnityEngine.Random.Range(0, 4);
			switch (branch)
			{
				case 0:
					GenerateCannopy(x + 3, y, z, delta, 2, 6, 5, leaves);
					GenerateMidStickSouth(x, y, z, delta);
					GenerateCannopy(x - 2, y + 1, z, delta, 2, 5, 4, leaves);
					GenerateSmallStickNorth(x, y + 1, z, delta);
					// Cases 0 and 1 branch along x and store false; cases 2 and 3 branch along z
					// and store true. The step at height-10 reads this flag and uses the other
					// axis.
					data.lastEastWest = false;
					break;
				case 1:
					GenerateCannopy(x - 3, y, z, delta, 2, 6, 5, leaves);
					GenerateMidStickNorth(x, y, z, delta);
					GenerateCannopy(x + 2, y + 1, z, delta, 2, 5, 4, leaves);
					GenerateSmallStickSouth(x, y + 1, z, delta);
					data.lastEastWest = false;
					break;
				case 2:
					GenerateCannopy(x, y, z + 3, delta, 2, 6, 5, leaves);
					GenerateMidStickEast(x, y, z, delta);
					GenerateCannopy(x, y + 1, z - 2, delta, 2, 5, 4, leaves);
					GenerateSmallStickWest(x, y + 1, z, delta);
					data.lastEastWest = true;
					break;
				case 3:
					GenerateCannopy(x, y, z - 3, delta, 2, 6, 5, leaves);
					GenerateMidStickWest(x, y, z, delta);
					GenerateCannopy(x, y + 1, z + 2, delta, 2, 5, 4, leaves);
					GenerateSmallStickEast(x, y + 1, z, delta);
					data.lastEastWest = true;
					break;
			}
		}

		// The second pair always takes the axis the first pair did not use. Both canopies sit 3
		// blocks out, and the far one is two layers higher.
		if(step == data.height - 10)
		{
			if (data.lastEastWest)
			{
				int branch = UnityEngine.Random.Range(0, 2);
				switch (branch)
				{
					case 0:
						GenerateCannopy(x + 3, y, z, delta, 2, 7, 6, leaves);
						GenerateMidStickSouth(x, y, z, delta);
						GenerateCannopy(x - 3, y + 2, z, delta, 2, 6, 5, leaves);
						GenerateMidStickNorth(x, y + 2, z, delta);
						data.lastEastWest = false;
						break;
					case 1:
						GenerateCannopy(x - 3, y, z, delta, 2, 7, 6, leaves);
						GenerateMidStickNorth(x, y, z, delta);
						GenerateCannopy(x + 3, y + 2, z, delta, 2, 6, 5, leaves);
						GenerateMidStickSouth(x, y + 2, z, delta);
						data.lastEastWest = false;
						break;
				}
			}
			else
			{
				int branch = UnityEngine.Random.Range(0, 2);
				switch (branch)
				{
					case 0:
						GenerateCannopy(x, y, z + 3, delta, 2, 7, 6, leaves);
						GenerateMidStickEast(x, y, z, delta);
						GenerateCannopy(x, y + 2, z - 3, delta, 2, 6, 5, leaves);
						GenerateMidStickWest(x, y + 2, z, delta);
						data.lastEastWest = true;
						break;
					case 1:
						GenerateCannopy(x, y, z - 3, delta, 2, 7, 6, leaves);
						GenerateMidStickWest(x, y, z, delta);
						GenerateCannopy(x, y + 2, z + 3, delta, 2, 6, 5, leaves);
						GenerateMidStickEast(x, y + 2, z, delta);
						data.lastEastWest = true;
						break;
				}
			}
		}

		// The top canopy uses a vertical radius of 10, so it is the largest and caps the trunk.
		if (step == data.height)
		{
			GenerateCannopy(x, y, z, delta, 2, 10, 8, leaves);
		}
		else if (step == data.height + 1)
		{
			Stop();
		}
	}

	private void Generate1x1Bark(int x, int y, int z, Dictionary<Vector3i, Block> delta)
	{
		delta[new Vector3i(x, y, z)] = bark;
	}

	/// <summary>
	/// Each stick is a chain of bark blocks that climbs from three layers below y to one layer
	/// below it, stepping away from the trunk. This one reaches 2 blocks along +x and ends in line
	/// with the trunk on z. The small sticks are called with y+1, so each ends on the canopy's own
	/// layer.
	/// </summary>
	private void GenerateSmallStickSouth(int x, int y, int z, Dictionary<Vector3i, Block> delta)
	{
		delta[new Vector3i(x + 1, y - 3, z + 1)] = bark;
		delta[new Vector3i(x + 1, y - 2, z + 1)] = bark;
		delta[new Vector3i(x + 2, y - 2, z + 1)] = bark;
		delta[new Vector3i(x + 2, y - 1, z + 1)] = bark;
		delta[new Vector3i(x + 2, y - 1, z + 0)] = bark;
	}

	private void GenerateSmallStickNorth(int x, int y, int z, Dictionary<Vector3i, Block> delta)
	{
		delta[new Vector3i(x - 1, y - 3, z - 1)] = bark;
		delta[new Vector3i(x - 1, y - 2, z - 1)] = bark;
		delta[new Vector3i(x - 2, y - 2, z - 1)] = bark;
		delta[new Vector3i(x - 2, y - 1, z - 1)] = bark;
		delta[new Vector3i(x - 2, y - 1, z + 0)] = bark;
	}

	private void GenerateSmallStickEast(int x, int y, int z, Dictionary<Vector3i, Block> delta)
	{
		delta[new Vector3i(x + 1, y - 3, z + 1)] = bark;
		delta[new Vector3i(x + 1, y - 2, z + 1)] = bark;
		delta[new Vector3i(x + 1, y - 2, z + 2)] = bark;
		delta[new Vector3i(x + 1, y - 1, z + 2)] = bark;
		delta[new Vector3i(x + 0, y - 1, z + 2)] = bark;
	}

	private void GenerateSmallStickWest(int x, int y, int z, Dictionary<Vector3i, Block> delta)
	{
		delta[new Vector3i(x - 1, y - 3, z - 1)] = bark;
		delta[new Vector3i(x - 1, y - 2, z - 1)] = bark;
		delta[new Vector3i(x - 1, y - 2, z - 2)] = bark;
		delta[new Vector3i(x - 1, y - 1, z - 2)] = bark;
		delta[new Vector3i(x + 0, y - 1, z - 2)] = bark;
	}

	/// <summary>
	/// The mid sticks are six blocks long and reach 3 blocks out, which puts their last block right
	/// under a canopy centred 3 blocks from the trunk.
	/// </summary>
	private void GenerateMidStickSouth(int x, int y, int z, Dictionary<Vector3i, Block> delta)
	{
		delta[new Vector3i(x + 1, y - 3, z + 1)] = bark;
		delta[new Vector3i(x + 1, y - 2, z + 1)] = bark;
		delta[new Vector3i(x + 2, y - 2, z + 1)] = bark;
		delta[new Vector3i(x + 2, y - 1, z + 1)] = bark;
		delta[new Vector3i(x + 3, y - 1, z + 1)] = bark;
		delta[new Vector3i(x + 3, y - 1, z + 0)] = bark;
	}

	private void GenerateMidStickNorth(int x, int y, int z, Dictionary<Vector3i, Block> delta)
	{
		delta[new Vector3i(x - 1, y - 3, z - 1)] = bark;
		delta[new Vector3i(x - 1, y - 2, z - 1)] = bark;
		delta[new Vector3i(x - 2, y - 2, z - 1)] = bark;
		delta[new Vector3i(x - 2, y - 1, z - 1)] = bark;
		delta[new Vector3i(x - 3, y - 1, z - 1)] = bark;
		delta[new Vector3i(x - 3, y - 1, z + 0)] = bark;
	}

	private void GenerateMidStickEast(int x, int y, int z, Dictionary<Vector3i, Block> delta)
	{
		delta[new Vector3i(x + 1, y - 3, z + 1)] = bark;
		delta[new Vector3i(x + 1, y - 2, z + 1)] = bark;
		delta[new Vector3i(x + 1, y - 2, z + 2)] = bark;
		delta[new Vector3i(x + 1, y - 1, z + 2)] = bark;
		delta[new Vector3i(x + 1, y - 1, z + 3)] = bark;
		delta[new Vector3i(x + 0, y - 1, z + 3)] = bark;
	}

	private void GenerateMidStickWest(int x, int y, int z, Dictionary<Vector3i, Block> delta)
	{
		delta[new Vector3i(x - 1, y - 3, z - 1)] = bark;
		delta[new Vector3i(x - 1, y - 2, z - 1)] = bark;
		delta[new Vector3i(x - 1, y - 2, z - 2)] = bark;
		delta[new Vector3i(x - 1, y - 1, z - 2)] = bark;
		delta[new Vector3i(x - 1, y - 1, z - 3)] = bark;
		delta[new Vector3i(x + 0, y - 1, z - 3)] = bark;
	}

	// horizontalRadius and verticalRadius are not true (just indicational) radiuses in blocks
	private void GenerateCannopy(int cx, int cy, int cz, Dictionary<Vector3i, Block> delta, int horizontalRadius, int verticalRadius, int verticalShifting, Block block)
	{
		// The loops scan a box of ±horizontalRadius on x and z and ±verticalRadius on y around the
		// centre, then apply filters to shape the blob.
		var horizontalRadiusSqr = horizontalRadius * horizontalRadius;

		for (var x = -horizontalRadius; x <= horizontalRadius; x++)
		{
			for (var y = -verticalRadius; y <= verticalRadius; y++)
			{
				for (var z = -horizontalRadius; z <= horizontalRadius; z++)
				{
					// The horizontal limit grows as y falls. Example with radius 2: at y=0 only
					// cells with x²+z² < 3 pass (a 3x3 square); at y=-3 cells with x²+z² < 6 pass
					// (5x5 minus corners); at y=3 no cells pass.
					if (x * x + z * z >= horizontalRadiusSqr - y - 1)
						continue;

					// This cuts off the top of the blob. With (2, 6, 5), only y ≤ 0 remains, so
					// the canopy hangs from its centre downward.
					if (y >= verticalRadius - verticalShifting)
						continue;
					
					// This trims the blob to a sphere of radius verticalRadius around the centre.
					var distance = new Vector3(x, y, z).magnitude;
					if (distance >= verticalRadius)
						continue;

					var position = new Vector3i(cx + x, cy + y, cz + z);
					// Positions already in delta are skipped, so leaves never replace bark placed
					// earlier in the same step.
					if (delta.ContainsKey(position))
						continue;

					// Leaves never replace a solid block that already exists in the world when
					// this step runs.
					if (MasterDatabase.instance.world[position].IsSolid)
						continue;
					
					// Cells where the shared 3D noise is -0.3 or lower are left empty, which gives
					// the canopy gaps.
					var noise = perlin.Noise(position.X * 0.3f, position.Y * 0.3f, position.Z * 0.3f);
					if (noise > -0.3)
					{
						bool isEdge = (cx + x == x && cz + z == z);
						if (!isEdge)
							delta[position] = block;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// If the Block constructor throws, this falls back to a BlockTypes.None block, so Init always
	/// gets a value.
	/// </summary>
	protected Block GetBarkBlock()
	{
		try
		{
			return new Block(BlockTypes.BirchBark);
		}
		catch (System.Exception)
		{
			return new Block(BlockTypes.None);
		}
	}

	protected Block GetLeavesBlock()
	{
		try
		{
			return new Block(BlockTypes.BirchLeaves);
		}
		catch (System.Exception)
		{
			return new Block(BlockTypes.None);
		}
	}

	/// <summary>
	/// This state is saved with the plant list. Keeping height and lastEastWest lets a reloaded
	/// tree finish with the same height and branch axes.
	/// </summary>
	[System.Serializable]
	public class BirchData : PlantData
	{
		public int height;
		public bool lastEastWest;

		public BirchData(Vector3i position) : base(position)
		{

		}

		public void Init()
		{
			// Random.Range with ints excludes the upper bound, so height is between 20 and 25.
			height = UnityEngine.Random.Range(20, 26);
		}

		public override GrowingPlant Create()
		{
			return new BirchPlant(this);
		}
	}
}
