using Blocksters.Terrain.collider;
using UnityEngine;

/// <summary>
/// Base of the player's arrows. The first creature touched starts StartHitEnemy, a solid block
/// StartHitGround; either happens once. A plain arrow that hits the ground stays there as loot of
/// count arrows.
/// </summary>
public class Arrow : MonoBehaviour
{
	public Transform player;
	public GameObject hitEffect;
	public int count = 1;

	private bool hit;

	protected virtual void Start()
	{
		player = player ?? GameObject.FindGameObjectWithTag("Player").transform;
	}

	void OnTriggerEnter(Collider other)
	{
		if (hit || other.CompareTag("Player") || other.GetComponent<HealthBase>() == null)
			return;

		hit = true;
		StartHitEnemy(other.gameObject, transform);
	}

	void OnTerrainColliderHit(TerrainColliderHit terrainHit)
	{
		if (hit || !terrainHit.block.IsSolid)
			return;

		hit = true;
		StartHitGround(gameObject, transform);
	}

	protected virtual void StartHitEnemy(GameObject target, Transform location)
	{
		if (hitEffect != null)
			Instantiate(hitEffect, location.position, location.rotation);
	}

	protected virtual void StartHitGround(GameObject target, Transform location)
	{
	}
}
