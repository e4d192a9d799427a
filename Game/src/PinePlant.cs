/*
 * Grows a pine tree one layer per Grow step by writing bark and leaf blocks into the delta
 * dictionary, keyed by world position. PineData holds the root position and a random final height.
 * Its Create rebuilds a PinePlant around existing data, while the position constructor makes fresh
 * data and rolls a new height. Init sets growEvery and the two blocks that every pattern helper
 * writes. Grow raises a bark trunk capped by a leaf block, adds branch and foliage rings at fixed
 * offsets below the final height, and calls Stop once step reaches height.
 */
using Blocksters.Terrain.chunk;
using System;
using System.Collections.Generic;
using UnityEngine;
using Blocksters.MathLib;

public class PinePlant : GrowingPlant
{
    /// <summary>
    /// Grow reads the root position and final height from this object.
    /// </summary>
    public PineData data;

    /// <summary>
    /// Set in Init. Bark also fills the branch plank crosses, and leaves is the block that every
    /// leaf pattern writes.
    /// </summary>
    Block bark;
    Block leaves;

    [Serializable]
    public class PineData : PlantData
    {
        /// <summary>
        /// Trunk steps run up to height - 5, crown patterns occupy the steps just before height,
        /// and Grow stops at step height.
        /// </summary>
        public int height;

        public PineData(Vector3i position) : base(position) { }

        /// <summary>
        /// Only the new-tree constructor calls this, so data rebuilt through Create keeps its
        /// stored height.
        /// </summary>
        public void Init()
        {
            // The int overload of Range excludes the max, so heights run from 18 to 29. Only 25 to
            // 29 pass the height > 24 checks in Grow that add the lower branch tiers.
            height = UnityEngine.Random.Range(18, 30);
        }

        /// <summary>
        /// Rebuilds a growing tree from this data without rerolling its height.
        /// </summary>
        public override GrowingPlant Create()
        {
            return new PinePlant(this);
        }
    }

    public PinePlant(PineData data) : base(data)
    {
        this.data = data;
    }

    public PinePlant(Vector3i position) : base(new PineData(position))
    {
        data = ps as PineData;
        // Fresh trees roll their height here, whereas the data-based constructor keeps whatever
        // height the data already holds.
        data.Init();
    }

    /// <summary>
    /// If building either block throws, the getters below return None blocks instead.
    /// </summary>
    protected override void Init()
    {
        growEvery = 20;

        bark = GetBarkBlock();
        leaves = GetLeavesBlock();
    }

    /// <summary>
    /// Each step's writes depend only on step relative to height, and a later write to the same key
    /// replaces an earlier one. For example, with height 27 (a tall tree), trunk steps 0 to 22 put
    /// bark at Y+step with a leaf cap above it. Branch tiers start at step 12, crown layers follow
    /// up to step 23, and step 27 stops.
    /// </summary>
    protected override void Grow(int step, Dictionary<Vector3i, Block> delta)
    {
        // y is the layer the trunk reaches on this step, so offsets such as y - 2 decorate layers
        // that earlier steps already built.
        int x = data.position.X;
        int y = data.position.Y + step;
        int z = data.position.Z;

        // This lowest tier exists only for heights 25 to 29. It places a radius 1 bark cross on
        // this layer with a leaf ring just above, for example at step 12 when height is 27.
        if (step == data.height - 15 && data.height > 24)
        {
            Generate1x1Planks(x, y, z, delta);
            Generate1x1Leaves(x, y + 1, z, delta);
        }

        // Widens that tier with a radius 2 bark cross one layer down, which is the previous step's
        // branch layer, plus a leaf diamond level with the trunk.
        if (step == data.height - 14 && data.height > 24)
        {
            Generate2x2Planks(x, y - 1, z, delta);
            Generate2x2Leaves(x, y, z, delta);
        }

        if (step == data.height - 13 && data.height > 24)
        {
            // Hangs a leaf ring at Manhattan distance 2 to 3 one layer below.
            Generate3x3OutlineLeaves(x, y - 1, z, delta);
        }

        // Short trees get their first branches here. Tall trees also add a wide ring two layers
        // down and a small ring one layer down, then the same plank and leaf pair as their lowest
        // tier.
        if (step == data.height - 12)
        {
            if (data.height > 24)
            {
                Generate4x4OutlineLeaves(x, y - 2, z, delta);
                Generate1x1Leaves(x, y - 1, z, delta);
            }

            Generate1x1Planks(x, y, z, delta);
            Generate1x1Leaves(x, y + 1, z, delta);
        }

        if (step == data.height - 11)
        {
            if (data.height > 24)
            {
                // Tall trees get the widest 28-cell leaf pattern, four layers below the current
                // one.
                Generate5x5LeavesOutline(x, y - 4, z, delta);
            }

            Generate2x2Leaves(x, y, z, delta);
        }

        if (step == data.height - 10)
        {
            if (data.height > 24)
            {
                Generate2x2Leaves(x, y - 3, z, delta);
            }
            Generate3x3OutlineLeaves(x, y - 1, z, delta);
        }
        // From this step upward, every tree gets the same crown whatever its height.
        if (step == data.height - 9)
        {
            Generate4x4OutlineLeaves(x, y - 3, z, delta);
            Generate1x1Leaves(x, y + 1, z, delta);
        }

        if (step == data.height - 8)
        {
            Generate1x1Leaves(x, y - 2, z, delta);
            Generate2x2Leaves(x, y, z, delta);
        }

        if (step == data.height - 7)
        {
            Generate3x3OutlineLeaves(x, y - 2, z, delta);
        }

        if (step == data.height - 6)
        {
            Generate1x1Leaves(x, y, z, delta);
        }

        if (step == data.height - 5)
        {
            Generate1x1Leaves(x, y - 2, z, delta);
            Generate1x1Leaves(x, y, z, delta);
        }

        if (step == data.height - 4)
        {
            Generate2x2Leaves(x, y - 2, z, delta);
        }

        // Trunk growth ends at step height - 5, leaving steps height - 4 to height - 1 for crown
        // patterns only. For height 20, the top bark sits at Y+15 with its leaf cap at Y+16.
        if (step < data.height)
        {
            if (step < data.height - 4)
            {
                // The leaf cap marks the tip, and the next trunk step writes bark at this same
                // position.
                delta[new Vector3i(x, y + 1, z)] = leaves;
            }

            if (step < data.height - 4)
            {
                delta[new Vector3i(x, y, z)] = bark;
            }
        } else
        {
            // Reached at step height, after every crown pattern has run.
            Stop();
        }
    }

    /// <summary>
    /// Covers the four diagonal neighbours of (x, z) on layer y.
    /// </summary>
    void Generate1x1DiagonalLeaves(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y, z + 1)] = leaves;
        delta[new Vector3i(x - 1, y, z - 1)] = leaves;
        delta[new Vector3i(x + 1, y, z - 1)] = leaves;
        delta[new Vector3i(x - 1, y, z + 1)] = leaves;
    }

    /// <summary>
    /// Covers the four orthogonal neighbours on layer y and leaves the centre to the trunk.
    /// </summary>
    void Generate1x1Leaves(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y, z)] = leaves;
        delta[new Vector3i(x - 1, y, z)] = leaves;
        delta[new Vector3i(x, y, z - 1)] = leaves;
        delta[new Vector3i(x, y, z + 1)] = leaves;
    }

    /// <summary>
    /// Covers every cell within Manhattan distance 2 of (x, z) except the centre, 12 cells in all.
    /// </summary>
    void Generate2x2Leaves(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x, y, z - 1)] = leaves;
        delta[new Vector3i(x, y, z - 2)] = leaves;
        delta[new Vector3i(x + 1, y, z - 1)] = leaves;
        delta[new Vector3i(x - 1, y, z - 1)] = leaves;

        delta[new Vector3i(x - 1, y, z)] = leaves;
        delta[new Vector3i(x - 2, y, z)] = leaves;
        delta[new Vector3i(x + 1, y, z)] = leaves;
        delta[new Vector3i(x + 2, y, z)] = leaves;

        delta[new Vector3i(x, y, z + 1)] = leaves;
        delta[new Vector3i(x, y, z + 2)] = leaves;
        delta[new Vector3i(x + 1, y, z + 1)] = leaves;
        delta[new Vector3i(x - 1, y, z + 1)] = leaves;
    }

    /// <summary>
    /// Forms a ring of the 20 cells at Manhattan distance 2 or 3, leaving a radius 1 gap around the
    /// trunk.
    /// </summary>
    void Generate3x3OutlineLeaves(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x, y, z - 2)] = leaves;
        delta[new Vector3i(x, y, z - 3)] = leaves;
        delta[new Vector3i(x + 1, y, z - 1)] = leaves;
        delta[new Vector3i(x + 1, y, z - 2)] = leaves;
        delta[new Vector3i(x - 1, y, z - 1)] = leaves;
        delta[new Vector3i(x - 1, y, z - 2)] = leaves;

        delta[new Vector3i(x - 2, y, z)] = leaves;
        delta[new Vector3i(x - 3, y, z)] = leaves;
        delta[new Vector3i(x - 2, y, z + 1)] = leaves;
        delta[new Vector3i(x - 2, y, z - 1)] = leaves;

        delta[new Vector3i(x + 2, y, z)] = leaves;
        delta[new Vector3i(x + 3, y, z)] = leaves;
        delta[new Vector3i(x + 2, y, z + 1)] = leaves;
        delta[new Vector3i(x + 2, y, z - 1)] = leaves;

        delta[new Vector3i(x, y, z + 2)] = leaves;
        delta[new Vector3i(x, y, z + 3)] = leaves;
        delta[new Vector3i(x + 1, y, z + 1)] = leaves;
        delta[new Vector3i(x + 1, y, z + 2)] = leaves;
        delta[new Vector3i(x - 1, y, z + 1)] = leaves;
        delta[new Vector3i(x - 1, y, z + 2)] = leaves;
    }

    /// <summary>
    /// Covers all 12 cells at Manhattan distance 3 plus the distance 4 cells except the four (±2,
    /// ±2) corners, 24 cells in all.
    /// </summary>
    void Generate4x4OutlineLeaves(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x, y, z - 3)] = leaves;
        delta[new Vector3i(x + 1, y, z - 2)] = leaves;
        delta[new Vector3i(x + 1, y, z - 3)] = leaves;
        delta[new Vector3i(x - 1, y, z - 2)] = leaves;
        delta[new Vector3i(x - 1, y, z - 3)] = leaves;

        delta[new Vector3i(x - 3, y, z)] = leaves;
        delta[new Vector3i(x - 2, y, z + 1)] = leaves;
        delta[new Vector3i(x - 3, y, z + 1)] = leaves;
        delta[new Vector3i(x - 2, y, z - 1)] = leaves;
        delta[new Vector3i(x - 3, y, z - 1)] = leaves;

        delta[new Vector3i(x + 3, y, z)] = leaves;
        delta[new Vector3i(x + 2, y, z + 1)] = leaves;
        delta[new Vector3i(x + 3, y, z + 1)] = leaves;
        delta[new Vector3i(x + 2, y, z - 1)] = leaves;
        delta[new Vector3i(x + 3, y, z - 1)] = leaves;

        delta[new Vector3i(x, y, z + 3)] = leaves;
        delta[new Vector3i(x + 1, y, z + 2)] = leaves;
        delta[new Vector3i(x + 1, y, z + 3)] = leaves;
        delta[new Vector3i(x - 1, y, z + 2)] = leaves;
        delta[new Vector3i(x - 1, y, z + 3)] = leaves;

        delta[new Vector3i(x - 4, y, z)] = leaves;
        delta[new Vector3i(x + 4, y, z)] = leaves;
        delta[new Vector3i(x, y, z + 4)] = leaves;
        delta[new Vector3i(x, y, z - 4)] = leaves;
    }

    /// <summary>
    /// Places 28 cells. Along each axis it takes the two side cells at 3 and at 4 out and the axis
    /// cells at 4 and 5, plus the four (±2, ±2) diagonals.
    /// </summary>
    void Generate5x5LeavesOutline(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y, z - 4)] = leaves;
        delta[new Vector3i(x - 1, y, z - 4)] = leaves;
        delta[new Vector3i(x + 1, y, z - 3)] = leaves;
        delta[new Vector3i(x - 1, y, z - 3)] = leaves;
        delta[new Vector3i(x, y, z - 4)] = leaves;

        delta[new Vector3i(x - 4, y, z + 1)] = leaves;
        delta[new Vector3i(x - 4, y, z - 1)] = leaves;
        delta[new Vector3i(x - 3, y, z + 1)] = leaves;
        delta[new Vector3i(x - 3, y, z - 1)] = leaves;
        delta[new Vector3i(x - 4, y, z)] = leaves;

        delta[new Vector3i(x + 4, y, z + 1)] = leaves;
        delta[new Vector3i(x + 4, y, z - 1)] = leaves;
        delta[new Vector3i(x + 3, y, z + 1)] = leaves;
        delta[new Vector3i(x + 3, y, z - 1)] = leaves;
        delta[new Vector3i(x + 4, y, z)] = leaves;

        delta[new Vector3i(x + 1, y, z + 4)] = leaves;
        delta[new Vector3i(x - 1, y, z + 4)] = leaves;
        delta[new Vector3i(x + 1, y, z + 3)] = leaves;
        delta[new Vector3i(x - 1, y, z + 3)] = leaves;
        delta[new Vector3i(x, y, z + 4)] = leaves;

        delta[new Vector3i(x - 5, y, z)] = leaves;
        delta[new Vector3i(x + 5, y, z)] = leaves;
        delta[new Vector3i(x, y, z + 5)] = leaves;
        delta[new Vector3i(x, y, z - 5)] = leaves;

        delta[new Vector3i(x + 2, y, z + 2)] = leaves;
        delta[new Vector3i(x + 2, y, z - 2)] = leaves;
        delta[new Vector3i(x - 2, y, z + 2)] = leaves;
        delta[new Vector3i(x - 2, y, z - 2)] = leaves;
    }

    /// <summary>
    /// Puts bark on the four orthogonal neighbours, a one-block stub in each direction.
    /// </summary>
    void Generate1x1Planks(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y, z)] = bark;
        delta[new Vector3i(x - 1, y, z)] = bark;
        delta[new Vector3i(x, y, z + 1)] = bark;
        delta[new Vector3i(x, y, z - 1)] = bark;
    }

    /// <summary>
    /// Builds a bark cross with arms two blocks long, 8 cells in all.
    /// </summary>
    void Generate2x2Planks(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y, z)] = bark;
        delta[new Vector3i(x + 2, y, z)] = bark;
        delta[new Vector3i(x - 1, y, z)] = bark;
        delta[new Vector3i(x - 2, y, z)] = bark;
        delta[new Vector3i(x, y, z + 1)] = bark;
        delta[new Vector3i(x, y, z + 2)] = bark;
        delta[new Vector3i(x, y, z - 1)] = bark;
        delta[new Vector3i(x, y, z - 2)] = bark;
    }


    /// <summary>
    /// Builds a bark cross with arms three blocks long, 12 cells in all.
    /// </summary>
    void Generate3x3Planks(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y, z)] = bark;
        delta[new Vector3i(x + 2, y, z)] = bark;
        delta[new Vector3i(x + 3, y, z)] = bark;
        delta[new Vector3i(x - 1, y, z)] = bark;
        delta[new Vector3i(x - 2, y, z)] = bark;
        delta[new Vector3i(x - 3, y, z)] = bark;

        delta[new Vector3i(x, y, z + 1)] = bark;
        delta[new Vector3i(x, y, z + 2)] = bark;
        delta[new Vector3i(x, y, z + 3)] = bark;
        delta[new Vector3i(x, y, z - 1)] = bark;
        delta[new Vector3i(x, y, z - 2)] = bark;
        delta[new Vector3i(x, y, z - 3)] = bark;
    }

    /// <summary>
    /// Any exception while building the block yields a None block, so the patterns still have a
    /// value to write.
    /// </summary>
    protected Block GetBarkBlock()
    {
        try
        {
            return new Block(BlockTypes.Bark);
        }
        catch(Exception)
        {
            return new Block(BlockTypes.None);
        }
    }

    /// <summary>
    /// Uses the same fallback as GetBarkBlock, for the pine leaf type.
    /// </summary>
    protected Block GetLeavesBlock()
    {
        try
        {
            return new Block(BlockTypes.PineLeaves);
        }
        catch (Exception)
        {
            return new Block(BlockTypes.None);
        }
    }
}
