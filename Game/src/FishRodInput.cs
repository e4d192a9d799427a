/*
 * Runs a fishing cycle on top of Use. A press that does not land on something usable either casts
 * or reels in. A cast spends items, including one Bait, raises OnThrow, and after floatThrowDelay
 * spawns a float with its line and a hook joined to the float; both get a reference back to this
 * component. Bite starts the float bouncing for a random time and changes bite health. Reeling in
 * during a bounce rolls for loot. DisableFloat removes the spawned objects and resets the state,
 * and Update runs the cooldown and keeps the lines stretched.
 */
using UnityEngine;
using System.Collections;

public class FishRodInput : Use 
{
	[Header("Prefabs")]
	public GameObject floatFishingLine;
	public GameObject floatObject;
	public GameObject hookFishingLine;
	public GameObject hookObject;
	public GameObject fishRodHandTool;
	public string iconName;
	public InventoryCollector inventory;
	public BiteHpDisplayValues displayValues;
	public Cooldown indicator;
	public UILabel label;
	public PetValueDisplay biteHpValue;

	[System.Serializable]
	public class BiteHpDisplayValues 
	{
		public GameObject biteBackHpDisplay;
		public GameObject biteFullHpDisplay;
		public GameObject biteEmptyHpDisplay;
	}

	[Header("Settings")]
	[MinMaxRange(1, 30)] public MinMaxRange floatBounceTime;
	[MinMaxRange(0.1f, 5)] public MinMaxRange floatBounceForce;
	[MinMaxRange(0.1f, 5)] public MinMaxRange floatBounceAmplitude;
	[Range(0, 100)] public int chance = 50;
	[Range(1, 20)] public float coolDown;
	[Range(1, 20)] public float floatForce = 7f;
	[Range(1, 20)] public float hookForce = 9f;
	[Range(1, 30)] public float maxFishingDistance = 20f;
	public float floatThrowDelay;
	public float curBiteHealth = 10f;
	public float maxBiteHealth = 10f;
	private bool isFloatBounce = false;
	private bool isFishing = false;
	private GameObject floatPrefab;
	private GameObject floatFishingLinePrefab;
	private LineWave floatLineRenderAnimation;
	private ItemMotor floatMotor;
	private Transform rodEndPoint;
	private bool isUsing = false;
	private bool readyToFire = false;
	/// <summary>
	/// Counts down only while not fishing and is clamped to exactly 0; Throw needs it at 0.
	/// </summary>
	private float attackTimer;
	[Header("Fishing Loot")]
	public LootDrop[] loot = new LootDrop[0];
	private GameObject hookFishingLinePrefab;
	private GameObject hookPrefab;
	private LineWave hookLineRenderAnimation;
	private Transform hookEndPoint;
	private ItemMotor hookMotor;
	private Health lastAttackedHealth;
	private GameObject fishLoot;

	private void OnEnable()
	{
		StartCoroutine(Initialize());
	}

	IEnumerator Initialize()
	{
		yield return new WaitForEndOfFrame();
		label.text = baitsCount.ToString();
		// Every enable forces a one-second wait before the first cast is possible.
		attackTimer = 1;
	}

	int baitsCount { get { return inventory.Count("Bait"); } }

	private void Update()
	{
		if (!isFishing)
		{
			// The timer only runs while no cast is out: a coolDown of 3 set in Throw starts
			// counting only after the cast ends. readyToFire turns on once the timer passes below
			// zero.
			if (attackTimer > 0)
				attackTimer -= Time.deltaTime;

			if (attackTimer < 0)
			{
				attackTimer = 0;
				readyToFire = true;
			}
		}

		// Rod string managment
		if (floatFishingLinePrefab != null && rodEndPoint != null && floatPrefab != null && floatLineRenderAnimation != null)
		{
			// Each frame the float line is anchored at the rod tip and stretched to the float.
			// Past maxFishingDistance, the cast is dropped and the cooldown indicator is shown.
			floatFishingLinePrefab.transform.position = rodEndPoint.position;
			floatFishingLinePrefab.transform.rotation = Quaternion.LookRotation(floatPrefab.transform.position - rodEndPoint.position, Vector3.up);
			floatLineRenderAnimation.lengh = Vector3.Distance(rodEndPoint.position, floatPrefab.transform.position);

			if (floatLineRenderAnimation.lengh > maxFishingDistance)
				DisableFloat(true);
		}

		// The hook line is anchored at the hook's end point and stretched to the float.
		if (hookFishingLinePrefab != null && hookEndPoint !=null && hookPrefab != null && hookLineRenderAnimation != null)
		{
			hookFishingLinePrefab.transform.position = hookEndPoint.position;
			hookFishingLinePrefab.transform.rotation = Quaternion.LookRotation(floatPrefab.transform.position - hookEndPoint.position, Vector3.up);
			hookLineRenderAnimation.lengh = Vector3.Distance(floatPrefab.transform.position, hookEndPoint.position);
		}
	}

	private void Firing (Ray ray)
	{
		base.Pressed(ray);

		isUsing = false;
		RaycastHit raycastHit;
		// A press counts as using something, and not as fishing, when the block under the ray
		// passes VerifyUsable. It also counts when an object is hit while not mounted and that
		// object is not tagged Enemy, Animal or NPC. Hits on those tags, and every object hit
		// while mounted, go on to Shoot.
		if (Physics.Raycast(ray, out raycastHit, reach, hitLayers))
		{
			if (terrain.RayCastForSolid(ray.origin, raycastHit.point))
			{
				BlockHit curBlockHit = HitBlocks(ray.origin, ray.direction);
				isUsing = UseBlock.instance.VerifyUsable(curBlockHit);
			}
			else 
			{
				GameObject hitObject = raycastHit.collider.gameObject;
				if (!PlayerMounted.mounted)
				{
					isUsing = !(hitObject.CompareTag("Enemy") || hitObject.CompareTag("Animal") || hitObject.CompareTag("NPC"));
				}
			}
		} 
		else 
		{
			BlockHit curBlockHit = HitBlocks(ray.origin, ray.direction);
			isUsing = UseBlock.instance.VerifyUsable(curBlockHit);
		}
		if (!isUsing) Shoot();
	}

	private void Shoot()
	{
		// A cast also needs at least one OnThrow listener, such as an enabled FishRod; without
		// one, a press does nothing while not fishing.
		if (!isFishing && readyToFire && OnThrow != null) 
		{
			Throw();
		}
		else if (isFishing)
		{
			Take();
		}
	}

	private void Throw()
	{
		// The count is read before items are consumed, so with one bait the label drops to 0.
		int count = baitsCount;
		if (attackTimer == 0 && count > 0)
		{
			readyToFire = false;
			attackTimer = coolDown;

			inventory.Consume();
			inventory.Consume("Bait");

			OnThrow();

			StartCoroutine(ThrowFloat());

			label.text = (count - 1).ToString();

			// Bite health is reset to full for every new cast.
			curBiteHealth = maxBiteHealth;
		}
	}

	private void Take()
	{
		// Loot is rolled only while the float is bouncing after a bite; reeling in at any other
		// time just ends the cast.
		if (isFloatBounce) DropLoot();

		DisableFloat(true);
	}

	IEnumerator ThrowFloat()
	{
		rodEndPoint = fishRodHandTool.GetComponentInChildren<FishRod>().endPoint;
		yield return new WaitForSeconds(floatThrowDelay);
		floatPrefab = Instantiate(floatObject, rodEndPoint.position, Quaternion.identity) as GameObject;
		floatFishingLinePrefab = Instantiate(floatFishingLine, rodEndPoint.position, Quaternion.identity) as GameObject;
		floatLineRenderAnimation = floatFishingLinePrefab.GetComponentInChildren<LineWave>();
		floatFishingLinePrefab.transform.position = rodEndPoint.position;
		floatFishingLinePrefab.transform.rotation = Quaternion.LookRotation(floatPrefab.transform.position - rodEndPoint.position, Vector3.right);
		floatLineRenderAnimation.lengh = Vector3.Distance(rodEndPoint.position, floatPrefab.transform.position);
		floatMotor = floatPrefab.GetComponent<ItemMotor>();
		// The float is launched along the camera's forward direction at floatForce; the hook
		// follows at hookForce and is joined to the float's motor.
		floatMotor.velocity = Camera.main.transform.forward * floatForce;
		SpawnHook();
		Float floatComp = floatPrefab.GetComponent<Float>();
		floatComp.input = this;
	}

	private void SpawnHook()
	{
		hookPrefab = Instantiate(hookObject, rodEndPoint.position, Quaternion.identity) as GameObject;
		Hook hookComp = hookPrefab.GetComponent<Hook>();
		hookEndPoint = hookComp.endPoint;
		hookComp.input = this;
		hookFishingLinePrefab = Instantiate(hookFishingLine, hookEndPoint.position, Quaternion.identity) as GameObject;
		hookLineRenderAnimation = hookFishingLinePrefab.GetComponentInChildren<LineWave>();
		hookFishingLinePrefab.transform.position = hookEndPoint.position;
		hookFishingLinePrefab.transform.rotation = Quaternion.LookRotation(floatPrefab.transform.position - hookEndPoint.position, Vector3.right);
		hookLineRenderAnimation.lengh = Vector3.Distance(floatPrefab.transform.position, hookEndPoint.position);
		hookMotor = hookPrefab.GetComponent<ItemMotor>();
		hookMotor.joinedObject = floatMotor;
		hookMotor.velocity = Camera.main.transform.forward * hookForce;

		SetUpHpBar(true);
		if (biteHpValue != null) biteHpValue.UpdateStat(curBiteHealth, maxBiteHealth);

		// isFishing is set only once the hook exists, so during floatThrowDelay a press neither
		// casts again nor reels in.
		isFishing = true;
	}

	private void DropLoot()
	{        
		// Random.Range gives 0 to 99 here; with chance 50, the values 0 to 50 succeed, which is 51
		// in 100. On success, the biting creature is despawned, its fishingLoot spawns near the
		// rod tip to be auto-collected, and then the loot table is rolled as well.
		int catchNr = Random.Range(0, 100);
		if (catchNr <= chance)
		{ // A fish gets caught
			lastAttackedHealth.Dispawn();
			if (lastAttackedHealth.fishingLoot != null)
			{
				fishLoot = lastAttackedHealth.fishingLoot;
				int count = 1;
				GameObject go = Instantiate(fishLoot, rodEndPoint.transform.position + Random.insideUnitSphere * 0.3f, Quaternion.identity) as GameObject;
				go.SendMessage("SetCount", count);
				go.SendMessage("SetPickup", true);
				go.SendMessage("AutoCollect", inventory.transform);
			}
		}
		else if (catchNr > chance) return;

		Debug.Log("Trying to obtain loot with chance: " + catchNr + "/" + chance);

		// Only the first entry that passes its probability roll spawns, because the loop breaks
		// after it.
		foreach (LootDrop lootItem in loot)
		{
			if (lootItem.prefab != null && Random.value < lootItem.probability)
			{
				// The upper bound of integer Random.Range is exclusive, so a count of 3 yields 1
				// or 2.
				int count = Random.Range(1, lootItem.count);
				GameObject go = Instantiate(lootItem.prefab, rodEndPoint.transform.position + Random.insideUnitSphere * 0.3f, Quaternion.identity) as GameObject;
				go.SendMessage("SetCount", count);
				go.SendMessage("SetPickup", true);
				go.SendMessage("AutoCollect", inventory.transform);
				break;
			}
		}
	}

	IEnumerator Fishing()
	{
		isFloatBounce = true;
		StartCoroutine("FloatBounce");
		// isFloatBounce stays set for this random window, which stops repeated bites from
		// restarting it.
		yield return new WaitForSeconds(floatBounceTime.GetRandomValue());
		StopCoroutine("FloatBounce");
		isFloatBounce = false;
	}

	IEnumerator FloatBounce()
	{
		AudioSource sound = floatPrefab.GetComponent<AudioSource>();
		while (true) 
		{
			// Each bounce pushes the float down along the camera's up axis by a random force, then
			// waits a random interval.
			if (floatMotor != null) floatMotor.velocity = -Camera.main.transform.up * floatBounceForce.GetRandomValue();
			sound.Play();
			yield return new WaitForSeconds(floatBounceAmplitude.GetRandomValue());
		}
	}

	public void Bite(float damage, Health from)
	{
		lastAttackedHealth = from;
		if (!isFloatBounce) StartCoroutine("Fishing");

		// Negative damage drains the bar. With a maximum of 10, bites of -4 leave 6, then 2, then
		// -2, and the last one ends the cast.
		curBiteHealth += damage;
		if (biteHpValue != null) biteHpValue.UpdateStat(curBiteHealth, maxBiteHealth);
		if (curBiteHealth <= 0) DisableFloat(true);
	}

	public void SetUpHpBar(bool enabled)
	{
		if (displayValues.biteBackHpDisplay != null) displayValues.biteBackHpDisplay.SetActive(enabled);
		if (displayValues.biteEmptyHpDisplay != null) displayValues.biteEmptyHpDisplay.SetActive(enabled);
		if (displayValues.biteFullHpDisplay != null) displayValues.biteFullHpDisplay.SetActive(enabled);
	}

	private void OnDisable()
	{
		// Disabling removes the cast without showing the cooldown indicator.
		DisableFloat(false);
	}

	public void DisableFloat(bool cdIndicator)
	{
		if (floatPrefab != null) Destroy(floatPrefab);
		if (floatFishingLinePrefab != null) Destroy(floatFishingLinePrefab);
		if (hookFishingLinePrefab != null) Destroy(hookFishingLinePrefab);
		if (hookPrefab != null) Destroy(hookPrefab);
		if (indicator != null && cdIndicator) indicator.AutoIndicator(coolDown, iconName);
		isFishing = false;
		// Stopping by name works here because both coroutines were started with strings.
		StopCoroutine("FloatBounce");
		StopCoroutine("Fishing");
		isFloatBounce = false;
		SetUpHpBar(false);
	}

	public delegate void ThrowAction ();
	public static event ThrowAction OnThrow;
}
