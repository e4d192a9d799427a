/*
 * Grows a cactus over six steps spaced 25 seconds apart, one layer per step. It builds a central
 * column six blocks tall and four arms around it. Each arm starts with a horizontal link from the
 * trunk and then rises straight up 2 blocks from the centre. Step 5 adds the top block and calls
 * Stop.
 */
using System;
using System.Collections.Generic;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

public class CactusPlant : GrowingPlant
{
    private Block cactus;
    public CactusData data;

    public CactusPlant(CactusData data) : base(data)
    {
        this.data = data;
    }

    /// <summary>
    /// CactusData has no random fields, so unlike the other plants there is nothing to initialise
    /// here.
    /// </summary>
    public CactusPlant(Vector3i position) : base(new CactusData(position))
    {
        data = ps as CactusData;
    }

    protected override void Init()
    {
        growEvery = 25;
        cactus = GetCactusBlock();
    }

    /// <summary>
    /// The arms work as follows. The -z arm links at step 1 and rises at z-2 through step 3. The +x
    /// arm links at step 1 and rises at x+2 through step 2. The -x arm links at step 2 and rises at
    /// x-2 through step 4. The +z arm links at step 2 and rises at z+2 through step 3.
    /// </summary>
    protected override void Grow(int step, Dictionary<Vector3i, Block> delta)
    {
        int x = data.position.X;
        int y = data.position.Y + step;
        int z = data.position.Z;

        // Steps above 5 add nothing, so a late extra step leaves an empty delta.
        switch (step)
        {
            case 0:
                delta[new Vector3i(x, y, z)] = cactus;
                break;
            case 1:
                delta[new Vector3i(x, y, z)] = cactus;
                delta[new Vector3i(x, y, z - 2)] = cactus;
                delta[new Vector3i(x, y, z - 1)] = cactus;
                delta[new Vector3i(x + 1, y, z)] = cactus;
                delta[new Vector3i(x + 2, y, z)] = cactus;
                break;
            case 2:
                delta[new Vector3i(x, y, z)] = cactus;
                delta[new Vector3i(x - 2, y, z)] = cactus;
                delta[new Vector3i(x - 1, y, z)] = cactus;
                delta[new Vector3i(x, y, z - 2)] = cactus;
                delta[new Vector3i(x + 2, y, z)] = cactus;
                delta[new Vector3i(x, y, z + 1)] = cactus;
                delta[new Vector3i(x, y, z + 2)] = cactus;
                break;
            case 3:
                delta[new Vector3i(x, y, z)] = cactus;
                delta[new Vector3i(x - 2, y, z)] = cactus;
                delta[new Vector3i(x, y, z - 2)] = cactus;
                delta[new Vector3i(x, y, z + 2)] = cactus;
                break;
            case 4:
                delta[new Vector3i(x, y, z)] = cactus;
                delta[new Vector3i(x - 2, y, z)] = cactus;
                break;
            case 5:
                delta[new Vector3i(x, y, z)] = cactus;
                Stop();
                break;
        }
    }

    /// <summary>
    /// If the Block constructor throws, this falls back to a BlockTypes.None block.
    /// </summary>
    protected Block GetCactusBlock()
    {
        try
        {
            return new Block(BlockTypes.Cactus);
        }
        catch (System.Exception)
        {
            return new Block(BlockTypes.None);
        }
    }

    /// <summary>
    /// Only the base position, start time and step are saved. A reloaded cactus resumes at the
    /// saved step.
    /// </summary>
    [System.Serializable]
    public class CactusData : PlantData
    {
        public CactusData(Vector3i position) : base(position)
        {
        }

        public override GrowingPlant Create()
        {
            return new CactusPlant(this);
        }
    }
}
