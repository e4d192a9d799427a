/*
 * Explodes a TNT block when its object starts. Blow checks that TNT is still at the object's cell,
 * gathers every block change in the blast sphere into one dictionary and applies it with a single
 * world.Modify call. Hit then damages nearby colliders, credited to the player with the TNT item,
 * and the object is destroyed three seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Blocksters.MathLib;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

public class Tnt : MonoBehaviour {

	private Transform tr;
	private TerrainLoader terrain;
	private IWorld world;
	private HealthBase user;
	private InvBaseItem hitItem;

	public float explosionRadius = 5f;
	public float explosionDamage = 100f;
	private AudioSource explodeSound;
		
	public void Start () {
		tr = gameObject.transform;
		terrain = MasterDatabase.instance.terrain;
		world = terrain.world;
		user = GameObject.FindGameObjectWithTag("Player").GetComponent<HealthBase>();
		hitItem = InvDatabase.FindByName("TNT");
		StartCoroutine (Blow());
	}
	
	IEnumerator Blow() {
		int x = Mathf.FloorToInt(tr.position.x);
		int y = Mathf.FloorToInt(tr.position.y);
		int z = Mathf.FloorToInt(tr.position.z);
		
		Block existingBlock = world[x, y, z];
		if (existingBlock.id != BlockTypes.TNT.id) {
			Destroy(gameObject);
			yield break;
		}
		
		Dictionary<Vector3i, Block> delta = new Dictionary<Vector3i, Block>(new Vector3iEqualityComparer());
		int radius = Mathf.FloorToInt(explosionRadius);
		// A cell is inside when its squared offset is below r² + 2; radius 5 gives 27, so (5, 1,
		// 0) at 26 is inside and (5, 1, 1) at 27 is not.
		int radius2 = radius * radius + 2;

		for (int i = -radius; i <= radius; i++) {
			for (int j = -radius; j <= radius; j++) {
				for (int k = -radius; k <= radius; k++) {
					Vector3 pos = new Vector3(i, j, k);
					float sqrmag = pos.sqrMagnitude;
					if (sqrmag < radius2) {
						Block block = world[i + x, j + y, k + z];
						if (block.id == BlockTypes.TNT.id) {
							BlockType blockType = block.type;
							if (!blockType.IsOnFire(block.data)) {
								block = BlockType.SetFire(block);
								delta.Add(new Vector3i(i + x, j + y, k + z), block);
							}
						} else {
							float blockStr = block.type.strength;
							// Force falls off with squared distance: radius 5 at offset (3, 0, 0)
							// gives (25 - 9) * 0.8 = 12.8, plus up to 7 of noise either way.
							float expStr = (explosionRadius * explosionRadius - sqrmag) * 0.8f;
							if (expStr + Random.Range(-7f, 7f) > blockStr) {
								block = Helper.NoneBlock;
								delta.Add(new Vector3i(i + x, j + y, k + z), block);
							} else if (Random.value < 0.2f) {
								block = BlockType.SetFire(block);
								delta.Add(new Vector3i(i + x, j + y, k + z), block);
							}
						}
					}
				}
			}
		}
		
		// Indexer rather than Add, because the centre TNT may already be in delta as a burning
		// block and Add would throw on that key.
		delta[new Vector3i(x,y,z)] = Helper.NoneBlock;
		
		world.Modify(delta);

		Hit();

		Debug.Log(string.Format("TNT blowed up at ({0},{1},{2})", x, y, z), this);
		
		yield return new WaitForSeconds(3f);

		Destroy(gameObject);
	}

	void Hit() {
		Vector3 position = transform.position;
		Collider[] nearbyColliders = Physics.OverlapSphere(position, explosionRadius);
		foreach (Collider col in nearbyColliders) {
			Vector3 closestPoint = col.ClosestPointOnBounds(position);
			float distance = Vector3.Distance(closestPoint, position);
			
			// Falls linearly from full at the centre to zero at the radius; 2 units away with
			// radius 5 gives 0.6 * 100 = 60, passed to Attacked as a negative.
			float dmgFactor = 1f - Mathf.Clamp01(distance / explosionRadius);
			dmgFactor *= explosionDamage;
			
			HealthBase health = col.GetComponent<HealthBase>();
			if (health != null) {
				health.Attacked(-dmgFactor, user, hitItem, InvEffect.Identifier.NormalDamage);
			}
		}
	}
}
