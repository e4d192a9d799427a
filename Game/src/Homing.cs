/*
 * A projectile that flies forward each frame, optionally steering toward a target, and explodes
 * once on its first qualifying event: grounding, touching solid terrain, a trigger with a tagged
 * creature, or running past its lifetime. Start caches components and the world, and InitSettings
 * must run before Update does anything. Every detonation path goes through BlowCheck, whose
 * exploded guard lets Blow run only once. Blow optionally clears a sphere of blocks, spawns the
 * effect, damages nearby HealthBase holders through Hit, calls the Destroyed hook and removes the
 * object five seconds later. HomingWithLoot uses that hook to drop weighted random loot outside
 * Sandbox mode.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain;
using Blocksters.Terrain.collider;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;
using System.Collections.Generic;

public class Homing : MonoBehaviour
{
    private bool destroyTerrain;
    private bool cantHitPlayer;
    private bool canHitSelf;
	
	bool homing = true;
    public Transform target;
	
    public float explosionRadius = 5f;
    public float explosionDamage = 100f;
    public float speed = 2f;
    public float rotationSpeed = 2f;
	
	private float timeBeforeDestroy;
	
    public GameObject hitEffect;
    public GameObject ball;
    public GameObject trail;
    private GameObject user;
	
	private FireballMotor motor;
	private TerrainLoader terrain;
	private IWorld world;
    private Transform tr;
    private bool exploded;
    private bool stoppedFlying;
	private bool initialized;
	private InvBaseItem hitItem;
	
	private Block hitBlock;
	
	private AudioSource audio;
	
	private float killTime = 0;

	// Use this for initialization
	public void Start ()
	{
		audio = GetComponent<AudioSource>();
		motor = GetComponent<FireballMotor>();
		
		tr = gameObject.transform;
		terrain = MasterDatabase.instance.terrain;
		world = terrain.world;
	}

	/// <summary>
	/// hitItem is only overwritten when a non-null one is passed, so an item already set is kept.
	/// initialized is set last, which unblocks Update.
	/// </summary>
	public void InitSettings (Transform target, GameObject user, float speed, float rotationSpeed, float explosionRadius, float damage, bool cantHitPlayer, bool canHitSelf = false, InvBaseItem hitItem = null, float timeBeforeDestroy = 10f, bool homing = true, bool destroyTerrain = false) {
		this.user = user;
		this.speed = speed;
		this.target = target;
		this.rotationSpeed = rotationSpeed;
		this.explosionRadius = explosionRadius;
        this.explosionDamage = damage;
        if (hitItem != null)
        {
            this.hitItem = hitItem;
        }
        transform.LookAt (target);
        this.cantHitPlayer = cantHitPlayer;
        this.canHitSelf = canHitSelf;
		this.homing = homing;
		this.destroyTerrain = destroyTerrain;
		this.timeBeforeDestroy = timeBeforeDestroy;

		initialized = true;
	}

    void Update()
	{
		// A paused inventory also freezes killTime, so the lifetime only counts unpaused play.
		if (!initialized || Inventory.isPaused) return;
		
		killTime += Time.deltaTime;
		// After the lifetime runs out this fires every frame, but BlowCheck ignores calls once
		// exploded is set.
		if (killTime >= timeBeforeDestroy) {
			BlowCheck();
		}
		
        if (!stoppedFlying)
        {
			// Moves along the local forward axis at speed units per second. The Slerp factor
			// deltaTime * rotationSpeed turns only part of the way each frame, so a higher
			// rotationSpeed homes more tightly.
			transform.Translate(Vector3.forward * Time.deltaTime * speed);
			if (homing && target != null)
			{
				var rotation = Quaternion.LookRotation (target.position - transform.position);
				transform.rotation = Quaternion.Slerp (transform.rotation,rotation, Time.deltaTime * rotationSpeed);
			}
		}
		else
		{
			// Once flight stops, the motor's raised gravity makes the projectile fall, both in air
			// and in water.
			motor.gravity = 20f;
            motor.waterGravity = 20f;
            if(trail != null)	Destroy(trail);
		}
		
		// Touching ground detonates. Entering water only stops flight, so the projectile sinks
		// instead of exploding.
		if (motor.grounded)
		{
			BlowCheck();
		}
		else if (motor.inWater)
		{
			stoppedFlying = true;
		}
		
		// if target is destroy
		if (homing && target == null) {
			stoppedFlying = true;
		}
	}
	
	// Terrain
	void OnTerrainColliderHit(TerrainColliderHit hit) {
		hitBlock = hit.block;
		// Only solid blocks detonate. Other blocks are passed through.
		if (hitBlock.IsSolid) {
			BlowCheck();
		}
	}
	
	void OnTriggerEnter(Collider collision)
	{
		GameObject colGO = collision.transform.gameObject;
		
		// check self and turn
		if (!canHitSelf && user != null && colGO == user.gameObject) {
			return;
		}
		// check player and turn
		if (cantHitPlayer)
		{
		  if(colGO.CompareTag("Pet") || colGO.CompareTag("Player"))		return;
		}
		
		// Only these tags detonate. Any other trigger is ignored and the projectile keeps flying.
		if(colGO.CompareTag("Enemy") || colGO.CompareTag("NPC") || colGO.CompareTag("Animal") || colGO.CompareTag("Pet") || colGO.CompareTag("Player"))
		{
			BlowCheck();
			return;
		}
	}
	
	private void BlowCheck ()
	{
		if(!exploded) {
			stoppedFlying = true;
			StartCoroutine(Blow());
		}
	}
	
    private IEnumerator Blow()
    {
        // Set before the first yield, so it is already true when StartCoroutine returns. Any later
        // BlowCheck in the same frame is then a no-op. Disabling the collider stops further
        // trigger events.
        exploded = true;
		
		gameObject.GetComponent<BoxCollider>().enabled = false;
		
		if (destroyTerrain) {
			// Flooring gives the block cell containing the blast centre, including for negative
			// coordinates.
			int x =	Mathf.FloorToInt (tr.position.x);
			int y =	Mathf.FloorToInt (tr.position.y);
			int z =	Mathf.FloorToInt (tr.position.z);
			
			Dictionary<Vector3i, Block> vValue = new Dictionary<Vector3i, Block>(new Vector3iEqualityComparer());
			int range = Mathf.FloorToInt(explosionRadius);
			 
			// The sphere test uses squared offsets against range² + 2. For radius 5.7, range is 5
			// and the threshold is 27: (5,1,0) gives 26 and is cleared, while (5,1,1) gives 27 and
			// is kept. Radius 0 clears only the centre cell.
			int fSqrRange = range * range + 2;
			for (int dx = -range; dx <= range; dx++) {
				for (int dy = -range; dy <= range; dy++) {
					for (int dz = -range; dz <= range; dz++) {
						float fSqrDist = new Vector3(dx, dy, dz).sqrMagnitude; // Fast distance without Sqrt
						if (fSqrDist < fSqrRange)
						{
							// Each offset is visited once, so Add never meets a duplicate key.
							// Every cell is set to the empty block.
							vValue.Add(new Vector3i(dx + x, dy + y, dz + z), Helper.NoneBlock);
						}
					}
				}
			}
			
			// All cleared cells go to the world in one Modify call.
			world.Modify(vValue);
		}
		
        Instantiate(hitEffect, tr.position, tr.rotation);
        if (!NGUITools.mute)
			audio.Play();
        // Damage is applied while the object and its position still exist, before the ball and
        // trail visuals are removed.
        Hit();
        Destroy(ball);
        Destroy(trail);
		
		Destroyed();
		
		// The object itself lingers five seconds after the blast, so its AudioSource can still
		// play.
		yield return new WaitForSeconds(5);
		Destroy(gameObject);
    }
	
	/// <summary>
	/// Hook for subclasses, empty here. It runs once per explosion, right after damage is applied.
	/// </summary>
	protected virtual void Destroyed() {
	}

    private void Hit()
    {
        Vector3 explosionPos = transform.position;
        Collider[] colliders = Physics.OverlapSphere(explosionPos, explosionRadius);
        foreach (Collider hit in colliders)
        {
			Vector3 closestPoint = hit.ClosestPointOnBounds(explosionPos);
            float distance = Vector3.Distance(closestPoint, explosionPos);

            // Falloff is linear in the distance to the collider's bounding box. With radius 5 and
            // damage 100, a box 2 away takes (1 - 0.4) * 100 = 60. A point inside the box counts
            // as distance 0 and takes the full 100.
            float hitValue = 1.0f - Mathf.Clamp01(distance / explosionRadius);
            hitValue *= explosionDamage;
			
            // Colliders without a HealthBase take no damage.
            HealthBase health = hit.GetComponent<HealthBase>();
            if (health != null)
            {
                // check self and turn
                if (!canHitSelf && health.gameObject == user) {
                    // Skips only this collider; the rest of the blast still hits.
                    continue;
                }
                // check player and turn
                if (cantHitPlayer)
                {
                  if(hit.gameObject.CompareTag("Pet") || hit.gameObject.CompareTag("Player"))	continue;
                }
				
                HealthBase userHealth = user != null ? user.GetComponent<HealthBase>() : null;
                // Damage is passed as a negative value, with the shooter's HealthBase (or null) as
                // the attacker.
                health.Attacked(-hitValue, userHealth, hitItem);
                if (hitItem != null)
                {
                    hitItem.ApplyEffects(user, hit.gameObject);
                }
            }
        }
		
		return;
    }
}


public class HomingWithLoot : Homing
{
    private InventoryCollector inventoryCollector;
    public RandomLoot[] randomLoots;

    [System.Serializable]
    public class RandomLoot
    {
        public string itemName;
        public byte data;
        public int minCount = 1;
        public int maxCount = 1;
        public float weight = 1.0f;
    }
	
    void Awake()
    {
        inventoryCollector = GameObject.FindGameObjectWithTag("Inventory").GetComponent<InventoryCollector>();
		
    }

    protected override void Destroyed()
    {
        // Sandbox mode drops nothing.
        if (TerrainLoader.Mode != WorldMode.Sandbox)
        {
            int selectedIndex = GetRandomWeightedIndex(randomLoots);
            // A result of -1 means no entry could be chosen, so there is no drop.
            if (selectedIndex < 0) return;
            RandomLoot randomLoot = randomLoots[selectedIndex];
            // Integer Random.Range excludes its upper bound, so the + 1 makes maxCount inclusive.
            // Min 1 and max 3 yields 1, 2 or 3.
            int count = UnityEngine.Random.Range(randomLoot.minCount, randomLoot.maxCount + 1);

            if (inventoryCollector != null)
                inventoryCollector.DropLoot(transform.position, randomLoot.itemName, randomLoot.data, count, true);
        }
    }

    /// <summary>
    /// The first pass sums usable weights (non-negative, not NaN) and returns at once the first
    /// entry with positive-infinite weight. The second pass adds each positive weight's share of
    /// the total and returns the first index where the running share reaches the random value. With
    /// weights {1, 3} and r = 0.5, the share goes 0.25 then 1.0, so index 1 is chosen. If no weight
    /// is positive, the result is -1.
    /// </summary>
    public int GetRandomWeightedIndex(RandomLoot[] randomLoot)
    {
        if (randomLoot == null || randomLoot.Length == 0)
            return -1;

        float w;
        float t = 0.0f;
        int i;
        for (i = 0; i < randomLoot.Length; i++)
        {
            w = randomLoot[i].weight;
            if (float.IsPositiveInfinity(w))
            {
                return i;
            }
            else if (w >= 0f && !float.IsNaN(w))
            {
                t += randomLoot[i].weight;
            }
        }
        float r = UnityEngine.Random.value;
        float s = 0.0f;

        for (i = 0; i < randomLoot.Length; i++)
        {
            w = randomLoot[i].weight;
            if (float.IsNaN(w) || w <= 0f) continue;

            s += w / t;
            if (s >= r)
                return i;
        }

        return -1;
    }
}
