/*
 * Grows a tree one horizontal layer per growth step by writing world positions and blocks into a
 * dictionary the caller supplies. The nested data class holds the root position and a height. Only
 * a plant built from a bare position rolls a new height; a plant rebuilt from existing data keeps
 * the stored one. Init caches the bark and leaves blocks. Grow then uses the step's offset below
 * the height to add crown shapes on nearby layers and one trunk cross-section at layer Y+step, and
 * calls Stop once the step reaches the height.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

public class SequoiaPlant : GrowingPlant
{
    [Serializable]
    new public class SequoiaData : GrowingPlant.PlantData
    {
        /// <summary>
        /// Every crown stage in Grow is keyed as an offset below this value, so changing it moves
        /// the whole crown and the end of the trunk together.
        /// </summary>
        public int height;
        public SequoiaData(Vector3i position) : base(position)
        {
        }
        public void Init()
        {
            // Unity's integer Random.Range excludes the upper bound, so heights run from 30 to 44.
            // Grow's flare thresholds at 35 and 40 split this range into three bands.
            height = UnityEngine.Random.Range(30, 45);
        }
        /// <summary>
        /// Goes through the data constructor, so the stored height is kept rather than rolled
        /// again.
        /// </summary>
        public override GrowingPlant Create()
        {
            return new SequoiaPlant(this);
        }
    }
    /// <summary>
    /// Grow reads the root position and the height from here.
    /// </summary>
    public SequoiaData data;

    /// <summary>
    /// Used when the data already exists, for example from Create; Init is not called, so the
    /// height stays as stored.
    /// </summary>
    public SequoiaPlant(SequoiaData data) : base(data)
    {
        this.data = data;
    }
    /// <summary>
    /// Used for a brand-new tree; only this path calls Init, so only here is a random height
    /// rolled.
    /// </summary>
    public SequoiaPlant(Vector3i position) : base(new SequoiaData(position))
    {
        data = ps as SequoiaData;
        data.Init();
    }

    /// <summary>
    /// Both are filled in Init and written by every Generate helper, so Init has to run before the
    /// first Grow.
    /// </summary>
    Block bark;
    Block leaves;
    protected override void Init()
    {
        growEvery = 20;
        bark = GetBarkBlock();
        leaves = GetLeavesBlock();
    }

    /// <summary>
    /// Each call handles the layer at Y+step. It first adds any crown shapes keyed to this exact
    /// step, then the trunk section. Writes to the dictionary replace earlier writes with the same
    /// key, so a trunk write overrides a crown write on a shared cell within one call.
    /// </summary>
    protected override void Grow(int step, Dictionary<Vector3i, Block> delta)
    {
        int x = data.position.X;
        // Each step works one layer higher, so step is also the height above the root of the
        // current top layer.
        int y = data.position.Y + step;
        int z = data.position.Z;

        // STEPS : [0 - ?] - 18 > PLANKS + LEAVES <
        if (step == data.height - 18)
        {
            // Example with height 30 and root Y 0: this is step 12, with arms of length 1 on layer
            // 12 and leaves on layer 13. Steps 13, 14 and 15 call the wider plank helpers at y-1,
            // y-2 and y-3, which all land on layer 12 again. One branch whorl therefore grows
            // outward one block per step, while its leaves spread on layer 13.
            Generate1x1Planks(x, y, z, delta);
            Generate1x1Leaves(x, y + 1, z, delta);
        }
        if (step == data.height - 17)
        {

            Generate2x2Planks(x, y - 1, z, delta);
            Generate2x2Leaves(x, y, z, delta);
        }
        if (step == data.height - 16)
        {

            Generate3x3Planks(x, y - 2, z, delta);
            Generate3x3OutlineLeaves(x, y - 1, z, delta);
        }
        if (step == data.height - 15)
        {

            Generate4x4Planks(x, y - 3, z, delta);
            Generate4x4OutlineLeaves(x, y - 2, z, delta);
            

            // Starts a second whorl at layer Y+height-15, with leaves one layer above; the next
            // two steps widen it.
            Generate1x1Planks(x, y, z, delta);
            Generate1x1Leaves(x, y + 1, z, delta);
        }

        // STEPS : [14 - ?] - 13 > PLANKS <
        if (step == data.height - 14)
        {
            // y-3 here is Y+height-17, so this ring extends the first whorl's leaf layer.
            Generate5x5LeavesOutline(x, y - 3, z, delta);
            Generate2x2Planks(x, y - 1 , z, delta);
            Generate2x2Leaves(x, y, z, delta);
        }
        if (step == data.height - 13)
        {
            // y-5 at this step is Y+height-18, which is the first whorl's plank layer, not its
            // leaf layer.
            Generate6x6LeavesOutline(x, y - 5, z, delta);
            // The second whorl's arms reach length 3 and go no further, since no 4x4 planks are
            // written for it.
            Generate3x3Planks(x, y - 2, z, delta);
            Generate3x3OutlineLeaves(x, y - 1, z, delta);
        } 
        if (step == data.height - 12)
        {
            // The widest ring of the second whorl, on its leaf layer Y+height-14.
            Generate4x4OutlineLeaves(x, y - 2, z, delta);
            // Starts a third whorl at Y+height-12. Only 2x2 planks follow at the next step, so its
            // arms reach length 2.
            Generate1x1Planks(x, y, z, delta);
            Generate1x1Leaves(x, y + 1, z, delta);
        }

        // STEPS : [11 - ?] - 10 > PLANKS <
        if (step == data.height - 11)
        {
            // y-4 here is Y+height-15, the second whorl's plank layer.
            Generate5x5LeavesOutline(x, y - 4, z, delta);
            Generate2x2Planks(x, y - 1, z, delta);
            Generate2x2Leaves(x, y, z, delta);
        }
        if (step == data.height - 10)
        {
            // Leaf ring of the third whorl, on Y+height-11.
            Generate3x3OutlineLeaves(x, y - 1, z, delta);
        }
        if (step == data.height - 9)
        {
            // y-3 is Y+height-12, the third whorl's plank layer. The next line begins a leaf-only
            // tuft on Y+height-8.
            Generate4x4OutlineLeaves(x, y-3, z, delta);
            Generate1x1Leaves(x, y + 1, z, delta);
        }

        // STEPS : [8 - ?] > NO PLANKS <
        if (step == data.height - 8)
        {
            // Widens the tuft begun one step earlier, on the same layer Y+height-8.
            Generate2x2Leaves(x, y, z, delta);
        }
        if (step == data.height -7)
        {
            // y-2 puts this ring on Y+height-9, one layer below that tuft.
            Generate3x3OutlineLeaves(x, y-2, z, delta);
        }
        if (step == data.height - 6)
        {
            // Leaf crosses at Y+height-6 and Y+height-5. The trunk writes at these steps fill the
            // centre cell.
            Generate1x1Leaves(x, y, z, delta);
        }
        if (step == data.height - 5)
        {
            Generate1x1Leaves(x, y, z, delta);
        }
        if (step == data.height - 4)
        {
            // y-2 is Y+height-6, so this widens the cross placed two steps earlier.
            Generate2x2Leaves(x, y-2, z, delta);
        }
        if (step == data.height - 3)
        {
            // The last crown write, at Y+height-3.
            Generate1x1Leaves(x, y, z, delta);
        }
        
        // STEPS : [18 - ?] > BARK <
        if (step < data.height)
        {

            // Lower trunk: steps below height-18, which is steps 0 to 11 for height 30.
            if (step < data.height - 18)
            {
                // A leaf cross capping the layer above. Every trunk footprint written at the next
                // step covers these same cells.
                Generate1x1Leaves(x, y+1, z, delta,true);
                // Base flare with 5, 6 or 7 layers for heights 30-34, 35-39 and 40-44. The lowest
                // 3, 4 or 5 of these layers are the widest. Example: height 37 gives wide layers
                // at steps 0-3, narrower ones at 4-5, and the plain 3x3 trunk from step 6.
                if (data.height < 35 && step < 5)
                {
                    if(step < 3)
                    {
                        Generate4x4Bark(x, y, z, delta);
                        // Together with the full cross written above, this fills a 13-cell diamond
                        // at y+1. The whole diamond lies inside the next step's bark footprint.
                        Generate2x2Leaves(x, y + 1, z, delta);
                    }else
                    {
                        Generate3x3Bark(x, y, z, delta);
                    }
                    
                }else if (data.height >= 35 && data.height < 40 && step < 6)
                {
                    if (step < 4)
                    {
                        Generate4x4Bark(x, y, z, delta);
                        Generate2x2Leaves(x, y + 1, z, delta);
                    }
                    else
                    {
                        Generate3x3Bark(x, y, z, delta);
                    }
                }
                else if (data.height >= 40 && step < 7)
                {
                    if (step < 5)
                    {
                        Generate4x4Bark(x, y, z, delta);
                        Generate2x2Leaves(x, y + 1, z, delta);
                    }
                    else
                    {
                        Generate3x3Bark(x, y, z, delta);
                    }
                }
                else
                {
                    // Plain lower trunk, reached once a band's flare steps have passed.
                    Generate2x2Bark(x, y, z, delta);
                }

                
            }
            else if(step < data.height - 11)
            {
                
                    // Middle trunk, from step height-18 to height-12: a plus-shaped bark cross
                    // with a leaf cross above.
                    Generate1x1Leaves(x, y + 1, z, delta,true);
                    Generate1x1Bark(x, y, z, delta);
                
                
            } else 
            {
                // Top section from height-11: one bark column with one leaf above it. Steps
                // height-2 and height-1 write no trunk, so the bark ends at Y+height-3 and the top
                // leaf sits at Y+height-2.
                if (step < data.height - 2)
                {
                    delta[new Vector3i(x , y+1, z )] = leaves;
                }
                if (step < data.height - 2)
                {
                    delta[new Vector3i(x, y, z)] = bark;
                }
            }
        }else
        {
            // Reached at the first step at or past height, which is step 30 for height 30.
            Stop();
        }

    }

    /// <summary>
    /// 5 cells: the centre and its four orthogonal neighbours.
    /// </summary>
    private void Generate1x1Bark(int x, int y, int z,  Dictionary<Vector3i, Block> delta )
    {
        delta[new Vector3i(x, y, z)] = bark;
        delta[new Vector3i(x, y, z - 1)] = bark;
        delta[new Vector3i(x - 1, y, z)] = bark;
        delta[new Vector3i(x + 1, y, z)] = bark;
        delta[new Vector3i(x, y, z + 1)] = bark;
    }

    /// <summary>
    /// The full 3x3 square, 9 cells.
    /// </summary>
    private void Generate2x2Bark(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x, y, z)] = bark;        // center
        delta[new Vector3i(x, y, z - 1)] = bark;
        delta[new Vector3i(x + 1, y, z - 1)] = bark;
        delta[new Vector3i(x - 1, y, z - 1)] = bark;
        delta[new Vector3i(x - 1, y, z)] = bark;
        delta[new Vector3i(x + 1, y, z)] = bark;
        delta[new Vector3i(x, y, z + 1)] = bark;
        delta[new Vector3i(x + 1, y, z + 1)] = bark;
        delta[new Vector3i(x - 1, y, z + 1)] = bark;
    }

    /// <summary>
    /// 13 cells: every cell within Manhattan distance 2 of the centre.
    /// </summary>
    private void Generate3x3Bark(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x, y, z)] = bark;        // center
        delta[new Vector3i(x, y, z - 1)] = bark;    // outline - CROSS
        delta[new Vector3i(x, y, z - 2)] = bark;
        delta[new Vector3i(x + 1, y, z - 1)] = bark;    // outline - INNER ROUND
        delta[new Vector3i(x - 1, y, z - 1)] = bark;

        delta[new Vector3i(x - 1, y, z)] = bark;    // outline - CROSS
        delta[new Vector3i(x - 2, y, z)] = bark;

        delta[new Vector3i(x + 1, y, z)] = bark;
        delta[new Vector3i(x + 2, y, z)] = bark;

        delta[new Vector3i(x, y, z + 1)] = bark;    // outline - CROSS
        delta[new Vector3i(x, y, z + 2)] = bark;
        delta[new Vector3i(x + 1, y, z + 1)] = bark;    // outline - INNER ROUND
        delta[new Vector3i(x - 1, y, z + 1)] = bark;
    }
    /// <summary>
    /// 21 cells: a 5x5 square without its four corners. It contains the whole Generate3x3Bark
    /// diamond, so switching to that helper narrows the flare.
    /// </summary>
    private void Generate4x4Bark(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x, y, z)] = bark;        // center
        delta[new Vector3i(x, y, z - 1)] = bark;    // outline - CROSS
        delta[new Vector3i(x, y, z - 2)] = bark;
        delta[new Vector3i(x + 1, y, z - 2)] = bark;
        delta[new Vector3i(x - 1, y, z - 2)] = bark;
        delta[new Vector3i(x + 1, y, z - 1)] = bark;    // outline - INNER ROUND
        delta[new Vector3i(x - 1, y, z - 1)] = bark;

        delta[new Vector3i(x - 1, y, z)] = bark;    // outline - CROSS
        delta[new Vector3i(x - 2, y, z)] = bark;
        delta[new Vector3i(x - 2, y, z + 1)] = bark;
        delta[new Vector3i(x - 2, y, z - 1)] = bark;

        delta[new Vector3i(x + 1, y, z)] = bark;
        delta[new Vector3i(x + 2, y, z)] = bark;
        delta[new Vector3i(x + 2, y, z + 1)] = bark;
        delta[new Vector3i(x + 2, y, z - 1)] = bark;

        delta[new Vector3i(x, y, z + 1)] = bark;    // outline - CROSS
        delta[new Vector3i(x, y, z + 2)] = bark;
        delta[new Vector3i(x + 1, y, z + 2)] = bark;
        delta[new Vector3i(x - 1, y, z + 2)] = bark;
        delta[new Vector3i(x + 1, y, z + 1)] = bark;    // outline - INNER ROUND
        delta[new Vector3i(x - 1, y, z + 1)] = bark;
    }


    /// <summary>
    /// Only the four diagonal neighbours; its one caller is Generate6x6LeavesOutline.
    /// </summary>
    private void Generate1x1DiagonalLeaves(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x+1, y, z+1)] = leaves;
        delta[new Vector3i(x-1, y, z-1)] = leaves;
        delta[new Vector3i(x+1, y, z-1)] = leaves;
        delta[new Vector3i(x-1, y, z+1)] = leaves;
    }

    /// <summary>
    /// Writes the centre only when full is set. The crown calls leave the centre to the trunk
    /// writes of the same step.
    /// </summary>
    private void Generate1x1Leaves(int x, int y, int z, Dictionary<Vector3i, Block> delta, bool full = false)
    {
        if (full)
        {
            delta[new Vector3i(x, y, z)] = leaves;
        }
        delta[new Vector3i(x + 1, y, z)] = leaves;
        delta[new Vector3i(x - 1, y, z)] = leaves;
        delta[new Vector3i(x, y, z - 1)] = leaves;
        delta[new Vector3i(x, y, z + 1)] = leaves;
    }

    /// <summary>
    /// 12 cells: the Manhattan-distance-2 diamond without its centre.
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
    /// 20 cells, at Manhattan distance 2 or 3 from the centre.
    /// </summary>
    private void Generate3x3OutlineLeaves(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x, y, z - 2)] = leaves;
        delta[new Vector3i(x, y, z - 3)] = leaves;
        delta[new Vector3i(x + 1, y, z - 1)] = leaves;
        delta[new Vector3i(x + 1, y, z - 2)] = leaves;
        delta[new Vector3i(x - 1, y, z - 1)] = leaves;
        delta[new Vector3i(x - 1, y, z - 2)] = leaves;

        delta[new Vector3i(x - 2, y, z )] = leaves;
        delta[new Vector3i(x - 3, y, z )] = leaves;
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
    /// 24 cells: all 12 at Manhattan distance 3, plus the distance-4 cells except the four offset
    /// by 2 on both axes.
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
        delta[new Vector3i(x - 1, y, z +2)] = leaves;
        delta[new Vector3i(x - 1, y, z + 3)] = leaves;

        delta[new Vector3i(x - 4, y, z)] = leaves;
        delta[new Vector3i(x + 4, y, z)] = leaves;
        delta[new Vector3i(x, y, z + 4)] = leaves;
        delta[new Vector3i(x, y, z - 4)] = leaves;
     }

    /// <summary>
    /// 28 cells: all 16 at Manhattan distance 4, plus the 12 distance-5 cells whose offsets are not
    /// 2 and 3.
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
        delta[new Vector3i(x - 4, y, z )] = leaves;

        delta[new Vector3i(x + 4, y, z + 1)] = leaves;
        delta[new Vector3i(x + 4, y, z - 1)] = leaves;
        delta[new Vector3i(x + 3, y, z + 1)] = leaves;
        delta[new Vector3i(x + 3, y, z - 1)] = leaves;
        delta[new Vector3i(x + 4, y, z)] = leaves;

        delta[new Vector3i(x + 1, y, z + 4)] = leaves;
        delta[new Vector3i(x - 1, y, z + 4)] = leaves;
        delta[new Vector3i(x + 1, y, z + 3)] = leaves;
        delta[new Vector3i(x - 1, y, z + 3)] = leaves;
        delta[new Vector3i(x + 0, y, z + 4)] = leaves;

        delta[new Vector3i(x - 5, y, z )] = leaves;
        delta[new Vector3i(x + 5, y, z )] = leaves;
        delta[new Vector3i(x, y, z + 5)] = leaves;
        delta[new Vector3i(x, y, z - 5)] = leaves;

        delta[new Vector3i(x + 2, y, z + 2)] = leaves;
        delta[new Vector3i(x + 2, y, z - 2)] = leaves;
        delta[new Vector3i(x - 2, y, z + 2)] = leaves;
        delta[new Vector3i(x - 2, y, z - 2)] = leaves;
    }

    /// <summary>
    /// 40 cells: the full ring at Manhattan distance 5, 12 cells at distance 6, the four cells
    /// offset by 2 on both axes, and the four diagonal neighbours of the centre.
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
    /// Writes the bark block in arms along both axes, leaving the centre to the trunk. The 2x2, 3x3
    /// and 4x4 variants below extend the arms to 2, 3 and 4 cells.
    /// </summary>
    private void Generate1x1Planks(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x+1, y, z)] = bark;
        delta[new Vector3i(x - 1, y, z)] = bark;
        delta[new Vector3i(x , y, z+1)] = bark;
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

    /// <summary>
    /// 16 cells; called only at step height-15, where it completes the first whorl.
    /// </summary>
    private void Generate4x4Planks(int x, int y, int z, Dictionary<Vector3i, Block> delta)
    {
        delta[new Vector3i(x + 1, y, z)] = bark;
        delta[new Vector3i(x + 2, y, z)] = bark;
        delta[new Vector3i(x + 3, y, z)] = bark;
        delta[new Vector3i(x + 4, y, z)] = bark;
        delta[new Vector3i(x - 1, y, z)] = bark;
        delta[new Vector3i(x - 2, y, z)] = bark;
        delta[new Vector3i(x - 3, y, z)] = bark;
        delta[new Vector3i(x - 4, y, z)] = bark;
        delta[new Vector3i(x, y, z + 1)] = bark;
        delta[new Vector3i(x, y, z + 2)] = bark;
        delta[new Vector3i(x, y, z + 3)] = bark;
        delta[new Vector3i(x, y, z + 4)] = bark;
        delta[new Vector3i(x, y, z - 1)] = bark;
        delta[new Vector3i(x, y, z - 2)] = bark;
        delta[new Vector3i(x, y, z - 3)] = bark;
        delta[new Vector3i(x, y, z - 4)] = bark;
    }

    /// <summary>
    /// If constructing the block throws, a None-type block is returned instead, so Init still
    /// completes; the leaves getter below does the same.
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
            return new Block(BlockTypes.PineLeaves);
        }
        catch (Exception)
        {
            return new Block(BlockTypes.None);
        }
    }
}
