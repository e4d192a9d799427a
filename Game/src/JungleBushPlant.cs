/*
 * Grows a jungle bush with one step every 15 seconds. Step 0 places a single leaves block at the
 * base. Each later step, up to and including data.height, scatters data.count random blocks, a mix
 * of leaves and green, across a disc on the layer that many blocks above the base. The step equal
 * to height also calls Stop. The random sizes are stored in JungleBushData, but the scatter is
 * rolled again on each Grow call.
 */
using System;
using System.Collections.Generic;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

public class JungleBushPlant : GrowingPlant
{
    private Block leaves;
    private Block green;
    public JungleBushData data;

    public JungleBushPlant(JungleBushData data) : base(data)
    {
        this.data = data;
    }

    /// <summary>
    /// The base stores new JungleBushData in ps, and this body rolls its height, radius and count.
    /// </summary>
    public JungleBushPlant(Vector3i position) : base(new JungleBushData(position))
    {
        data = ps as JungleBushData;
        data.Init();
    }

    protected override void Init()
    {
        growEvery = 15;
        leaves = GetLeavesBlock();
        green = GetGreenBlock();
    }

    /// <summary>
    /// Example: height 2 gives leaves at step 0 and scatters at steps 1 and 2, and Stop is called
    /// at step 2.
    /// </summary>
    protected override void Grow(int step, Dictionary<Vector3i, Block> delta)
    {
        int x = data.position.X;
        int y = data.position.Y + step;
        int z = data.position.Z;

        if (step == 0)
        {
            delta[new Vector3i(x, y, z)] = leaves;
        }
        else if (step < data.height)
        {
            GenerateBush(x, y, z, delta);
        }
        else 
        {
            GenerateBush(x, y, z, delta);
            Stop();
        }
    }

    /// <summary>
    /// Floored offsets run from -radius to radius-1, so the disc sits half a block off-centre.
    /// Repeated positions overwrite each other, so fewer than count blocks may be set.
    /// </summary>
    private void GenerateBush(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        for (int i = 0; i < data.count; i++)
        {
            var offset = UnityEngine.Random.insideUnitCircle * data.radius;
            var intX = Mathf.FloorToInt(offset.x);
            var intZ = Mathf.FloorToInt(offset.y);
            // There is an equal chance of leaves or green for each block.
            var block = UnityEngine.Random.Range(0, 2) == 0 ? leaves : green;
            delta[new Vector3i(x + intX, y, z + intZ)] = block;
        }
    }

    /// <summary>
    /// If the Block constructor throws, this falls back to a BlockTypes.None block.
    /// </summary>
    protected Block GetLeavesBlock()
    {
        try
        {
            return new Block(BlockTypes.JungleBushLeaves);
        }
        catch (Exception)
        {
            return new Block(BlockTypes.None);
        }
    }

    protected Block GetGreenBlock()
    {
        try
        {
            return new Block(BlockTypes.JungleBushGreen);
        }
        catch (Exception)
        {
            return new Block(BlockTypes.None);
        }
    }

    [System.Serializable]
    public class JungleBushData : PlantData
    {
        public int height;
        public int radius;
        public int count;

        public JungleBushData(Vector3i position) : base(position)
        {

        }

        /// <summary>
        /// height is 1 to 3 and radius is 2 or 3. A radius of 2 gets 10 scatter draws per layer,
        /// and a radius of 3 gets 25.
        /// </summary>
        public void Init()
        {
            height = UnityEngine.Random.Range(1, 4);
            radius = UnityEngine.Random.Range(2, 4);
            count = radius == 2 ? 10 : 25;
        }

        public override GrowingPlant Create()
        {
            return new JungleBushPlant(this);
        }
    }
}
