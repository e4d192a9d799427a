using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Summons one creature from Resources (prefabName) and recalls it. When the creature dies it can be
/// summoned again only after reviveTime; canRevive is set for that wait.
/// </summary>
public class Summoner : MonoBehaviour
{
	/// <summary>
	/// Shared by all summoners, so only one creature is being loaded at a time.
	/// </summary>
	public static bool isSpawning;

	public string prefabName;
	public GameObject summonEffect;
	public float reviveTime = 60f;

	/// <summary>
	/// The summoned creature, null while none is out.
	/// </summary>
	[NonSerialized]
	public GameObject prefab;
	[NonSerialized]
	public bool canRevive;
	[NonSerialized]
	public bool isDead;

	public IEnumerator Spawn(Vector3 position, Quaternion rotation)
	{
		if (isSpawning || prefab != null || canRevive)
			yield break;

		isSpawning = true;
		ResourceRequest resourceLoading = Resources.LoadAsync(prefabName);
		yield return resourceLoading;

		if (summonEffect != null)
			Instantiate(summonEffect, position, rotation);
		prefab = (GameObject)Instantiate(resourceLoading.asset, position, rotation);
		isDead = false;

		HealthBase health = prefab.GetComponent<HealthBase>();
		if (health != null)
			health.OnDeath += OnCreatureDeath;

		isSpawning = false;
	}

	/// <summary>
	/// Recalls the creature; also sent to the tools when the Use button is released.
	/// </summary>
	public void UseButton()
	{
		if (prefab == null || isDead)
			return;

		Destroy(prefab);
		prefab = null;
	}

	void OnCreatureDeath()
	{
		isDead = true;
		canRevive = true;
		// Runs on MasterDatabase so the wait goes on while this tool is put away.
		MasterDatabase.instance.StartCoroutine(Revive());
	}

	IEnumerator Revive()
	{
		yield return new WaitForSeconds(reviveTime);
		prefab = null;
		isDead = false;
		canRevive = false;
	}
}
