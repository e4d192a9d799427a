using System;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;
using UnityEngine;

namespace Blocksters.Terrain
{
	/// <summary>
	/// Follows this object through the world and tells when it enters another block (another
	/// cell, or the cell's block changed) or another biome.
	/// </summary>
	public class TerrainNavigator : MonoBehaviour
	{
		public event Action<Block> EnterBlock;
		public event Action<Biome> EnterBiome;

		/// <summary>
		/// The block this object is in.
		/// </summary>
		public Block block { get; private set; }

		private Vector3i voxel;
		private Biome biome;
		private bool started;

		void Update()
		{
			TerrainLoader terrain = TerrainLoader.instance;
			if (terrain == null || terrain.world == null)
				return;

			Vector3i v = Vector3i.Floor(transform.position);
			Block b = terrain.world[v];
			if (!started || v != voxel || b != block)
			{
				voxel = v;
				block = b;
				if (EnterBlock != null)
					EnterBlock(b);
			}

			int surface;
			Biome current = terrain.world.GetEnvironment(v, out surface).biome;
			if (!started || current != biome)
			{
				biome = current;
				if (EnterBiome != null)
					EnterBiome(current);
			}
			started = true;
		}
	}
}
