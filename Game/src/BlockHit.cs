/*
 * Plain holder that pairs a block with its world position; the parameterless constructor leaves
 * both fields at their defaults.
 */
using UnityEngine;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;

public class BlockHit {
	public Block target;
	public Vector3i location;

	public BlockHit() {

	}

	public BlockHit(Block target, Vector3i location) {
		this.target = target;
		this.location = location;
	}
}
