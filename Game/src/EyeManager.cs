/*
 * At night, at random intervals, places a randomly chosen eyes prefab 60 to 100 units from the
 * player, waits a few seconds, then swaps it for a forced mob spawn at that spot. Start runs the
 * single EyeLoop coroutine, which uses SpawnEyes for placement.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;

public class EyeManager : MonoBehaviour 
{
	public string[] eyes;
	
	public Transform player;
	
	public MOBManagement mobManager;
	public DayTimeManager timeManager;
	
	public int minSpawnFrequency = 300;
	public int maxSpawnFrequency = 600;
	
	public int minEyeDuration = 2;
	public int maxEyeDuration = 5;
	
	public int minEyeDistance = 60;
	public int maxEyeDistance = 100;
	
	public float eveningStart = 0.85f;
	public float morningEnd = 0.15f;
	
	void Start()
	{
		if(player == null)
		{
			player = GameObject.FindGameObjectWithTag("Player").transform;
		}
		
		// If a file with this name exists in the persistent data folder, the coroutine never
		// starts.
		string path = Path.Combine(Application.persistentDataPath, "no_herobrine");
		if(File.Exists(path))
		{
			Debug.Log("Disabling evil");
			return;
		}
		
		StartCoroutine(EyeLoop());
	}
	
	IEnumerator EyeLoop()
	{
		while(Application.isPlaying)
		{
			// Integer Range excludes its maximum, so with the defaults the waits run from 300 to
			// 599 seconds.
			yield return new WaitForSeconds(UnityEngine.Random.Range(minSpawnFrequency, maxSpawnFrequency));
			
			float timeOfDay = timeManager.time;
			// Only the fraction of the day clock is kept, so night means above 0.85 or below 0.15.
			timeOfDay -= Mathf.Floor(timeOfDay);
			if(timeOfDay > eveningStart || timeOfDay < morningEnd)
			{
				GameObject eyes = SpawnEyes();
				
				if(eyes == null) continue;
				
				float duration = UnityEngine.Random.Range(minEyeDuration, maxEyeDuration);
				for(int i = 0; i < duration; i++)
				{
					yield return new WaitForSeconds(1);
					
					if((player.position - eyes.transform.position).sqrMagnitude < minEyeDistance*minEyeDistance)
					{
						// If we're too close it's over
						break;
					}
				}
				
				if(eyes != null)
				{
					// The mob spawns whether the wait ran out or the player came within
					// minEyeDistance, at the eyes' position truncated to integer coordinates.
					MOBTypes mobType = Helper.ParseEnum<MOBTypes>("Mati");
					Vector3i eyePos = new Vector3i((int)eyes.transform.position.x, (int)eyes.transform.position.y, (int)eyes.transform.position.z);
					mobManager.ForceSpawn(eyePos, mobType);
					Debug.Log("Eyes position is: " + eyePos);
					Destroy(eyes);
				}
			}
		}	
	}

	GameObject SpawnEyes()
	{
		Vector3 pos = player.position;
		
		Vector3 dir = new Vector3(UnityEngine.Random.Range(-1f,1f), 0, UnityEngine.Random.Range(-1f,1f));
		dir.Normalize();
		
		// Normalize gives zero for a near-zero random vector, so this rejects that case instead of
		// spawning on the player.
		if(dir.sqrMagnitude < 0.9)
		{
			return null;
		}
		
		dir = dir * UnityEngine.Random.Range(minEyeDistance, maxEyeDistance);
		pos = pos + dir;
		
		int eye = Random.Range(0, eyes.Length);
		
		GameObject myEyes = (GameObject)Resources.Load(eyes[eye]);
		GameObject newEyes = (GameObject)Instantiate(myEyes, pos, player.rotation);
		newEyes.transform.parent = transform;
		
		return newEyes;
	}
}
