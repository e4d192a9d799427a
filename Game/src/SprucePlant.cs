/*
 * Grows a spruce one layer per growth step by writing blocks into the dictionary passed to Grow.
 * Step s works on the layer at position.Y + s. Each step below the top adds trunk bark and a leaf
 * cap. At fixed offsets from the total height, a step also adds bark branch arms and leaf rings.
 * Entries are keyed by position, so a later write to the same cell in that dictionary replaces an
 * earlier one. SpruceData holds the position and height and can rebuild the plant through Create.
 * Init must set bark and leaves before any Grow call.
 */
using System;
using System.Collections.Generic;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

public class SprucePlant : GrowingPlant
{
    [Serializable]
    public class SpruceData : PlantData
    {
        /// <summary>
        /// Number of growth steps before Stop. It also sets the step at which each branch tier
        /// starts. It is 13 to 21 once Init has run, and 0 if Init was never called.
        /// </summary>
        public int height;

        public SpruceData(Vector3i position)
            : base(position) {}

        public void Init()
        {
            // The integer Random.Range excludes its upper bound, so heights are 13..21. Heights
            // 19–21 get all three branch tiers, 16–18 get the upper two, and 13–15 get only the
            // top one.
            height = UnityEngine.Random.Range(13, 22);
        }

        public override GrowingPlant Create()
        {
            return new SprucePlant(this);
        }
    }

    public SpruceData data;

    /// <summary>
    /// Restoring constructor: it keeps the given data as is and skips data.Init, so a saved height
    /// survives.
    /// </summary>
    public SprucePlant(SpruceData data)
        : base(data)
    {
        this.data = data;
    }

    public SprucePlant(Vector3i position)
        : base(new SpruceData(position))
    {
        // For a fresh plant the data is created inline for the base call, so it is cast back from
        // ps and then given a random height. Without Init the height would stay 0.
        data = ps as SpruceData;
        data.Init();
    }

    protected override void Init()
    {
        growEvery = 20;

        // Grow and every Generate helper write these two blocks, so they must be assigned before
        // growth begins.
        bark = GetBarkBlock();
        leaves = GetLeavesBlock();
    }

    Block bark;

    Block leaves;

    /// <summary>
    /// Each branch tier starts at a fixed distance below the top: height - 18 (only if height &gt;
    /// 18), height - 15 (only if &gt; 15) and height - 12 (always). A tier lays a bark cross with a
    /// leaf ring one layer above it. Over the following steps it widens both layers by subtracting
    /// the step offset from y. For example, with height 20 the tiers start at steps 2, 5 and 8,
    /// bark is placed on every step below 18, and step 20 calls Stop.
    /// </summary>
    protected override void Grow(int step, Dictionary<Vector3i, Block> delta)
    {
        int x = data.position.X, y = data.position.Y + step, z = data.position.Z;

        // Lowest tier. The next two branches pass y - 1 and y - 2, so the 2- and 3-long arms land
        // on this same layer and their leaf rings stay one layer above it.
        if (step == data.height - 18 && data.height > 18)
        {
            Generate1x1Planks(x, y, z, delta);
            Generate1x1Leaves(x, y + 1, z, delta);
        }

        if (step == data.height - 17 && data.height > 18)
        {
            Generate2x2Planks(x, y - 1, z, delta);
            Generate2x2Leaves(x, y, z, delta);
        }

        if (step == data.height - 16 && data.height > 18)
        {
            Generate3x3Planks(x, y - 2, z, delta);
            Generate3x3OutlineLeaves(x, y - 1, z, delta);
        }

        // The middle tier starts here. For heights above 18, the same step also widens the lowest
        // tier's leaf layer (height - 17), reached through y - 2.
        if (step == data.height - 15)
        {
            if (data.height > 18)
            {
                Generate4x4OutlineLeaves(x, y - 2, z, delta);
            }

            if (data.height > 15)
            {
                Generate1x1Planks(x, y, z, delta);
                Generate1x1Leaves(x, y + 1, z, delta);
            }
        }

        if (step == data.height - 14)
        {
            if (data.height > 18)
            {
                // y - 3 lands on layer height - 17 again, the lowest tier's leaf layer.
                Generate5x5LeavesOutline(x, y - 3, z, delta);
            }

            if (data.height > 15)
            {
                Generate2x2Planks(x, y - 1, z, delta);
                Generate2x2Leaves(x, y, z, delta);
            }
        }

        if (step == data.height - 13)
        {
            if (data.height > 18)
            {
                // y - 5 goes back down to layer height - 18, the lowest tier's bark layer, around
                // its 3-long arms.
                Generate6x6LeavesOutline(x, y - 5, z, delta);
            }

            // The middle tier's leaf layer (height - 14). This tier never gets 3-long bark arms.
            if (data.height > 15)
            {
                Generate3x3OutlineLeaves(x, y - 1, z, delta);
            }
        }

        if (step == data.height - 12)
        {
            if (data.height > 15)
            {
                Generate4x4OutlineLeaves(x, y - 2, z, delta);
            }

            // The top tier starts at every height. For heights 13–15 the two tiers below are
            // skipped entirely.
            Generate1x1Planks(x, y, z, delta);
            Generate1x1Leaves(x, y + 1, z, delta);
        }

        if (step == data.height - 11)
        {
            if (data.height > 15)
            {
                // y - 4 reaches layer height - 15, the middle tier's bark layer.
                Generate5x5LeavesOutline(x, y - 4, z, delta);
            }

            // Leaf layer height - 11 of the top tier.
            Generate2x2Leaves(x, y, z, delta);
        }

        if (step == data.height - 10)
        {
            Generate3x3OutlineLeaves(x, y - 1, z, delta);
        }

        if (step == data.height - 9)
        {
            // Finishes the top tier with a ring on its bark layer (height - 12). The 1x1 ring then
            // starts the crown at layer height - 8.
            Generate4x4OutlineLeaves(x, y - 3, z, delta);

            Generate1x1Leaves(x, y + 1, z, delta);
        }

        if (step == data.height - 8)
        {
            Generate2x2Leaves(x, y, z, delta);
        }

        if (step == data.height - 7)
        {
            // y - 2 puts this ring on layer height - 9, between the top tier and the crown.
            Generate3x3OutlineLeaves(x, y - 2, z, delta);
        }

        if (step == data.height - 6)
        {
            Generate1x1Leaves(x, y, z, delta);
        }

        if (step == data.height - 5)
        {
            Generate1x1Leaves(x, y, z, delta);
        }

        if (step == data.height - 4)
        {
            // y - 2 widens the small ring placed two steps earlier on layer height - 6.
            Generate2x2Leaves(x, y - 2, z, delta);
        }

        if (step == data.height - 3)
        {
            // Last ring, on the highest bark layer (height - 3). No branch matches steps height -
            // 2 and height - 1.
            Generate1x1Leaves(x, y, z, delta);
        }
        

        // The trunk grows only while step < height - 2, so the highest bark is at step height - 3
        // with its cap at layer height - 2. Steps height - 2 and height - 1 add nothing, and a
        // step >= height calls Stop.
        if (step < data.height)
        {
            if (step < data.height - 2)
            {
                // Cap above the new bark. The next step writes bark to this same cell.
                delta[new Vector3i(x, y + 1, z)] = leaves;
            }

            if (step < data.height - 2)
            {
                delta[new Vector3i(x, y, z)] = bark;
            }
        }
        else
        {
            Stop();
        }
    }

    /// <summary>
    /// Used only by the 6x6 ring, for the four cells diagonal to the trunk.
    /// </summary>
    private void Generate1x1DiagonalLeaves(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y, z + 1)] = leaves;
        delta[new Vector3i(x - 1, y, z - 1)] = leaves;
        delta[new Vector3i(x + 1, y, z - 1)] = leaves;
        delta[new Vector3i(x - 1, y, z + 1)] = leaves;
    }

    /// <summary>
    /// Plus shape of the four axis neighbours. No ring helper touches the trunk cell itself.
    /// </summary>
    private void Generate1x1Leaves(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y, z)] = leaves;
        delta[new Vector3i(x - 1, y, z)] = leaves;
        delta[new Vector3i(x, y, z - 1)] = leaves;
        delta[new Vector3i(x, y, z + 1)] = leaves;
    }

    /// <summary>
    /// All 12 cells within Manhattan distance 2 of the trunk, excluding the trunk.
    /// </summary>
    private void Generate2x2Leaves(int x, int y, int z, Dictionary<Vector3i, Block> delta)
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
    /// All 20 cells at Manhattan distance 2 or 3 from the trunk.
    /// </summary>
    private void Generate3x3OutlineLeaves(int x, int y, int z, Dictionary<Vector3i, Block> delta)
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
    /// 24 cells: everything at Manhattan distance 3, plus the cells at distance 4 except the four
    /// (±2, ±2) diagonals.
    /// </summary>
    private void Generate4x4OutlineLeaves(int x, int y, int z, Dictionary<Vector3i, Block> delta)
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
    /// 28 cells: on each axis direction, a cluster 3 to 4 out with a tip at 5, plus the four (±2,
    /// ±2) diagonals.
    /// </summary>
    private void Generate5x5LeavesOutline(int x, int y, int z, Dictionary<Vector3i, Block> delta)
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
    /// 40 cells reaching 6 out along the axes. None of them coincide with the 3-long bark arms that
    /// share this layer.
    /// </summary>
    private void Generate6x6LeavesOutline(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        Generate1x1DiagonalLeaves(x, y, z, delta);
        delta[new Vector3i(x, y, z - 5)] = leaves;
        delta[new Vector3i(x + 1, y, z - 5)] = leaves;
        delta[new Vector3i(x - 1, y, z - 5)] = leaves;
        delta[new Vector3i(x + 1, y, z - 4)] = leaves;
        delta[new Vector3i(x - 1, y, z - 4)] = leaves;
        delta[new Vector3i(x - 5, y, z)] = leaves;
        delta[new Vector3i(x - 5, y, z + 1)] = leaves;
        delta[new Vector3i(x - 5, y, z - 1)] = leaves;
        delta[new Vector3i(x - 4, y, z + 1)] = leaves;
        delta[new Vector3i(x - 4, y, z - 1)] = leaves;

        delta[new Vector3i(x + 5, y, z)] = leaves;
        delta[new Vector3i(x + 5, y, z + 1)] = leaves;
        delta[new Vector3i(x + 5, y, z - 1)] = leaves;
        delta[new Vector3i(x + 4, y, z + 1)] = leaves;
        delta[new Vector3i(x + 4, y, z - 1)] = leaves;

        delta[new Vector3i(x, y, z + 5)] = leaves;
        delta[new Vector3i(x + 1, y, z + 5)] = leaves;
        delta[new Vector3i(x - 1, y, z + 5)] = leaves;
        delta[new Vector3i(x + 1, y, z + 4)] = leaves;
        delta[new Vector3i(x - 1, y, z + 4)] = leaves;

        delta[new Vector3i(x - 6, y, z)] = leaves;
        delta[new Vector3i(x + 6, y, z)] = leaves;
        delta[new Vector3i(x, y, z + 6)] = leaves;
        delta[new Vector3i(x, y, z - 6)] = leaves;
        delta[new Vector3i(x + 2, y, z + 2)] = leaves;
        delta[new Vector3i(x + 2, y, z - 2)] = leaves;
        delta[new Vector3i(x - 2, y, z + 2)] = leaves;
        delta[new Vector3i(x - 2, y, z - 2)] = leaves;

        delta[new Vector3i(x + 2, y, z + 3)] = leaves;
        delta[new Vector3i(x + 2, y, z - 3)] = leaves;
        delta[new Vector3i(x - 2, y, z + 3)] = leaves;
        delta[new Vector3i(x - 2, y, z - 3)] = leaves;
        delta[new Vector3i(x + 3, y, z + 2)] = leaves;
        delta[new Vector3i(x + 3, y, z - 2)] = leaves;
        delta[new Vector3i(x - 3, y, z + 2)] = leaves;
        delta[new Vector3i(x - 3, y, z - 2)] = leaves;
    }

    /// <summary>
    /// Bark cross with arms of length 1 along ±x and ±z. The 2x2 and 3x3 versions lengthen the arms
    /// to 2 and 3 and rewrite the inner cells.
    /// </summary>
    private void Generate1x1Planks(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y, z)] = bark;
        delta[new Vector3i(x - 1, y, z)] = bark;
        delta[new Vector3i(x, y, z + 1)] = bark;
        delta[new Vector3i(x, y, z - 1)] = bark;
    }

    private void Generate2x2Planks(int x, int y, int z, Dictionary<Vector3i, Block> delta)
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

    private void Generate3x3Planks(int x, int y, int z, Dictionary<Vector3i, Block> delta)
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

    protected Block GetBarkBlock()
    {
        // If building the block throws, this falls back to a BlockTypes.None block so Init still
        // completes.
        try
        {
            return new Block(BlockTypes.Bark);
        }
        catch (Exception)
        {
            return new Block(BlockTypes.None);
        }
    }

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
