/*
 * Throws torches from the left-hand equipment slot and drains them over time while enabled. Fire
 * spawns a projectile carrying part of the stack and starts a cooldown. Update counts that
 * cooldown down and sets reloaded back so another throw is allowed. OnEnable and OnDisable show or
 * hide the hand tool and use button and start or stop the periodic drain.
 */
using UnityEngine;
using System.Collections;

public class HandTorch : MonoBehaviour {
    public GameObject throwingObject;
    private float attackTimer;
    public float coolDown;
    public float force;
	public Cooldown indicator;
	public string iconName;
	public GameObject useButton;
	[SerializeField]private InvEquipment equipment ;
    public InventoryCollector inventoryCollector;
    public GameObject handTool;
    public PlayerLight light;

    /// <summary>
    /// Both read the live left-hand item, so every check below follows the current inventory.
    /// </summary>
    private int torchCount { get { return equipment.leftHand.item.count; } }
    private int torchDurability { get { return equipment.leftHand.item.durability; } }
    public ItemSlot leftHand;


    private bool reloaded = true;

	void Update()
	{
		if (attackTimer > 0)
		{
			attackTimer -= Time.deltaTime;
		}
        // Reloads only once the timer has run out and torches remain.
        if (attackTimer <= 0 && torchCount > 0 && reloaded == false)
        {
            Reload();
        }
	}

    public float torchEvery = 30;

    public void UseOffhand()
    {
        Fire();
    }

    private void Reload()
    {
        attackTimer = 0;
        reloaded = true;
    }

    private void Fire()
    {
        // A throw needs the cooldown cleared and at least one torch held.
        if (reloaded == false) return;
        if (torchCount <= 0) return;
          Transform t = handTool.transform;
        
            GameObject go = Instantiate(throwingObject, t.position , t.rotation) as GameObject;
            ItemMotor item = go.GetComponent<ItemMotor>();
            // The projectile flies along the main camera's facing, not the hand tool's rotation.
            item.velocity = Camera.main.transform.forward * force;
            attackTimer = coolDown;
            reloaded = false;

            // Loot gets the smaller of count and durability, and that many leave the slot: 3
            // torches with durability 5 throw 3, 7 throw 5.
            if (torchCount < torchDurability)
            {
                go.GetComponentInChildren<Loot>().count = torchCount;
                inventoryCollector.ConsumeLeftHand(torchCount);

            }
            else 
            {
                go.GetComponentInChildren<Loot>().count = torchDurability;
                inventoryCollector.ConsumeLeftHand(torchDurability);

            }
            if (indicator != null)
            {
                indicator.AutoIndicator(coolDown, iconName);

            }
       
    }

    /// <summary>
    /// The first removal comes one full torchEvery interval after enabling.
    /// </summary>
    IEnumerator UseTorch() {
        while (true) {
            yield return new WaitForSeconds(torchEvery);
            inventoryCollector.ConsumeLeftHand();
        }
    }

    void OnEnable() {
        if (handTool != null) {
            handTool.SetActiveRecursively(true);
            handTool.SendMessage("Enable", SendMessageOptions.DontRequireReceiver);
        }
        if (useButton != null) {
            useButton.SetActive(true);
        }
        StartCoroutine("UseTorch");
    }
    void OnDisable() {
        if (handTool != null) {
            handTool.BroadcastMessage("Disable", SendMessageOptions.DontRequireReceiver);
        }
        if (useButton != null) {
            useButton.SetActive(false);
        }
        // Stopping by name works because the coroutine was started with the same string.
        StopCoroutine("UseTorch");

    }
}
