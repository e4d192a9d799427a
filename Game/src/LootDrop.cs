/*
 * Serializable drop settings: each attempt rolls a random value against probability and, on
 * success, spawns the prefab near the position and sends it its count and pickup flag.
 */
using UnityEngine;
using System;

[Serializable]
public class LootDrop
{
	public GameObject prefab;
	public int count = 1;
	public float probability = 1f;

	public bool AttemptDrop( Transform trans )
	{
		return AttemptDrop( trans.position, trans.rotation );
	}

	public bool AttemptDrop( Vector3 position, Quaternion rotation )
	{
		Debug.Log("Attempt drop of " + prefab.name + " with chance: " + probability*100 + "%" );

		if( UnityEngine.Random.value < probability )
		{
			// Offsets the spawn by up to 0.3 units in a random direction.
			GameObject drop = UnityEngine.Object.Instantiate( prefab, position + UnityEngine.Random.insideUnitSphere * 0.3f, rotation ) as GameObject;
			drop.SendMessage( "SetCount", count );
			drop.SendMessage( "SetPickup", true );

			Debug.Log(prefab.name + " dropped!");

			return true;
		}
		return false;
	}
}
