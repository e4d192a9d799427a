using System;
using System.Collections;

using Blocksters.MathLib;

using UnityEngine;

public partial class PhoenixManager : MonoBehaviour
{
	public string eggResource;
	public TerrainLoader terrainLoader;
	public Transform player;

	public MOBManagement mobManager;

	public int minSpawnFrequency = 60; //how often does an egg attempt to spawn
	public int maxSpawnFrequency = 100;

	public int minEggDistance = 5; //min/max possible spawn distance from player
	public int maxEggDistance = 20;

	private void Start()
	{
		if (player == null)
			player = GameObject.FindGameObjectWithTag("Player").transform;

		StartCoroutine(EyeLoop());
	}

	//describes when to spawn an egg
	IEnumerator EyeLoop()
	{
		while (Application.isPlaying)
		{
			//wait before attempting to plant next egg
			yield return new WaitForSeconds(UnityEngine.Random.Range(minSpawnFrequency, maxSpawnFrequency));

			GameObject result = null;

			while (result == null)
			{
				//wait before trying again
				yield return new WaitForSeconds(5);

				result = SpawnEgg(); //null if the egg could not be placed
			}
		}
	}

	//checks if it is possible to spawn here, if possible does so
	private GameObject SpawnEgg()
	{
		Vector3 location = player.position;
		Vector3i eggLocation = new Vector3i();

		Vector3 a = new Vector3(UnityEngine.Random.Range(-1f, 1f), 0, UnityEngine.Random.Range(-1f, 1f));
		a.Normalize();

		// Normalize leaves a near-zero draw at zero length, so this rejects it rather than placing
		// the egg on the player.
		if (a.sqrMagnitude < 0.9)
			return null;

		// Integer Range excludes the max, so the distance is 5 to 19 with the defaults.
		a *= UnityEngine.Random.Range(minEggDistance, maxEggDistance);

		location += a;

		if (findAirPosition(location, out eggLocation) && this.InSpaceGreens())
		{
			GameObject eg = (GameObject)Resources.Load(eggResource);

			GameObject newEgg = (GameObject)Instantiate(eg, location, player.rotation);
			newEgg.transform.parent = transform;

			return newEgg;
		}

		return null;
	}

	public bool InSpaceGreens()
	{
		Vector3i coords = Vector3i.Floor(player.position);
		int depth;

		Blocksters.Terrain.SurfaceProperties data = terrainLoader.world.GetEnvironment(coords, out depth);

		// The biome is tested at the player's position, not at the egg's.
		if (SpaceGreensBiome(data.biome))
			return true;

		return false;
	}

	public bool SpaceGreensBiome(Blocksters.Terrain.Biome biome)
	{
		switch (biome)
		{
			case Blocksters.Terrain.Biome.spaceGreens:
				return true;

			default:
				return false;
		}
	}
}
