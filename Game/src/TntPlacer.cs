/*
 * A BlockPlacer that adds no behaviour of its own.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;

public class TntPlacer : BlockPlacer {
}
