/*
 * Grows a poplar. Each step adds one bark block to the trunk, small leaf clusters appear at
 * alternating spots near the top, and one step after the trunk ends a noisy leaf column fills in
 * around the tip and growth stops. PoplarData carries the position and a random height, and Create
 * rebuilds a PoplarPlant from it without rerolling. Init sets growEvery and the two blocks Grow
 * writes.
 */
using Blocksters.Terrain.chunk;
using System;
using System.Collections.Generic;
using UnityEngine;
using Blocksters.MathLib;

public class PoplarPlant : GrowingPlant
{
    public PoplarData data;

    Block bark;
    Block leaves;

    /// <summary>
    /// These are the crown's half-extents in x/z and in y, and heightLeafRadius squared is the
    /// distance cutoff.
    /// </summary>
    const int widthLeafRadius = 2;
    const int heightLeafRadius = 9;

    [Serializable]
    public class PoplarData : PlantData
    {
        public int height;

        public PoplarData(Vector3i position) : base(position) { }

        public void Init()
        {
            // Range excludes 14, so heights run from 10 to 13.
            height = UnityEngine.Random.Range(10, 14);
        }

        public override GrowingPlant Create()
        {
            return new PoplarPlant(this);
        }
    }

    public PoplarPlant(PoplarData data) : base(data)
    {
        this.data = data;
    }

    public PoplarPlant(Vector3i position) : base(new PoplarData(position))
    {
        data = ps as PoplarData;
        data.Init();
    }

    protected override void Init()
    {
        growEvery = 20;

        bark = GetBarkBlock();
        leaves = GetLeavesBlock();
    }

    protected override void Grow(int step, Dictionary<Vector3i, Block> delta)
    {
        int x = data.position.X;
        int y = data.position.Y + step;
        int z = data.position.Z;

        // Places bark for steps 0 through height inclusive, so the trunk is height + 1 blocks
        // tall.
        if (step <= data.height)
        {
            delta[new Vector3i(x, y, z)] = bark;
        }

        // Clusters switch corners every two steps, for example at steps 5, 7, 9 and 11 when height
        // is 12.
        if (step == data.height - 7)
        {
            delta[new Vector3i(x - 1, y, z - 1)] = leaves;
            delta[new Vector3i(x - 1, y, z)] = leaves;
        }
        else if (step == data.height - 5)
        {
            delta[new Vector3i(x, y, z + 1)] = leaves;
            delta[new Vector3i(x + 1, y, z)] = leaves;
            delta[new Vector3i(x + 1, y, z + 1)] = leaves;
        }
        else if (step == data.height - 3)
        {
            delta[new Vector3i(x, y, z - 1)] = leaves;
            delta[new Vector3i(x - 1, y, z)] = leaves;
            delta[new Vector3i(x - 1, y, z - 1)] = leaves;
        }
        else if (step == data.height - 1)
        {
            delta[new Vector3i(x - 1, y, z + 1)] = leaves;
            delta[new Vector3i(x, y, z + 1)] = leaves;
        }
        else if (step == data.height + 1)
        {
            // spread is 81. With x and z limited to ±2, the distance test only drops the |_y| = 9
            // layers, so the crown is a 5 by 5 column 17 layers tall. It is centred on this step's
            // layer, for example Y+5 to Y+21 for height 12, and includes the trunk column.
            int spread = heightLeafRadius * heightLeafRadius;

            for (int _x = -widthLeafRadius; _x <= widthLeafRadius; _x++)
            {
                int xAxis = _x + x;

                for (int _y = -heightLeafRadius; _y <= heightLeafRadius; _y++)
                {
                    int yAxis = _y + y;

                    for (int _z = -widthLeafRadius; _z <= widthLeafRadius; _z++)
                    {
                        // Noise is sampled on world coordinates scaled 0.3 across and 0.1 up, so
                        // the leaf pattern is tied to position and varies more slowly with height.
                        int zAxis = _z + z;
                        //Generate circular portion with 50% empty values
                        if (_x * _x + _y * _y + _z * _z < spread 
                            && perlin.Noise(xAxis * 0.3f, yAxis * 0.1f, zAxis * 0.3f) > 0)
                        {
                            //leaves
                            delta[new Vector3i(xAxis, yAxis, zAxis)] = leaves;
                        }
                        
                    }
                }
            }

            // The crown step ends the growth.
            Stop();
        }
    }

    /// <summary>
    /// Any exception while building the block yields a None block.
    /// </summary>
    protected Block GetBarkBlock()
    {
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
            return new Block(BlockTypes.PoplarLeaves);
        }
        catch (Exception)
        {
            return new Block(BlockTypes.None);
        }
    }
}
