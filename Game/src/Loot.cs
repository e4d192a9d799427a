/*
 * Loot is a dropped-item pickup. It works out its InvBaseItem from the object name, registers with
 * PetList, and destroys itself after a timeout. Every pickup route ends in GetCollected: a trigger
 * touch by the player's inventory or a pet inventory, the inventory object coming within one unit
 * in Update, or AutoCollect. GetCollected may start a flight (flyToPlayer plus collectTarget), and
 * it first lets a hurt or hungry target eat what it needs. Update then moves the object and hands
 * the stack to the InventoryCollector on arrival. Destruction always removes the root object,
 * which is the parent when there is one.
 */
using Blocksters.Terrain.chunk;
using Blocksters.Terrain;
using UnityEngine;

public class Loot : MonoBehaviour
{
    /// <summary>
    /// Shared by all Loot instances. Start fills it once from the object tagged LootSounds, and
    /// EndCollect plays its clip at the loot's position.
    /// </summary>
    protected static AudioSource lootSound;

    /// <summary>
    /// Sound played when loot is eaten.
    /// </summary>
    protected static AudioSource eatSound;

    /// <summary>
    /// t caches this transform. player is the object tagged Inventory, which Update uses for
    /// proximity pickup.
    /// </summary>
    protected Transform t;
    protected Transform player;

    /// <summary>
    /// Set by GetCollected to the parent of the touched collector. Non-null means a pickup is in
    /// progress. Clearing it while flyToPlayer is set makes the next Update cancel the flight.
    /// </summary>
    protected Transform collectTarget;
    protected InventoryCollector collector;
    protected ItemMotor motor;
    /// <summary>
    /// While true, Update disables the motor and steers the object itself toward collectTarget.
    /// </summary>
    protected bool flyToPlayer;

    protected Collider collider;
    /// <summary>
    /// Time.time of the last acid or lava damage, used to limit that damage to one unit per second.
    /// </summary>
    private float damageTime;

    /// <summary>
    /// Byte passed to the collector together with the item. For RYB items, Start turns it into the
    /// sprite colour.
    /// </summary>
    public byte data;

    public InvBaseItem item { get; protected set; }

    public float minDistance = 0.1f;
    public float speed = 5.0f;

    /// <summary>
    /// Seconds before Kill destroys the loot. The value is tripled for items with requestDrop.
    /// </summary>
    public float timeBeforeDestroy = 60.0f;

    public UILabel countLabel;
    public UISlicedSprite sprite;

    /// <summary>
    /// Units in the stack. For items with durability above 1, SetCountLabel reads it as stack units
    /// times durability points.
    /// </summary>
    public int count = 1;

    public GameObject durabilityBar;

    public static event System.Action<string, InvBaseItem> OnConsume;

    /// <summary>
    /// When set, StartCollider waits delayTime seconds before enabling the collider, and that also
    /// holds off the proximity pickup in Update.
    /// </summary>
    public bool delay; // Delay pickup hack

    public float delayTime = 2f;
    /// <summary>
    /// Touch pickup by the player's inventory trigger stays off until that trigger has been exited
    /// once or SetPickup turns it on. Triggers tagged PetInv ignore it.
    /// </summary>
    protected bool collectOnTouch = false;
    /// <summary>
    /// Reset at the start of each Update, so OnTriggerEnter starts at most one Collect coroutine
    /// between Updates.
    /// </summary>
    protected bool didCollide = false;
    protected AABBCharacterController controller;

    /// <summary>
    /// Some items want to adjust the placement and size of their count label once on start.
    /// </summary>
    public bool applyCountHack = true;

    /// <summary>
    /// If no item was assigned, looks it up by object name. Any name containing Dye maps to the
    /// single Dye entry; other names drop the clone suffix, so Stone(Clone) looks up Stone.
    /// </summary>
    private void Awake()
    {
        GameObject player = GameObject.FindWithTag("Inventory");
        t = transform;
        this.player = player.transform;
        collider = GetComponent<Collider>();

        if (item == null)
        {
            if (name.Contains("Dye"))
                item = InvDatabase.FindByName("Dye");
            else
                item = InvDatabase.FindByName(name.Replace("(Clone)", string.Empty));
        }
    }

    /// <summary>
    /// Wires up optional components and fetches the shared sounds once. It then tints RYB items,
    /// starts the lifetime and collider coroutines, and registers the loot with PetList.
    /// </summary>
    void Start()
    {
        controller = GetComponent<AABBCharacterController>();
        if (controller != null)
        {
            controller.OnTouching += HandleOnTouching;
        }

        // The motor may sit on this object or on a parent. Without one, the flight branch in
        // Update never runs.
        motor = GetComponent<ItemMotor>();
        if (motor == null)
        {
            motor = GetComponentInParent<ItemMotor>();
        }

        if (motor == null)
        {
            Debug.LogWarning("LOOT: No motor attached");
        }

        if (lootSound == null)
        {
            GameObject g = GameObject.FindWithTag("LootSounds");
            lootSound = g.GetComponent<AudioSource>();
        }

        if (eatSound == null)
        {
            GameObject g = GameObject.FindWithTag("EatSounds");
            eatSound = g.GetComponent<AudioSource>();
        }

        if (sprite != null && item != null && item.isRYB)
            sprite.color = Blocksters.Terrain.renderer.RYBUtil.ToColor(data);

        if (applyCountHack && countLabel != null)
        {
            countLabel.pivot = UIWidget.Pivot.Top;
            countLabel.transform.localPosition = new Vector3(0f, 1f, 0f);
            countLabel.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
        }

        StartCoroutine(Kill());
        StartCoroutine(StartCollider());

        PetList.AddLoot(gameObject);
    }

    /// <summary>
    /// Acid or lava removes one unit at most once per second, and destroys the root when the stack
    /// runs out. A stack of 3 on lava goes 3, 2, 1 and is destroyed on the third tick, two seconds
    /// after the first.
    /// </summary>
    void HandleOnTouching(Block block)
    {
        if(block.type == BlockTypes.Acid || block.type == BlockTypes.Lava)
        {
            float now = Time.time;
            if (now - damageTime > 1f)
            {
                damageTime = now;
                --count;
                if(count <= 0)
                    Destroy(transform.parent == null ? gameObject : transform.parent.gameObject);
                else
                    SetCountLabel(count);
            }
        }
    }

    void OnDestroy()
    {
        PetList.RemoveLoot(gameObject);
    }

    /// <summary>
    /// The player's inventory needs collectOnTouch, while a trigger tagged PetInv collects
    /// regardless.
    /// </summary>
    void OnTriggerEnter(Collider collision)
    {
        if (!didCollide)
        {
            if ((collectOnTouch && collision.transform.tag == "Inventory") || collision.transform.tag == "PetInv")
            {
                didCollide = true;
                StartCoroutine(Collect(collision.transform));
            }
        }
    }

    /// <summary>
    /// Leaving the player's inventory trigger arms touch pickup. Loot that appears inside that
    /// trigger is not taken by touch until the player moves out and comes back.
    /// </summary>
    void OnTriggerExit(Collider hit)
    {
        if (hit.transform.tag == "Inventory")
        {
            collectOnTouch = true;
        }
    }

    void OnCollisionHandler(Blocksters.Terrain.collider.TerrainColliderHit hit)
    {
        Debug.LogWarning("hit check");
    }

    public void SetItem(InvBaseItem item)
    {
        this.item = item;
    }

    protected void SetData(byte data)
    {
        this.data = data;
    }


    protected void SetCount(int count)
    {
        this.count = count;
        SetCountLabel(count); 
    }

    /// <summary>
    /// With no item, the raw count is shown. With durability d above 1, count is read as units
    /// times d. For d = 10 and count = 23 that gives 3 units with 3 of 10 points on the top one, so
    /// the bar fills to 0.3 in red and the label reads 3. Counts of 1 or less leave the label
    /// blank.
    /// </summary>
    protected void SetCountLabel(int count)
    {
        if (item == null)
        {
            countLabel.text = count <= 1 ? string.Empty : count.ToString();
        }
        else
        {
            int maxDurability = item.durability;
            if (maxDurability > 1)
            {
                int extraDura = (count - 1) % maxDurability + 1;
                float durabilityLvl = (float)extraDura / maxDurability;

                // The bar is drawn only when the top unit is worn (extraDura below the maximum).
                // It is parented under the child named Sprite and takes the prefab's position and
                // rotation as local values.
                if (durabilityBar != null && extraDura < maxDurability)
                {

                    var spriteTransform = TransformSearch.FindDeepChild(transform, "Sprite");
                    GameObject durabilityBarGO = Object.Instantiate(durabilityBar, spriteTransform);
                    durabilityBarGO.transform.localPosition = durabilityBar.transform.position;
                    durabilityBarGO.transform.localRotation = durabilityBar.transform.rotation;
                    var barSprite = durabilityBarGO.transform.Find("Foreground").GetComponent<UIFilledSprite>();
                    barSprite.fillAmount = durabilityLvl;
                    if (durabilityLvl > 0.6f) barSprite.color = Color.green;
                    else if (durabilityLvl > 0.3f) barSprite.color = Color.yellow;
                    else barSprite.color = Color.red;
                }
            }

            int realCount = ((count - 1) / item.durability) + 1;
            countLabel.text = realCount <= 1 ? string.Empty : realCount.ToString();
        }
    }

    public void SetPickup(bool pickup)
    {
        this.collectOnTouch = pickup;
    }

    /// <summary>
    /// Waits through Helper.WaitForSecondsWithPause for 60 seconds by default, or 180 for
    /// requestDrop items, then destroys the root object.
    /// </summary>
    System.Collections.IEnumerator Kill()
    {
        yield return StartCoroutine(
            Helper.WaitForSecondsWithPause(item != null && item.requestDrop ? timeBeforeDestroy * 3 : timeBeforeDestroy));
        Destroy(transform.parent == null ? gameObject : transform.parent.gameObject);
    }

    /// <summary>
    /// Proximity pickup depends on this as well, since Update tests collider.enabled.
    /// </summary>
    System.Collections.IEnumerator StartCollider()
    {
        if(delay)
            yield return StartCoroutine(Helper.WaitForSecondsWithPause(delayTime));

        collider.enabled = true;
    }

    /// <summary>
    /// Ends every completed pickup and every full consumption. It plays the loot clip unless NGUI
    /// is muted, then destroys the parent if there is one, otherwise this object.
    /// </summary>
    void EndCollect()
    {
        if (!NGUITools.mute) AudioSource.PlayClipAtPoint(Loot.lootSound.clip, transform.position);
        Destroy(transform.parent == null ? gameObject : transform.parent.gameObject);
    }

    /// <summary>
    /// Determines the number of times a target can consume this item.
    /// If the target is not a consumer, returns 0.
    /// </summary>
    public int GetConsumeCount(GameObject target)
    {
        // Auto consume for those who can consume
        Hunger hunger = target.GetComponent<Hunger>();
        if (hunger != null)
        {
            // We can only evaluate eats for those who are hungry/damaged
            Health health = hunger.health;
            if (health.curHealth < health.maxHealth || hunger.curHunger < hunger.maxHunger)
            {
                if (hunger.CanConsume(item))
                {
                    // Consume health / hunger just as much as you can, do not waste
                    InvEffect effect = item.FindEffect(InvEffect.GetKey(InvEffect.Identifier.HealthMagic, InvEffect.Modifier.Added));
                    int count1 = 0;
                    if (effect != null)
                    {
                        // Units needed to refill health, rounded past the gap. With max 100,
                        // current 75 and 10 per unit, 25/10 = 2.5 truncates to 2, plus 1 gives 3.
                        count1 = (int)((health.maxHealth - health.curHealth) / effect.amount) + 1;
                    }

                    int count2 = 0;
                    // Hunger effects count only when hungerPerSec is positive.
                    if (hunger.hungerPerSec > 0)
                    {
                        effect = item.FindEffect(InvEffect.GetKey(InvEffect.Identifier.HungerMagic, InvEffect.Modifier.Added));
                        if (effect != null)
                        {
                            count2 = (int)((hunger.maxHunger - hunger.curHunger) / effect.amount) + 1;
                        }
                    }

                    // The larger need wins, so eating continues until both health and hunger are
                    // covered. If neither effect exists, the result is 0 even for a hungry target.
                    int maxCount = Mathf.Max(count1, count2);
                    return maxCount;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Autocollect makes us look for our collector next frame before attempting to collect.
    /// </summary>
    public void AutoCollect(Transform target)
    {
        StartCoroutine(TryAutocollect(target));
    }

    public System.Collections.IEnumerator TryAutocollect(Transform target)
    {
        yield return new WaitForSeconds(0.1f);
        GetCollected(target);
    }

    public System.Collections.IEnumerator Collect(Transform target)
    {
        yield return new WaitForEndOfFrame();

        GetCollected(target);
    }

    /// <summary>
    /// Picking up one or more units of the item that this loot prefab represents.
    /// First evaluates if the loot should be consumable to the loot or to the picker.
    /// If the loot is not consumable, it tries to pack the item into the target inventory.
    /// </summary>
    public void GetCollected(Transform target)
    {
        // Ignored while a flight or another pickup is under way. The collector must be on the
        // target itself with its collider enabled, while Hunger and the eating checks use the
        // target's parent.
        if (!flyToPlayer && collectTarget == null)
        {
            collector = target.GetComponent<InventoryCollector>();
            if (collector != null && collector.GetComponent<Collider>().enabled)
            {
                collectTarget = target.parent;

                // A flight starts only when the collector can take the whole stack. Diamond always
                // flies, because it is awarded through DiamondManager rather than stored.
                if (collector.CanCollect(item, data, count) || item.name == "Diamond")
                {
                    flyToPlayer = true;
                    PetList.RemoveLoot(gameObject);  // While flying to the pet, no one else can eat item
                }

                GameObject playerGO = collectTarget.gameObject;

                // Eating runs before storing: the target eats min(count, consumeCount) units, and
                // each unit applies the item's effects once.
                int consumeCount = GetConsumeCount(playerGO);
                if (consumeCount > 0)
                {
                    Hunger hunger = collectTarget.GetComponent<Hunger>();
                    
                    // If we need to consume more of a type than the amount we're picking
                    // up, we will exhaust this item by consuming all of it
                    if (count <= consumeCount)
                    {
                        for (int i = 0; i < count; ++i)
                        {
                            item.ApplyEffects(playerGO, playerGO);
                        }

                        // Consume all instances of item
                        EndCollect();

                        if (!NGUITools.mute)
                            eatSound.Play();

                        if (OnConsume != null)
                            OnConsume(hunger.type.ToString(), item);
                    }
                    else if (consumeCount > 0)
                    {
                        // Otherwise, we're only eating some of the loot item,
                        // So we should consume part of the stack and update
                        // the stack with remaining items
                        for (int i = 0; i < consumeCount; ++i)
                        {
                            item.ApplyEffects(playerGO, playerGO);
                        }

                        // For example, count 5 with consumeCount 3 applies the effects three times
                        // and leaves 2 units.
                        count -= consumeCount;
                        SetCountLabel(count);

                        if (!NGUITools.mute)
                            eatSound.Play();

                        if (OnConsume != null)
                            OnConsume(hunger.type.ToString(), item);
                    }

                    // Clearing the target after eating also cancels any flight started above. The
                    // next Update sees flyToPlayer with no target, re-enables the motor and
                    // returns the loot to PetList, so the remaining units can be picked up again.
                    collectTarget = null;
                }
                else if (flyToPlayer == false)
                {
                    // Nothing was eaten and no flight started, so the target is dropped and a
                    // later touch can retry.
                    collectTarget = null;
                }
            }
        }
    }

    /// <summary>
    /// Tries proximity pickup when the inventory object is within 1 unit (squared distance below
    /// 1). While flying, it moves toward collectTarget at speed units per second.
    /// </summary>
    protected virtual void Update()
    {
        didCollide = false;
        if (collider.enabled && !flyToPlayer && collectTarget == null)
        {
            if ((player.position - t.position).sqrMagnitude < 1f)
            {
                GetCollected(player);
            }
        }

        if (flyToPlayer && motor != null)
        {
            motor.enabled = false;
            if (collectTarget == null)
            {
                flyToPlayer = false;
                motor.enabled = true;
                PetList.AddLoot(this.gameObject);   // Becomes free to eat
                return;
            }

            Vector3 vectorToPlayer = collectTarget.position - t.position;

            // minDistance is compared with the squared distance, so the default 0.1 means arrival
            // within about 0.32 units.
            if (vectorToPlayer.sqrMagnitude < minDistance)
            {
                if (item.name != "Diamond")
                {


                    // Room is checked again on arrival because the inventory may have filled
                    // during the flight. If it has, the motor takes over again and the loot
                    // rejoins PetList.
                    if (collector.CanCollect(item, data, count))
                    {
                        collector.Collect(item, data, count);
                        EndCollect();
                    }
                    else
                    {
                        flyToPlayer = false;
                        collectTarget = null;
                        motor.enabled = true;
                        PetList.AddLoot(this.gameObject);   // Becomes free to eat
                    }
                }
                else
                {
                    // Diamond stacks never enter the inventory; the whole count is awarded.
                    DiamondManager.Award(count);
                    EndCollect();
                }
            }
            else
            {
                t.position += vectorToPlayer.normalized * speed * Time.deltaTime;
            }
        }
    }
}
