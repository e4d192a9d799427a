/*
 * Builds a static table from block type to inventory effects out of each component's inspector
 * list, then applies the matching effects when a user meets a block, unless the user is immune to
 * that block's type.
 */
using System;
using System.Collections.Generic;
using Blocksters.Terrain.chunk;
using UnityEngine;

public class Allergy : MonoBehaviour
{
	public enum Type
	{
		Acid = 0,
		Cactus,
		Lava,
		Mushroom
	}

	[Serializable]
	public class Effect
	{
		public Type type;
		public InvEffect[] effects;
	}

	public Effect[] allergies;

	/// <summary>
	/// Shared by every instance; a later Start writes over entries for the same block.
	/// </summary>
	static Dictionary<byte, InvEffect[]> allergyTable;

	void Start()
	{
		if (allergies.Length > 0)
		{
			allergyTable = allergyTable ?? new Dictionary<byte,InvEffect[]>();

			foreach (var a in allergies)
			{
				// The enum name is looked up as a block type name.
				allergyTable[BlockTypes.GetByName(a.type.ToString()).id] = a.effects;
			}
		}
		// Released after copying, since only the static table is read later.
		allergies = null;

	}

	public static void ApplyEffects(Blocksters.Terrain.chunk.Block block, Type[] immuneType, 
	                                GameObject user, GameObject target)
	{
		// Until some Start has filled the table, nothing is applied.
		if(allergyTable != null)
		{
			byte blockID = block.type.id;
			// A burning block counts as lava, and a mushroom trunk as mushroom, for both the
			// immunity check and the lookup.
			if(block.type.IsOnFire(block.data))
				blockID = Blocksters.Terrain.chunk.BlockTypes.Lava.id;

			if(block.type == global::Blocksters.Terrain.chunk.BlockTypes.MushroomTrunk)
				blockID = Blocksters.Terrain.chunk.BlockTypes.Mushroom.id;

			if(immuneType.Length > 0)
				foreach (var t in immuneType)
				{
					// Immunity is compared after that remapping, so Lava immunity also covers
					// burning blocks.
					if(blockID == BlockTypes.GetByName(t.ToString()).id)
						return;					
				}

			InvEffect[] effects;
			if(allergyTable.TryGetValue(blockID, out effects))			
				foreach (var e in effects) 
					e.Apply(user, target, null);
		}
	}	
}
