/*
 * Logs once, at start, each block type's name with its index in the block list as two hex digits.
 */
using UnityEngine;

public class BlockLogger : MonoBehaviour
{
    private void Start()
    {
        int i = 0;
        string s = string.Empty;
        foreach (var block in Blocksters.Terrain.chunk.BlockTypes.blocks)
        {
            s += string.Format("{0} = 0x{1:x2}\n", block.name, i);
            i++;
        }
        Debug.Log(s);
    }
}
