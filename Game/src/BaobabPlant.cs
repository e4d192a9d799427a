using Blocksters.Terrain.chunk;
using System;
using System.Collections.Generic;
using UnityEngine;
using Blocksters.MathLib;

/// <summary>
/// Grows a baobab: a thick trunk (a plus of five bark blocks) that narrows to one block near the
/// top, four short branches at the top, then a flat, noise-thinned crown on them.
/// </summary>
public class BaobabPlant : GrowingPlant
{
    public BaobabData data;

    Block bark;
    Block leaves;

    const int crownRadius = 4;

    [Serializable]
    public class BaobabData : PlantData
    {
        public int height;

        public BaobabData(Vector3i position) : base(position) { }

        public void Init()
        {
            // The integer Range excludes its upper bound, so height is 6 to 9.
            height = UnityEngine.Random.Range(6, 10);
        }

        public override GrowingPlant Create()
        {
            return new BaobabPlant(this);
        }
    }

    public BaobabPlant(BaobabData data) : base(data)
    {
        this.data = data;
    }

    public BaobabPlant(Vector3i position) : base(new BaobabData(position))
    {
        data = ps as BaobabData;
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

        if (step < data.height)
        {
            delta[new Vector3i(x, y, z)] = bark;

            // The two top trunk blocks stay one block wide.
            if (step < data.height - 2)
            {
                delta[new Vector3i(x + 1, y, z)] = bark;
                delta[new Vector3i(x - 1, y, z)] = bark;
                delta[new Vector3i(x, y, z + 1)] = bark;
                delta[new Vector3i(x, y, z - 1)] = bark;
            }
        }
        else if (step == data.height)
        {
            for (int i = 1; i <= 2; i++)
            {
                delta[new Vector3i(x + i, y, z)] = bark;
                delta[new Vector3i(x - i, y, z)] = bark;
                delta[new Vector3i(x, y, z + i)] = bark;
                delta[new Vector3i(x, y, z - i)] = bark;
            }
        }
        else if (step == data.height + 1)
        {
            int spread = crownRadius * crownRadius;

            for (int _x = -crownRadius; _x <= crownRadius; _x++)
            {
                for (int _z = -crownRadius; _z <= crownRadius; _z++)
                {
                    for (int _y = 0; _y <= 1; _y++)
                    {
                        var position = new Vector3i(x + _x, y + _y, z + _z);
                        // The top layer is one block narrower, and noise leaves gaps in both.
                        if (_x * _x + _z * _z >= spread - _y * 7
                            || MasterDatabase.instance.world[position].IsSolid
                            || perlin.Noise(position.X * 0.3f, position.Y * 0.3f, position.Z * 0.3f) < -0.3f)
                        {
                            continue;
                        }
                        delta[position] = leaves;
                    }
                }
            }

            Stop();
        }
    }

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
            return new Block(BlockTypes.OakLeaves);
        }
        catch (Exception)
        {
            return new Block(BlockTypes.None);
        }
    }
}
