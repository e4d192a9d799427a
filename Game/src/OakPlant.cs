/*
 * Grows an oak tree one step at a time by writing bark, leaf and wax blocks into a dictionary of
 * positions to blocks. OakData holds the serializable state: the base position, a random trunk
 * height and a flag that makes successive branch tiers alternate between the x and z axes. On each
 * Grow call below the height, the trunk gets a plus-shaped bark slice. At four fixed steps
 * relative to the height, the tree adds a tier of branch sticks with rounded leaf canopies, ending
 * with a crown and then stopping one step later. OakPlantPlacer creates a fresh tree at a
 * placement position and starts it.
 */
using System.Collections.Generic;
using UnityEngine;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;
using System;

public partial class OakPlant : GrowingPlant
{
    [Serializable]
    public class OakData : PlantData
    {
        /// <summary>
        /// Trunk height in steps, set by Init to 17 through 24 because UnityEngine.Random.Range
        /// with int arguments excludes the upper bound. Tiers fire at height-15, height-11,
        /// height-7 and height, so the minimum of 17 keeps the first tier at step 2 or above.
        /// </summary>
        public int height;
        /// <summary>
        /// True when the next branch tier should extend along the x axis, false when it should
        /// extend along z. Each tier flips it, so tiers alternate axes. The first tier ignores it,
        /// picking any of four directions and then setting it.
        /// </summary>
        public bool lastEastWest;

        public OakData(Vector3i position) : base(position) { }

        /// <summary>
        /// Called by the position constructor of OakPlant. Data handed to the other constructor
        /// keeps the height it already carries, and an OakData that never gets Init has height 0.
        /// </summary>
        public void Init()
        {
            height = UnityEngine.Random.Range(17, 25);
        }

        /// <summary>
        /// Rebuilds a plant around this same data object, so height and lastEastWest carry over to
        /// the new plant.
        /// </summary>
        public override GrowingPlant Create()
        {
            return new OakPlant(this);
        }

    }
}


public partial class OakPlant : GrowingPlant
{
    Block bark;
    Block leaves;
    Block wax;

    /// <summary>
    /// Grow reads position, height and lastEastWest from this object and writes lastEastWest back
    /// after each tier.
    /// </summary>
    public OakData data;

    public OakPlant(OakData data) : base(data)
    {
        this.data = data;
    }

    /// <summary>
    /// Starts a new tree: builds fresh OakData at the position, then rolls its height.
    /// </summary>
    public OakPlant(Vector3i position) : base(new OakData(position))
    {
        data = ps as OakData;
        data.Init();
    }

    /// <summary>
    /// Caches the block values the generators write, so all shapes in every step reuse the same
    /// Block instances.
    /// </summary>
    protected override void Init()
    {
        growEvery = 20;

        bark = GetBarkBlock();
        leaves = GetLeavesBlock();
        wax = GetWaxBlock();
    }

    /// <summary>
    /// Each call handles one step, with y set to the base height plus step so all shapes are placed
    /// relative to that level. Example: position Y=64 and height 20 give trunk slices at y=64+step
    /// for steps below 20, and tiers at steps 5, 9 and 13 (y=69, 73, 77). The crown comes at step
    /// 20, with its canopy centred at y=86, and Stop follows at step 21. Because delta is a
    /// dictionary, a later write to the same position replaces an earlier one.
    /// </summary>
    protected override void Grow(int step, Dictionary<Vector3i, Block> delta)
    {
        var x = data.position.X;
        var y = data.position.Y + step;
        var z = data.position.Z;

        // The trunk is written first, so canopies generated in the same call skip these positions,
        // while sticks written afterwards may overwrite them.
        if (step < data.height)
        {
            Generate1x1Bark(x, y, z, delta);
        }

        // First tier, in any of four directions. It places a radius-3 canopy three blocks out on
        // one side and a radius-2 canopy one level higher, two blocks out on the opposite side.
        // Each canopy is joined to the trunk by a stick whose top ends directly below that
        // canopy's centre.
        if ((step == data.height - 15))
        {
            switch (UnityEngine.Random.Range(0, 4))
            {
                case 0: //EAST
                    GenerateCannopy(x + 3, y, z, delta, 3, 2, 1, leaves);
                    GenerateMidStickSouth(x, y, z, delta);

                    GenerateCannopy(x - 2, y + 1, z, delta, 2, 1, 1, leaves);
                    GenerateSmallStickNorth(x, y + 1, z, delta);

                    // An x-axis tier sets the flag false, so the next tier goes along z.
                    data.lastEastWest = false;
                    break;
                case 1: //WEST
                    GenerateCannopy(x - 3, y, z, delta, 3, 2, 1, leaves);
                    GenerateMidStickNorth(x, y, z, delta);

                    GenerateCannopy(x + 2, y + 1, z, delta, 2, 1, 1, leaves);
                    GenerateSmallStickSouth(x, y + 1, z, delta);

                    data.lastEastWest = false;
                    break;
                case 2: //SOUTH
                    GenerateCannopy(x, y, z + 3, delta, 3, 2, 1, leaves);
                    GenerateMidStickEast(x, y, z, delta);

                    GenerateCannopy(x, y + 1, z - 2, delta, 2, 1, 1, leaves);
                    GenerateSmallStickWest(x, y + 1, z, delta);

                    // A z-axis tier sets the flag true, so the next tier goes along x.
                    data.lastEastWest = true;
                    break;
                case 3: //NORTH
                    GenerateCannopy(x, y, z - 3, delta, 3, 2, 1, leaves);
                    GenerateMidStickWest(x, y, z, delta);

                    GenerateCannopy(x, y + 1, z + 2, delta, 2, 1, 1, leaves);
                    GenerateSmallStickEast(x, y + 1, z, delta);

                    data.lastEastWest = true;
                    break;
            }
        }

        // Second tier: the flag picks the axis perpendicular to the previous tier, then a random
        // side. The canopies grow to radius 4 and 3 and sit two levels apart, on Big and Mid
        // sticks.
        if ((step == data.height - 11))
        {
            if (data.lastEastWest)
            {
                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0: //EAST
                        GenerateCannopy(x + 4, y, z, delta, 4, 3, 1, leaves);
                        GenerateBigStickSouth(x, y, z, delta);

                        GenerateCannopy(x - 3, y + 2, z, delta, 3, 2, 1, leaves);
                        GenerateMidStickNorth(x, y + 2, z, delta);

                        data.lastEastWest = false;
                        break;
                    case 1: //WEST
                        GenerateCannopy(x - 4, y, z, delta, 4, 3, 1, leaves);
                        GenerateBigStickNorth(x, y, z, delta);

                        GenerateCannopy(x + 3, y + 2, z, delta, 3, 2, 1, leaves);
                        GenerateMidStickSouth(x, y + 2, z, delta);

                        data.lastEastWest = false;
                        break;
                }
            }
            else
            {
                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0: //SOUTH
                        GenerateCannopy(x, y, z + 4, delta, 4, 3, 1, leaves);
                        GenerateBigStickEast(x, y, z, delta);

                        GenerateCannopy(x, y + 2, z - 3, delta, 3, 2, 1, leaves);
                        GenerateMidStickWest(x, y + 2, z, delta);

                        data.lastEastWest = true;
                        break;
                    case 1: //NORTH
                        GenerateCannopy(x, y, z - 4, delta, 4, 3, 1, leaves);
                        GenerateBigStickWest(x, y, z, delta);

                        GenerateCannopy(x, y + 2, z + 3, delta, 3, 2, 1, leaves);
                        GenerateMidStickEast(x, y + 2, z, delta);

                        data.lastEastWest = true;
                        break;
                }
            }
        }

        // Third tier: radius-5 and radius-4 canopies three levels apart, on Giant and Big sticks.
        // A small wax cluster sits three levels below the larger canopy, at the same horizontal
        // offset.
        if ((step == data.height - 7))
        {
            if (data.lastEastWest)
            {
                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0: //EAST
                        GenerateCannopy(x + 5, y, z, delta, 5, 3, 1, leaves);
                        GenerateGiantStickSouth(x, y, z, delta);

                        GenerateCannopy(x - 4, y + 3, z, delta, 4, 3, 1, leaves);
                        GenerateBigStickNorth(x, y + 3, z, delta);

                        // GenerateCannopy skips positions already in delta, so the wax fills only
                        // cells not already taken by the leaves and bark above. With vertical
                        // radius 1 and shift 1, it covers y-3 and y-2 around that point.
                        GenerateCannopy(x + 5, y - 3, z, delta, 2, 1, 1, wax);

                        data.lastEastWest = false;
                        break;
                    case 1: //WEST
                        GenerateCannopy(x - 5, y, z, delta, 5, 3, 1, leaves);
                        GenerateGiantStickNorth(x, y, z, delta);

                        GenerateCannopy(x + 4, y + 3, z, delta, 4, 3, 1, leaves);
                        GenerateBigStickSouth(x, y + 3, z, delta);

                        GenerateCannopy(x - 5, y - 3, z, delta, 2, 1, 1, wax);

                        data.lastEastWest = false;
                        break;
                }
            }
            else
            {
                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0: //SOUTH
                        GenerateCannopy(x, y, z + 5, delta, 5, 3, 1, leaves);
                        GenerateGiantStickEast(x, y, z, delta);

                        GenerateCannopy(x, y + 3, z - 4, delta, 4, 3, 1, leaves);
                        GenerateBigStickWest(x, y + 3, z, delta);

                        GenerateCannopy(x, y - 3, z + 5, delta, 2, 1, 1, wax);

                        data.lastEastWest = true;
                        break;
                    case 1: //NORTH
                        GenerateCannopy(x, y, z - 5, delta, 5, 3, 1, leaves);
                        GenerateGiantStickWest(x, y, z, delta);

                        GenerateCannopy(x, y + 3, z + 4, delta, 4, 3, 1, leaves);
                        GenerateBigStickEast(x, y + 3, z, delta);

                        GenerateCannopy(x, y - 3, z - 5, delta, 2, 1, 1, wax);

                        data.lastEastWest = true;
                        break;
                }
            }
        }

        // Crown: a canopy centred two levels above this step, with radius 7 or 9. No trunk slice
        // is written at this step, because the trunk condition needs a step below height.
        if ((step == data.height))
        {
            // Cases 0 and 2 are identical in both branches and put sticks on all four sides. Cases
            // 1 and 3 use only two opposite sticks: along x when the flag is true and along z when
            // it is false.
            if (data.lastEastWest)
            {
                switch (UnityEngine.Random.Range(0, 4))
                {
                    case 0:
                        GenerateCannopy(x, y + 2, z, delta, 7, 4, 1, leaves);
                        // The four sticks are based at y, y+1 and y+2, so opposite branches leave
                        // the trunk at staggered heights.
                        GenerateBigStickSouth(x, y + 1, z, delta);
                        GenerateBigStickNorth(x, y + 2, z, delta);
                        GenerateBigStickEast(x, y, z, delta);
                        GenerateBigStickWest(x, y, z, delta);

                        break;
                    case 1:
                        GenerateCannopy(x, y + 2, z, delta, 7, 4, 1, leaves);
                        GenerateBigStickSouth(x, y + 1, z, delta);
                        GenerateBigStickNorth(x, y, z, delta);

                        break;
                    case 2:
                        GenerateCannopy(x, y + 2, z, delta, 9, 4, 1, leaves);
                        GenerateGiantStickSouth(x, y + 1, z, delta);
                        GenerateGiantStickNorth(x, y + 2, z, delta);
                        GenerateGiantStickEast(x, y, z, delta);
                        GenerateGiantStickWest(x, y, z, delta);

                        break;
                    case 3:
                        GenerateCannopy(x, y + 2, z, delta, 9, 4, 1, leaves);
                        GenerateGiantStickSouth(x, y + 1, z, delta);
                        GenerateGiantStickNorth(x, y, z, delta);

                        break;
                }
            }
            else
            {
                switch (UnityEngine.Random.Range(0, 4))
                {
                    case 0:
                        GenerateCannopy(x, y + 2, z, delta, 7, 4, 1, leaves);
                        GenerateBigStickSouth(x, y + 1, z, delta);
                        GenerateBigStickNorth(x, y + 2, z, delta);
                        GenerateBigStickEast(x, y, z, delta);
                        GenerateBigStickWest(x, y, z, delta);

                        break;
                    case 1:
                        GenerateCannopy(x, y + 2, z, delta, 7, 4, 1, leaves);
                        GenerateBigStickEast(x, y, z, delta);
                        GenerateBigStickWest(x, y + 1, z, delta);

                        break;
                    case 2:
                        GenerateCannopy(x, y + 2, z, delta, 9, 4, 1, leaves);
                        GenerateGiantStickSouth(x, y + 1, z, delta);
                        GenerateGiantStickNorth(x, y + 2, z, delta);
                        GenerateGiantStickEast(x, y, z, delta);
                        GenerateGiantStickWest(x, y, z, delta);

                        break;
                    case 3:
                        GenerateCannopy(x, y + 2, z, delta, 9, 4, 1, leaves);
                        GenerateGiantStickEast(x, y, z, delta);
                        GenerateGiantStickWest(x, y + 1, z, delta);

                        break;
                }
            }


        }
        else if (step == data.height + 1)
        {
            // Stop runs one step after the crown. Any step beyond height+1 falls through every
            // condition and writes nothing.
            Stop();
        }
    }

    /// <summary>
    /// Writes a five-block plus at level y: the centre column and its four horizontal neighbours,
    /// making the trunk three blocks across on each axis.
    /// </summary>
    void Generate1x1Bark(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x, y, z)] = bark;
        delta[new Vector3i(x, y, z - 1)] = bark;
        delta[new Vector3i(x - 1, y, z)] = bark;
        delta[new Vector3i(x + 1, y, z)] = bark;
        delta[new Vector3i(x, y, z + 1)] = bark;
    }

    /// <summary>
    /// Five bark blocks rising from y-3 to y-1 and reaching two blocks out along +x. The stick ends
    /// at (x+2, y-1, z), directly below where the caller centres the matching radius-2 canopy.
    /// </summary>
    void GenerateSmallStickSouth(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y - 3, z + 1)] = bark;
        delta[new Vector3i(x + 1, y - 2, z + 1)] = bark;
        delta[new Vector3i(x + 2, y - 2, z + 1)] = bark;
        delta[new Vector3i(x + 2, y - 1, z + 1)] = bark;
        delta[new Vector3i(x + 2, y - 1, z)] = bark;

    }

    /// <summary>
    /// The +x small stick mirrored through the trunk, with every x and z offset negated, so it
    /// reaches x-2.
    /// </summary>
    void GenerateSmallStickNorth(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x - 1, y - 3, z - 1)] = bark;
        delta[new Vector3i(x - 1, y - 2, z - 1)] = bark;
        delta[new Vector3i(x - 2, y - 2, z - 1)] = bark;
        delta[new Vector3i(x - 2, y - 1, z - 1)] = bark;
        delta[new Vector3i(x - 2, y - 1, z)] = bark;

    }

    /// <summary>
    /// The same five-block shape turned onto the +z axis, ending at (x, y-1, z+2).
    /// </summary>
    void GenerateSmallStickEast(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y - 3, z + 1)] = bark;
        delta[new Vector3i(x + 1, y - 2, z + 1)] = bark;
        delta[new Vector3i(x + 1, y - 2, z + 2)] = bark;
        delta[new Vector3i(x + 1, y - 1, z + 2)] = bark;
        delta[new Vector3i(x, y - 1, z + 2)] = bark;

    }

    /// <summary>
    /// The +z small stick mirrored, ending at (x, y-1, z-2).
    /// </summary>
    void GenerateSmallStickWest(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x - 1, y - 3, z - 1)] = bark;
        delta[new Vector3i(x - 1, y - 2, z - 1)] = bark;
        delta[new Vector3i(x - 1, y - 2, z - 2)] = bark;
        delta[new Vector3i(x - 1, y - 1, z - 2)] = bark;
        delta[new Vector3i(x, y - 1, z - 2)] = bark;

    }

    /// <summary>
    /// Six blocks, one step longer than the small stick, ending at (x+3, y-1, z) under a canopy
    /// centred three blocks out at y.
    /// </summary>
    void GenerateMidStickSouth(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y - 3, z + 1)] = bark;
        delta[new Vector3i(x + 1, y - 2, z + 1)] = bark;
        delta[new Vector3i(x + 2, y - 2, z + 1)] = bark;
        delta[new Vector3i(x + 2, y - 1, z + 1)] = bark;
        delta[new Vector3i(x + 3, y - 1, z + 1)] = bark;
        delta[new Vector3i(x + 3, y - 1, z)] = bark;

    }

    /// <summary>
    /// Mirror of the +x mid stick, ending at (x-3, y-1, z).
    /// </summary>
    void GenerateMidStickNorth(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x - 1, y - 3, z - 1)] = bark;
        delta[new Vector3i(x - 1, y - 2, z - 1)] = bark;
        delta[new Vector3i(x - 2, y - 2, z - 1)] = bark;
        delta[new Vector3i(x - 2, y - 1, z - 1)] = bark;
        delta[new Vector3i(x - 3, y - 1, z - 1)] = bark;
        delta[new Vector3i(x - 3, y - 1, z)] = bark;

    }

    /// <summary>
    /// Mid stick turned onto +z, ending at (x, y-1, z+3).
    /// </summary>
    void GenerateMidStickEast(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y - 3, z + 1)] = bark;
        delta[new Vector3i(x + 1, y - 2, z + 1)] = bark;
        delta[new Vector3i(x + 1, y - 2, z + 2)] = bark;
        delta[new Vector3i(x + 1, y - 1, z + 2)] = bark;
        delta[new Vector3i(x + 1, y - 1, z + 3)] = bark;
        delta[new Vector3i(x, y - 1, z + 3)] = bark;

    }

    /// <summary>
    /// Mid stick along -z, ending at (x, y-1, z-3).
    /// </summary>
    void GenerateMidStickWest(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x - 1, y - 3, z - 1)] = bark;
        delta[new Vector3i(x - 1, y - 2, z - 1)] = bark;
        delta[new Vector3i(x - 1, y - 2, z - 2)] = bark;
        delta[new Vector3i(x - 1, y - 1, z - 2)] = bark;
        delta[new Vector3i(x - 1, y - 1, z - 3)] = bark;
        delta[new Vector3i(x, y - 1, z - 3)] = bark;

    }

    /// <summary>
    /// Eight blocks that start lower, at y-4 two blocks out, then split sideways at x+3 into prongs
    /// at z±1 and z±2. The highest blocks are at y-1, one of them four blocks out, under canopies
    /// centred four blocks away.
    /// </summary>
    void GenerateBigStickSouth(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 2, y - 4, z)] = bark;
        delta[new Vector3i(x + 2, y - 3, z)] = bark;
        delta[new Vector3i(x + 3, y - 3, z + 1)] = bark;
        delta[new Vector3i(x + 3, y - 3, z - 1)] = bark;
        delta[new Vector3i(x + 3, y - 2, z + 2)] = bark;
        delta[new Vector3i(x + 3, y - 2, z - 2)] = bark;
        delta[new Vector3i(x + 3, y - 1, z - 2)] = bark;
        delta[new Vector3i(x + 4, y - 1, z + 2)] = bark;

    }

    /// <summary>
    /// The +x big stick with x and z offsets negated.
    /// </summary>
    void GenerateBigStickNorth(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x - 2, y - 4, z)] = bark;
        delta[new Vector3i(x - 2, y - 3, z)] = bark;
        delta[new Vector3i(x - 3, y - 3, z - 1)] = bark;
        delta[new Vector3i(x - 3, y - 3, z + 1)] = bark;
        delta[new Vector3i(x - 3, y - 2, z - 2)] = bark;
        delta[new Vector3i(x - 3, y - 2, z + 2)] = bark;
        delta[new Vector3i(x - 3, y - 1, z + 2)] = bark;
        delta[new Vector3i(x - 4, y - 1, z - 2)] = bark;

    }

    /// <summary>
    /// Big stick turned onto +z: the trunk-side blocks sit at z+2 and the prongs spread along x.
    /// </summary>
    void GenerateBigStickEast(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x, y - 4, z + 2)] = bark;
        delta[new Vector3i(x, y - 3, z + 2)] = bark;
        delta[new Vector3i(x + 1, y - 3, z + 3)] = bark;
        delta[new Vector3i(x - 1, y - 3, z + 3)] = bark;
        delta[new Vector3i(x + 2, y - 2, z + 3)] = bark;
        delta[new Vector3i(x - 2, y - 2, z + 3)] = bark;
        delta[new Vector3i(x - 2, y - 1, z + 3)] = bark;
        delta[new Vector3i(x + 2, y - 1, z + 4)] = bark;

    }

    /// <summary>
    /// The +z big stick with x and z offsets negated.
    /// </summary>
    void GenerateBigStickWest(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x, y - 4, z - 2)] = bark;
        delta[new Vector3i(x, y - 3, z - 2)] = bark;
        delta[new Vector3i(x - 1, y - 3, z - 3)] = bark;
        delta[new Vector3i(x + 1, y - 3, z - 3)] = bark;
        delta[new Vector3i(x - 2, y - 2, z - 3)] = bark;
        delta[new Vector3i(x + 2, y - 2, z - 3)] = bark;
        delta[new Vector3i(x + 2, y - 1, z - 3)] = bark;
        delta[new Vector3i(x - 2, y - 1, z - 4)] = bark;

    }

    /// <summary>
    /// Thirteen blocks climbing from y-6 up to y itself. The stick forks at x+4 and spreads to z±3
    /// by x+6, with the furthest block at x+7. It is used under radius-5 canopies and in the
    /// radius-9 crowns.
    /// </summary>
    void GenerateGiantStickSouth(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y - 6, z + 1)] = bark;
        delta[new Vector3i(x + 1, y - 5, z + 1)] = bark;
        delta[new Vector3i(x + 2, y - 4, z + 1)] = bark;
        delta[new Vector3i(x + 2, y - 3, z)] = bark;
        delta[new Vector3i(x + 3, y - 2, z)] = bark;
        delta[new Vector3i(x + 4, y - 1, z + 1)] = bark;
        delta[new Vector3i(x + 4, y - 1, z - 1)] = bark;
        delta[new Vector3i(x + 5, y - 1, z + 2)] = bark;
        delta[new Vector3i(x + 5, y - 1, z - 2)] = bark;
        delta[new Vector3i(x + 6, y, z + 3)] = bark;
        delta[new Vector3i(x + 6, y, z - 3)] = bark;
        delta[new Vector3i(x + 6, y, z - 1)] = bark;
        delta[new Vector3i(x + 7, y, z - 1)] = bark;
    }

    /// <summary>
    /// The +x giant stick with x and z offsets negated.
    /// </summary>
    void GenerateGiantStickNorth(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x - 1, y - 6, z - 1)] = bark;
        delta[new Vector3i(x - 1, y - 5, z - 1)] = bark;
        delta[new Vector3i(x - 2, y - 4, z - 1)] = bark;
        delta[new Vector3i(x - 2, y - 3, z)] = bark;
        delta[new Vector3i(x - 3, y - 2, z)] = bark;
        delta[new Vector3i(x - 4, y - 1, z - 1)] = bark;
        delta[new Vector3i(x - 4, y - 1, z + 1)] = bark;
        delta[new Vector3i(x - 5, y - 1, z - 2)] = bark;
        delta[new Vector3i(x - 5, y - 1, z + 2)] = bark;
        delta[new Vector3i(x - 6, y, z - 3)] = bark;
        delta[new Vector3i(x - 6, y, z + 3)] = bark;
        delta[new Vector3i(x - 6, y, z + 1)] = bark;
        delta[new Vector3i(x - 7, y, z + 1)] = bark;
    }

    /// <summary>
    /// Giant stick turned onto +z, reaching z+7.
    /// </summary>
    void GenerateGiantStickEast(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y - 6, z + 1)] = bark;
        delta[new Vector3i(x + 1, y - 5, z + 1)] = bark;
        delta[new Vector3i(x + 1, y - 4, z + 2)] = bark;
        delta[new Vector3i(x, y - 3, z + 2)] = bark;
        delta[new Vector3i(x, y - 2, z + 3)] = bark;
        delta[new Vector3i(x + 1, y - 1, z + 4)] = bark;
        delta[new Vector3i(x - 1, y - 1, z + 4)] = bark;
        delta[new Vector3i(x + 2, y - 1, z + 5)] = bark;
        delta[new Vector3i(x - 2, y - 1, z + 5)] = bark;
        delta[new Vector3i(x + 3, y, z + 6)] = bark;
        delta[new Vector3i(x - 3, y, z + 6)] = bark;
        delta[new Vector3i(x - 1, y, z + 6)] = bark;
        delta[new Vector3i(x - 1, y, z + 7)] = bark;
    }

    /// <summary>
    /// The +z giant stick with x and z offsets negated.
    /// </summary>
    void GenerateGiantStickWest(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x - 1, y - 6, z - 1)] = bark;
        delta[new Vector3i(x - 1, y - 5, z - 1)] = bark;
        delta[new Vector3i(x - 1, y - 4, z - 2)] = bark;
        delta[new Vector3i(x, y - 3, z - 2)] = bark;
        delta[new Vector3i(x, y - 2, z - 3)] = bark;
        delta[new Vector3i(x - 1, y - 1, z - 4)] = bark;
        delta[new Vector3i(x + 1, y - 1, z - 4)] = bark;
        delta[new Vector3i(x - 2, y - 1, z - 5)] = bark;
        delta[new Vector3i(x + 2, y - 1, z - 5)] = bark;
        delta[new Vector3i(x - 3, y, z - 6)] = bark;
        delta[new Vector3i(x + 3, y, z - 6)] = bark;
        delta[new Vector3i(x + 1, y, z - 6)] = bark;
        delta[new Vector3i(x + 1, y, z - 7)] = bark;
    }


    /// <summary>
    /// Fills a rounded blob of the given block around (cx, cy, cz), with holes cut by noise. It
    /// never replaces cells already in delta or solid world blocks.
    /// </summary>
    void GenerateCannopy(int cx, int cy, int cz, Dictionary<Vector3i, Block> delta, int horizontalRadius, int verticalRadius,
        int verticalShifting, Block block)
    {
        var radiusc = horizontalRadius * horizontalRadius;

        for (int x = -horizontalRadius; x <= horizontalRadius; x++)
        {
            // verticalShifting raises the bottom layer, so with verticalRadius 2 and shifting 1
            // the y offsets run from -1 to 2. Every call in this class passes 1.
            for (int y = (-verticalRadius + verticalShifting); y <= (verticalRadius); y++)
            {
                for (int z = -horizontalRadius; z <= horizontalRadius; z++)
                {
                    // This check tightens as y rises: with radius 3, x²+z² must stay below 9 at
                    // y=-1 but below 6 at y=2.
                    if (x * x + z * z >= (radiusc - (y + 1))) continue;

                    // The second check keeps cells strictly inside a sphere of horizontalRadius,
                    // so verticalRadius only limits height when it is smaller than
                    // horizontalRadius.
                    var distance = new Vector3(x, y, z).magnitude;
                    if (!(distance < horizontalRadius))
                        continue;

                    var p = new Vector3i(cx + x, cy + y, cz + z);
                    // Cells already written in this delta, such as the trunk, keep their block.
                    if (delta.ContainsKey(p))
                        continue;
                    // Blocks are never placed into cells that are already solid in the world.
                    if (MasterDatabase.instance.world[p].IsSolid)
                        continue;

                    // Noise sampled at the cell's world coordinates, scaled by 0.3, drops cells
                    // where it is at or below -0.3, so the gaps depend on position.
                    float noise = perlin.Noise(p.X * 0.3f, p.Y * 0.3f, p.Z * 0.3f);
                    if (noise > -0.3f)
                    {
                        if ((cx + x != x) || (cz + z != z)) //no going vertical
                            delta[p] = block;
                    }
                }
            }
        }
    }

    /// <summary>
    /// If constructing the Bark block throws, a None block is returned instead, and every bark
    /// write then stores that block.
    /// </summary>
    protected Block GetBarkBlock()
    {
        try
        {
            return new Block(BlockTypes.Bark);
        }
        catch
        {
            return new Block(BlockTypes.None);
        }
    }

    /// <summary>
    /// Same fallback to None as for bark, here for the canopy leaves.
    /// </summary>
    protected Block GetLeavesBlock()
    {
        try
        {
            return new Block(BlockTypes.OakLeaves);
        }
        catch
        {
            return new Block(BlockTypes.None);
        }
    }

    /// <summary>
    /// Same fallback to None, here for the wax clusters of the third tier.
    /// </summary>
    protected Block GetWaxBlock()
    {
        try
        {
            return new Block(BlockTypes.Paraffin);
        }
        catch
        {
            return new Block(BlockTypes.None);
        }
    }



}

/// <summary>
/// Turns a chosen placement position into a growing oak.
/// </summary>
public class OakPlantPlacer : PlantPlacer
{

    public OakPlantPlacer() : base()
    {

    }
    /// <summary>
    /// Each call creates an independent tree with its own random height and starts it. placePos is
    /// passed by ref but is not modified here.
    /// </summary>
    protected override void Grow(ref Vector3i placePos)
    {
        var oak = new OakPlant(placePos);
        oak.Start();
    }

}
