/*
 * Declares an empty subclass of TerrainCharacterController that adds no members.
 */
using UnityEngine;

using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

public class AABBCharacterController : TerrainCharacterController {
}
