/*
 * Builds a StructureIndex from inspector data: for each biome entry, every placement's TextAsset
 * is parsed into a CompressedStructure and registered with its layer and probability. The index is
 * built on the first read of index and reused after that.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.Terrain.generator;
using UnityEngine;

public class StructureLoader : MonoBehaviour {
	[System.Serializable]
	public class StructurePlacement {
		public TextAsset structure;
		[Popup(0,1,2,3)]
		public byte layer;
		public byte Probability;
	}

	[System.Serializable]
	public class StructureSpec {
		public Biome biome;
		public StructurePlacement[] Placement;
	}

	public StructureSpec[] Structures;

	#region Generator code

	/// <summary>
	/// Parses an asset only the first time it is seen. Later placements naming the same asset get
	/// the instance already in loadedStructures, so one parsed structure is shared across biomes
	/// and layers.
	/// </summary>
	private CompressedStructure Load(Dictionary<TextAsset, CompressedStructure> loadedStructures, TextAsset asset) {
		CompressedStructure existing;
		if (loadedStructures.TryGetValue(asset, out existing)) {
			return existing;
		} else {
			using(MemoryStream ms = new MemoryStream(asset.bytes))
			using(BinaryReader br = new BinaryReader(ms)) {
				CompressedStructure compressed = new CompressedStructure(br);
				loadedStructures.Add(asset, compressed);
				return compressed;
			}
		}
	}

	private StructureIndex LoadStructures() {
		StructureIndex index = new StructureIndex();

		Dictionary<TextAsset, CompressedStructure> loadedStructures = new Dictionary<TextAsset, CompressedStructure>();

		foreach(StructureSpec structuresSpec in Structures) {
			Biome biome = structuresSpec.biome;

			foreach(StructurePlacement placement in structuresSpec.Placement) {
				CompressedStructure structure = Load(loadedStructures, placement.structure);

				index.Add(biome, placement.layer, placement.Probability, structure);
			}
		}

		return index;
	}

	StructureIndex _index = null;
	/// <summary>
	/// Later changes to Structures are not picked up once the index has been built.
	/// </summary>
	public StructureIndex index { get {
		if(_index == null) {
			_index = LoadStructures();
		}
		return _index;
	}}
	#endregion
}
