/*
 * Fires straight, terrain-destroying rockets from a held launcher, one shot per reload. OnEnable
 * keeps the ammo label in step with both storages' refresh events and starts a coroutine that
 * waits for the hand model's AssignRocket before the first reload. Firing lets block use or a
 * non-hostile target take the input first and otherwise calls Shoot, which clears reloaded and
 * spawns a Homing projectile in Fire. Update reloads once attackTimer, set to coolDown per shot,
 * has run out and rockets remain.
 */
using UnityEngine;
using System.Collections;

public class RocketLauncher : Use
{
    public GameObject handTool;
    public GameObject regularRocket;

    public PlayerItemStorage playerItemStorage;
    public PlayerItemStorage playerQuickSlotStorage;
    public GameObject user;
	
	public float flySpeed = 5f;
    public float explosionRadius = 2f;
    public float damage = 100f;

    public float timeBeforeDestroy = 3f;

    float attackTimer;

    public float coolDown;
    public UILabel label;

    public Cooldown indicator;
    public string iconName;

	[SerializeField] private InventoryCollector inventory;
	protected InvBaseItem item;

    private AssignRocket rockets;
    private ItemSlot leftHand;

    /// <summary>
    /// True while a rocket is loaded on the hand model; Shoot clears it and only ReloadRocket sets
    /// it again, so one shot is fired per reload.
    /// </summary>
    private bool reloaded = true;

    /// <summary>
    /// Read from the inventory each time, so it is never stale.
    /// </summary>
    int rocketsCount
    {
        get
        {			
			return inventory.Count("Rockets");
        }
    }

	// Use this for initialization
	protected void OnEnable ()
    {
		// Subscribed here and removed in OnDisable, so re-enabling the launcher adds no duplicate
		// handlers.
		playerItemStorage.RefreshSlot += UpdateCount;
        playerQuickSlotStorage.RefreshSlot += UpdateCount;
		item = InvDatabase.FindByName("Rockets");
		
        UpdateCount();
		StartCoroutine(Initialize());
	}
	
	private void OnDisable()
	{
		playerItemStorage.RefreshSlot -= UpdateCount;
        playerQuickSlotStorage.RefreshSlot -= UpdateCount;
	}

    IEnumerator Initialize ()
    {
        yield return new WaitForEndOfFrame();

        // Polls every frame until the hand model with the rocket exists.
        while (rockets == null)
        {
            rockets = handTool.GetComponentInChildren<AssignRocket>();
            yield return null;
        }
		
		ReloadRocket();
    }

    void Update()
    {
        if (attackTimer > 0)
        {
            attackTimer -= Time.deltaTime;
        }

        // Reloads only once the cooldown has run out and ammo remains.
        if (attackTimer <= 0 && rocketsCount > 0 && !reloaded)
        {
            ReloadRocket();
        }
    }

    void Firing(Ray ray)
    {
        bool usable = false;

        RaycastHit hit = new RaycastHit();
        if (Physics.Raycast(ray, out hit, reach, hitLayers))
        {
            if (terrain.RayCastForSolid(ray.origin, hit.point))
            {
                BlockHit blockHitTemp = HitBlocks(ray.origin, ray.direction);
                usable = UseBlock.instance.VerifyUsable(blockHitTemp);
            }
            else
            {
                GameObject hittedObject = hit.collider.gameObject;
                // While mounted, usable stays false, so pointing at a creature or object fires
                // instead.
                if (!PlayerMounted.mounted)
                {
                    usable = !(hittedObject.CompareTag("Enemy")
                                      || hittedObject.CompareTag("Animal")
                                      || hittedObject.CompareTag("NPC")
                                      );
                }
            }
        }
        else
        {
            BlockHit blockHitTemp = HitBlocks(ray.origin, ray.direction);
            usable = UseBlock.instance.VerifyUsable(blockHitTemp);
        }

        // Using a block or pointing at a non-hostile target (unmounted) takes priority over
        // firing.
        if (usable) return;

        Shoot();
    }

    void ReloadRocket()
    {
		// Returns without touching reloaded while the hand model has not been found yet.
		if (rockets == null) return;
        if (rocketsCount > 0)
        {
            attackTimer = 0;
            reloaded = true;

            rockets.EnableRocket();
        }
        else
        {
            // With no ammo, reloaded stays false and the model stays hidden; Update retries every
            // frame, so picking up rockets reloads automatically once the cooldown is over.
            rockets.DisableRocket();
        }
    }

    void Shoot()
    {
        if (rocketsCount <= 0 || !reloaded || rockets == null) return;

        reloaded = false;
        StartCoroutine(Fire());
    }

    private IEnumerator Fire()
    {
        // Spawned at the loaded rocket model and aimed along the main camera's view rather than
        // the launcher's.
        GameObject prefab = Instantiate(regularRocket, rockets.regularRocket.transform.position, Camera.main.transform.rotation) as GameObject;
        ItemMotor motor = prefab.GetComponent<ItemMotor>();

        attackTimer = coolDown;
        
        Homing homing = prefab.GetComponent<Homing>();
		// Straight, non-homing, terrain-destroying shot that cannot hit player or pets.
		homing.InitSettings(null, user, flySpeed, 0, explosionRadius, damage, true, false, item, timeBeforeDestroy, false, true);
        
        // Removes one rocket, then the held item use; both run per shot.
        inventory.Consume("Rockets", 0, 1);
        inventory.Consume();

        rockets.DisableRocket();

        if (indicator != null)
        {
            indicator.AutoIndicator(coolDown, iconName);
        }

        // Refreshes the label right after the rocket is consumed.
        UpdateCount();
        yield return new WaitForEndOfFrame();
    }

    void UpdateCount()
    {
        if (rocketsCount > 0)
        {
            label.text = rocketsCount.ToString();
            label.enabled = true;
        }
        else
        {
            // The label is hidden at zero rather than showing 0.
            label.enabled = false;
        }
    }
}
