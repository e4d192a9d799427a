/*
 * Tracks an enemy's health and handles hits and death. Attacked applies per-type damage modifiers,
 * makes this mob and nearby NPCs angry at a player or pet attacker, and records each attacker's
 * share of the damage. It then passes the adjusted amount to AddjustCurrentHealth. That method
 * clamps health, spawns floating numbers, and at zero fires OnDeath, clears timed effects and
 * hands out experience by damage share. UpdateBars redraws the bar, pending-damage bar, HP text
 * and effect particles after each change, while the Heal coroutine started in Start regenerates
 * health every unpaused second until killed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Blocksters.Terrain;
using chunk = Blocksters.Terrain.chunk;

/* USED FOR ENEMY HEALTH
 */

public class Health : HealthBase {
	/* CONTAINS THE INVENTORY HEALTH MODIFIER
	 * HAS 4 INFO STATMENTS:
	 * CURRENT HEALTH
	 * MAX HEALTH
	 * HEALTH REGEN SPEED
	 * AND THE HEALTH BAR TO DISPLAY
	 */
	public float 			curHealth;
	public float			maxHealth;
	public float			maxHealthModifier;
	public float			healthRecoverySpeed;
	public GameObject 	hitLable;
	/// <summary>
	/// Running sum of damage taken while alive, kept negative like adj, so an attacker's negative
	/// entry in damagedBy divided by it gives a positive share.
	/// </summary>
	protected float totalDamage;
	public GameObject	expLable;
	public GameObject specialLoot;
	public GameObject fishingLoot;
	/// <summary>
	/// Each entry is rolled independently in DropLoot, so several drops can come from one kill.
	/// </summary>
	public LootDrop[]	loot = new LootDrop[0];
	public int specialLootMobLvl = 70;

	protected GameObject objSpawn;
	public int 			SpawnerID;
	public byte mobID;
	public GameObject	barObject;
	protected GameObject	damageBar;
	protected GameObject poisonParticlesPrefab;
	protected GameObject  fireParticlesPrefab;
	protected GameObject  darknessParticlesPrefab;
	protected GameObject  iceParticlesPrefab;
	protected GameObject  lightingParticlesPrefab;
	protected GameObject  magicParticlesPrefab;
	public UILabel		HPLabel;
	public UILabel		NameLabel;
	protected float			healthBarLength;
	protected bool	killed;
	public	bool	angry;
	/// <summary>
	/// Attacker whose OnDeath currently has RemoveAngry subscribed; AngryDeath uses it to
	/// unsubscribe when this mob dies first.
	/// </summary>
	private HealthBase angryAt;
	/// <summary>
	/// The 400 default is replaced in Start by the bar's own x scale, which is the width that a
	/// full health bar represents.
	/// </summary>
	protected float			barObjectSize = 400f;
	public	string	nameOverride = string.Empty;
		
	protected UISlicedSprite damageBarSprite;
	protected UIWidget	widget;
	protected Color		goodHealthLvl = new Color(0f, 1f, 0f, 1.0f);
	protected Color		normalHealthLvl = new Color(1.0f, 1.0f, 0f, 1.0f);
	protected Color 	lowHealthLvl = new Color(1.0f, 0f, 0f, 1.0f);
	protected Color 	damageBarColor = new Color(1.0f, 0.5f, 0f, 1f);
	protected Color		nameColor;
	protected BehaviourController behave;
	/// <summary>
	/// Damage (negative) dealt by each attacker, used at death to decide who earned experience.
	/// </summary>
	protected Dictionary<HealthBase, float> damagedBy;
	/// <summary>
	/// Latches true once any player or pet has passed a 25% damage share; NotifyDeath drops loot
	/// only when it is set.
	/// </summary>
	protected bool shouldDropLoot = false;
	/// <summary>
	/// Type of the most recent hit, which picks the particle prefab shown while timed damage is
	/// pending.
	/// </summary>
	protected InvEffect.Identifier effected;
	protected PetExperience experience;
	protected PlayerMounted playerMount;
	protected Mount mount;
	/// <summary>
	/// Remembered so that NotifyDeath can report the killing item to MasterDatabase.OnKilled.
	/// </summary>
	protected InvBaseItem lastItemHitBy;
	
	/// <summary>
	/// Effective maximum, used by every clamp, ratio and label; for example maxHealth 100 with
	/// modifier 20 gives 120.
	/// </summary>
	public float	_maxHealth { get { return maxHealth + maxHealthModifier; } }
	
    public InvEffect[] effects = new InvEffect[0];

    /// <summary>
    /// The dictionary must exist before any hit, because Attacked skips share tracking while it is
    /// null.
    /// </summary>
    protected virtual void Awake() {
        damagedBy = new Dictionary<HealthBase, float>();
        InitDamageBar();
    }

    /// <summary>
    /// Clones the mob manager's damage bar prefab onto the health bar's parent with the same local
    /// transform, so both bars overlap. The pivot is Left for an unrotated bar and Right for a
    /// rotated one, keeping the growth direction consistent with a flipped bar.
    /// </summary>
    protected void InitDamageBar() {
        // damage bar
        if (damageBar == null){
            damageBar = Instantiate(MasterDatabase.instance.mobManager.damageBarPrefab) as GameObject;
            Transform t = damageBar.transform, original = barObject.transform;
            t.parent = original.parent;
            t.localPosition = original.localPosition;
            t.localRotation = original.localRotation;
            t.localScale = original.localScale;

            var sprite = damageBar.GetComponent<UISlicedSprite>();
            sprite.pivot = original.localRotation == Quaternion.identity ? UIWidget.Pivot.Left : UIWidget.Pivot.Right;
        }
    }
	/// <summary>
	/// The mount-change subscription made here is undone in OnDisable. If mobID was not set
	/// beforehand, it is parsed from the object name with "(Clone)" stripped, or from nameOverride
	/// when that is set. A name that is not a MOBTypes value throws ArgumentException, and the raw
	/// name is then shown untranslated.
	/// </summary>
	protected override void Start () {
        base.Start();
		experience 	= gameObject.GetComponent<PetExperience>();
		behave 		= GetComponent<BehaviourController>();
		objSpawn 	= GameObject.FindWithTag("Spawner");			
		
		playerMount = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerMounted>();
		mount 		= gameObject.GetComponent<Mount>();
		
		PlayerMounted.OnMounted += UpdateMountBars;
		
        barObjectSize = barObject.transform.localScale.x;
		widget = barObject.GetComponent<UIWidget>();
		widget.color = goodHealthLvl;
		nameColor = NameLabel.color;
		StartCoroutine(Heal());
		UpdateBars();
		string trimName = name.Replace("(Clone)", string.Empty);
        if (nameOverride != string.Empty) {
            trimName = nameOverride;
        }
		try {
			if (mobID == 0) mobID = (byte)Helper.ParseEnum<chunk.MOBTypes>(trimName);
			NameLabel.text = com.quavarex.i18n.T.Mobs(trimName);
		} catch (System.ArgumentException e){
			Debug.LogWarning("Expected Warning:\n" + e.Message);
			Debug.LogWarning("Using name: " + trimName);
			NameLabel.text = trimName;
		}
	}
	
	
	
	public override float GetHealth () {
		return curHealth;
	}

	public override float GetMaxHealth () {
        return _maxHealth;
	}
	
	public string GetName () {
		return NameLabel.text;
	}
	
	// HEALS ENEMY
	public IEnumerator Heal () {
		while (!killed) {
		    do yield return new WaitForSeconds(1f);
		    while (Inventory.isPaused);
			if(curHealth < _maxHealth && !killed)
			{
				AddjustCurrentHealth(healthRecoverySpeed);
			}
		}
	}
	
	/// <summary>
	/// Runs when the attacker this mob was angry at dies: restores the name colour, drops the
	/// own-death hook and clears timed effects.
	/// </summary>
	private void RemoveAngry () {
		angry = false;
		NameLabel.color = nameColor;
		OnDeath -= AngryDeath;
        ClearTimedEffects();
	}
	
	private void AngryDeath () {
		if (angryAt != null) angryAt.OnDeath -= RemoveAngry;
		angryAt = null;
	}
	
	public override bool IsDead () {
		return killed;
	}
	
	/// <summary>
	/// Ignored while already angry or when the behaviour has joinedWizard, so a mob keeps its first
	/// target.
	/// </summary>
	public void HeardBattleCry (HealthBase health) {
		if (!angry && !behave.joinedWizard) {
			health.OnDeath += RemoveAngry;
			angryAt = health;
			OnDeath += AngryDeath;
			angry = true;
		}
	}
	
	/// <summary>
	/// Alerts every other NPC-tagged Health within a radius of 20 of this mob, passing along the
	/// same attacker.
	/// </summary>
	public void BattleCry (HealthBase health) {
		if (behave.joinedWizard)
			return;

		Collider[] lol = Physics.OverlapSphere(transform.position, 20.0f);
		foreach(Collider c in lol) {
			if(c.gameObject.CompareTag("NPC")) {
				Health h = c.GetComponent<Health>();
				if (h != null && h.gameObject != gameObject){
                    h.HeardBattleCry (health);
				}
			}
		}
	}

	/// <summary>
	/// Effects whose id matches the hit type change the damage in array order: Added adds, Percent
	/// multiplies. For example, -10 with Added 3 gives -7, and Percent 0.5 then gives -3.5. Falling
	/// damage skips these modifiers.
	/// </summary>
	public override void Attacked (float adj, HealthBase from, InvBaseItem hitBy, InvEffect.Identifier type = InvEffect.Identifier.NormalDamage) {
        lastItemHitBy = hitBy;
        effected = type;
		if (type != InvEffect.Identifier.Falling && effects.Length > 0){
			// modify damage based on effects
			foreach (InvEffect mod in effects){
				if (mod.id == type){
					if (mod.modifier == InvEffect.Modifier.Added){
						
						adj += mod.amount;
					} else if (mod.modifier == InvEffect.Modifier.Percent){
						
						adj *= mod.amount;
					}
				}
			}
		}
		
		// Only a hit that does damage (adj < 0) from a Player or Pet starts anger, and an NPC that
		// becomes angry also spreads it with BattleCry.
		if (from != null && (from.gameObject.CompareTag("Player") || from.gameObject.CompareTag("Pet"))){
			if (!angry && adj < 0) {
				if (gameObject.CompareTag("NPC"))
                    BattleCry(from);
				from.OnDeath += RemoveAngry;
				angryAt = from;
				OnDeath += AngryDeath;
				angry = true;
			}
		}
		
        if (damagedBy != null && !killed && adj < 0){
            // Caps the recorded damage at the health that is left. With curHealth 5 and adj -8, -5
            // is recorded, so overkill does not inflate anyone's share.
            float healthLeft = curHealth > -adj ? adj : -curHealth;
		    if (from != null) {
		        if (!damagedBy.ContainsKey(from)) damagedBy[from] = healthLeft;
		        else damagedBy[from] += healthLeft;
		    }
		    totalDamage += healthLeft;
		}
		AddjustCurrentHealth(adj);
	}
	
	/// <summary>
	/// Does nothing on an inactive or killed object. Negative changes show a red label with the
	/// value floored (for example -3.4 shows -4), and positive changes show a half-size green
	/// "+x.x" label.
	/// </summary>
	public override void AddjustCurrentHealth (  float adj	) {
		if (gameObject.activeInHierarchy == false) 
			return;
		
		if (killed == true)  
			return;
		
		curHealth += adj;
		if (hitLable != null && adj != 0){
			GameObject lable = Instantiate(hitLable, new Vector3(this.transform.position.x + Random.Range(-0.5f, 0.5f), this.transform.position.y, this.transform.position.z + Random.Range(-0.5f, 0.5f)), this.transform.rotation) as GameObject;
			lable.transform.parent = this.transform;
						 
						
			if(adj < 0f)
			{
				lable.SendMessage ("SetLable", Mathf.FloorToInt(adj).ToString(),SendMessageOptions.DontRequireReceiver); //Adds the adjustment value to the floating text lable
				lable.SendMessage("SetColor", Color.red, SendMessageOptions.DontRequireReceiver);
			} else {
				lable.transform.localScale *= 0.5f;
				lable.SendMessage ("SetLable", "+" + adj.ToString("F1"), SendMessageOptions.DontRequireReceiver); //Adds the adjustment value to the floating text lable
				lable.SendMessage("SetColor", Color.green, SendMessageOptions.DontRequireReceiver);
			} 
		}
			
		//Death Stuff
		if (curHealth >= _maxHealth)  curHealth = _maxHealth;
		
		// The death branch runs only once, because killed is set here and checked at the top of
		// the method.
		if (curHealth <= 0) { 
            ActivateOnDeath();
            ClearTimedEffects();
			killed = true;
            if (damagedBy != null){
                foreach (HealthBase target in damagedBy.Keys) {
                    if (target == null) continue;
                    if (target is PlayerHealth || target is PetHealth){
                        // exp to players who did more then 25%
                        float percentage = damagedBy[target]/totalDamage;
                        if (!shouldDropLoot) shouldDropLoot = percentage > 0.25f;
                        // Experience is granted to this target only while the latch is true, and
                        // only if the behaviour gives a positive amount. It goes to Experience if
                        // present, otherwise to PetExperience.
                        if (behave != null && behave.experienceGain > 0 && shouldDropLoot){
                            int exp = behave.experienceGain;
                            Experience exper = target.GetComponent<Experience>();
                            if (exper != null){
                                exper.AddjustCurrentExperience(exp); //Adds a value to the killers experience
                            } else {
                                PetExperience petExper = target.GetComponent<PetExperience>();
                                if (petExper != null) petExper.AddjustCurrentExperience(exp);
                            }
                            if (expLable != null) {
                                GameObject lable = Instantiate(expLable, new Vector3(transform.position.x + Random.Range(-0.5f, 0.5f), transform.position.y, transform.position.z + Random.Range(-0.5f, 0.5f)), transform.rotation) as GameObject;
                                lable.transform.parent = transform;
                                lable.transform.localScale *= 1.5f;
                                lable.SendMessage ("SetLable", "+" + Mathf.FloorToInt(exp), SendMessageOptions.DontRequireReceiver); //Adds the adjustment value to the floating text lable
                                lable.SendMessage("SetColor", Color.yellow, SendMessageOptions.DontRequireReceiver);
                            }
                        }
                    }
                }
            }
        }
        UpdateBars();
	}
    /// <summary>
    /// Removes the mob without giving experience: it fires OnDeath, marks it killed and runs
    /// NotifyDeath, which drops loot only if the latch is already set.
    /// </summary>
    public void Dispawn() {
        ActivateOnDeath();
        killed = true;
        NotifyDeath(false);
    }
	/// <summary>
	/// Bar width is barObjectSize times the health ratio; for example 400 with 30/100 gives 120.
	/// The colour is green at 66% or above, yellow above 33%, and red otherwise.
	/// </summary>
	public virtual void UpdateBars() {
		if(barObject != null && widget != null && HPLabel != null)
		{
			healthBarLength = (barObjectSize) * (curHealth/_maxHealth);
			
			if(healthBarLength > barObjectSize) healthBarLength = barObjectSize;
			
			if (curHealth >= (_maxHealth * 0.66f)){
				widget.color = goodHealthLvl;
				HPLabel.color = goodHealthLvl;
			} else if(curHealth > (_maxHealth * 0.33f) && curHealth < (_maxHealth * 0.66f)){
				widget.color = normalHealthLvl;
				HPLabel.color = normalHealthLvl;
			} else {
				widget.color = lowHealthLvl;
				HPLabel.color = lowHealthLvl;
			}
			
			if(healthBarLength > 0)
			{
				if(barObject != null){
					Vector3 scale = barObject.transform.localScale;
					scale.x = healthBarLength;
					barObject.transform.localScale = scale;
					HPLabel.text = Mathf.FloorToInt(curHealth) + "/" +  Mathf.FloorToInt(_maxHealth);
                    if (damageBar != null){
                        // Shows pending timed damage as a second bar, capped at the health bar's
                        // width and hidden at 1 or below. For example, width 400, max 100 and 10
                        // pending give 40.
                        float damageBarLength = Mathf.Max(Mathf.Min(barObjectSize * (totalTimedDamage / _maxHealth), healthBarLength), 0f);
                        damageBar.SetActive(damageBarLength > 1f);
                        scale = damageBar.transform.localScale;
                        scale.x = damageBarLength;
                        damageBar.transform.localScale = scale;
                        Vector3 pos = damageBar.transform.localPosition;
                        pos.x = barObject.transform.localScale.x * -0.5f;
                        damageBar.transform.localPosition = pos;
                    }

				    // Only the first matching branch runs on each call, and a prefab is created
				    // only if none of that kind exists yet. Acid reuses the fire prefab and
				    // Allergy reuses the poison one.
				    if(totalTimedDamage > 0f)
				    {
					    if(poisonParticlesPrefab == null	&& effected == InvEffect.Identifier.PoisonDamage)
					    {
						    poisonParticlesPrefab = Instantiate(MasterDatabase.instance.mobManager.poisonDamagePrefab, transform.position, transform.rotation) as GameObject;
						    poisonParticlesPrefab.transform.parent = gameObject.transform;
					    } 
					    else if(fireParticlesPrefab == null	&& effected == InvEffect.Identifier.FireMagic)
					    {
						    fireParticlesPrefab = Instantiate(MasterDatabase.instance.mobManager.fireDamagePrefab, transform.position, transform.rotation) as GameObject;
						    fireParticlesPrefab.transform.parent = gameObject.transform;
					    }
					    else if(fireParticlesPrefab == null	&& effected == InvEffect.Identifier.AcidDamage)
					    {
						    fireParticlesPrefab = Instantiate(MasterDatabase.instance.mobManager.fireDamagePrefab, transform.position, transform.rotation) as GameObject;
						    fireParticlesPrefab.transform.parent = gameObject.transform;
					    }
					    else if(poisonParticlesPrefab == null	&& effected == InvEffect.Identifier.AllergyDamage)
					    {
						    poisonParticlesPrefab = Instantiate(MasterDatabase.instance.mobManager.poisonDamagePrefab, transform.position, transform.rotation) as GameObject;
						    poisonParticlesPrefab.transform.parent = gameObject.transform;
					    }
					    else if(darknessParticlesPrefab == null	&& effected == InvEffect.Identifier.DarkMagic)
					    {
						    darknessParticlesPrefab = Instantiate(MasterDatabase.instance.mobManager.darkDamagePrefab, transform.position, transform.rotation) as GameObject;
						    darknessParticlesPrefab.transform.parent = gameObject.transform;
					    }
					    else if(iceParticlesPrefab == null	&& effected == InvEffect.Identifier.IceMagic)
					    {
						    iceParticlesPrefab = Instantiate(MasterDatabase.instance.mobManager.iceDamagePrefab, transform.position, transform.rotation) as GameObject;
						    iceParticlesPrefab.transform.parent = gameObject.transform;
					    }
					    else if(lightingParticlesPrefab == null	&& effected == InvEffect.Identifier.LightningMagic)
					    {
						    lightingParticlesPrefab = Instantiate(MasterDatabase.instance.mobManager.lightingDamagePrefab, transform.position, transform.rotation) as GameObject;
						    lightingParticlesPrefab.transform.parent = gameObject.transform;
					    }
					    else if(magicParticlesPrefab == null	&& effected == InvEffect.Identifier.Magic)
					    {
						    magicParticlesPrefab = Instantiate(MasterDatabase.instance.mobManager.magicDamagePrefab, transform.position, transform.rotation) as GameObject;
						    magicParticlesPrefab.transform.parent = gameObject.transform;
					    }
				    } else {
						ClearEffectParticles();
					}
				}
			} else {
				// At zero width the bar and label are hidden and any effect particles are
				// destroyed.
				barObject.SetActiveRecursively(false);
				HPLabel.gameObject.SetActiveRecursively(false);
                if (damageBar != null) damageBar.SetActive(false);
				
				ClearEffectParticles();
			}
		}
		UpdateMountBars(gameObject);
	}
	
	/// <summary>
	/// Forwards health to the mount UI only when this object is the one the player is currently
	/// mounted on.
	/// </summary>
	public void UpdateMountBars (GameObject obj) {
		if(playerMount != null && mount != null && PlayerMounted.mounted == gameObject) {
			playerMount.UpdateHealth(curHealth, _maxHealth, GetName(), obj);
		}
	}
	public void ClearPoisonParticles()
	{
		if(poisonParticlesPrefab != null)
			Destroy (poisonParticlesPrefab);
	}
	public void ClearFireParticles()
	{
		if(fireParticlesPrefab != null)
			Destroy(fireParticlesPrefab);
	}
	public void ClearDarknessParticles()
	{
		if(darknessParticlesPrefab != null)
			Destroy(darknessParticlesPrefab);
	}
	public void ClearIceParticles()
	{
		if(iceParticlesPrefab != null)
			Destroy(iceParticlesPrefab);
	}
	public void ClearLightingParticles()
	{
		if(lightingParticlesPrefab != null)
			Destroy(lightingParticlesPrefab);
	}
	public void ClearMagicParticles()
	{
		if(magicParticlesPrefab != null)
			Destroy(magicParticlesPrefab);
	}
	public void ClearEffectParticles()
	{
		ClearPoisonParticles();
		ClearFireParticles();
		ClearDarknessParticles();
		ClearIceParticles();
		ClearLightingParticles();
		ClearMagicParticles();
	}
	
		
	/// <summary>
	/// Tells the spawner which SpawnerID died and disables the CharacterController. Loot and the
	/// OnKilled report happen only when the loot latch was set at death.
	/// </summary>
	public virtual void NotifyDeath (bool isPlayer) {
		string trimName = name.Replace("(Clone)", string.Empty);
		if (objSpawn != null){
			objSpawn.BroadcastMessage("killEnemy", SpawnerID);
		}
		
		CharacterController c = GetComponent<CharacterController>();
		if (c != null) c.enabled = false;
		
		if (shouldDropLoot) {
			DropLoot ();
			MasterDatabase.instance.OnKilled(mobID, lastItemHitBy);
        }
		Analytics.LogEvent("Kill Enemy", "type:" + trimName);
	}

	/// <summary>
	/// Stores the value that NotifyDeath sends to the spawner.
	/// </summary>
	void setName(int sName) {
		SpawnerID = sName;
	}
	
	public void setID(byte id) {
		mobID = id;
	}
	
	// LOOT
	public virtual void DropLoot () {
		foreach (LootDrop lootDrop in loot) {
            if (lootDrop.prefab != null && Random.value < lootDrop.probability) {
                int count = Random.Range(1, lootDrop.count);
                GameObject lootObject = Instantiate(lootDrop.prefab, transform.position + Random.insideUnitSphere * 0.3f, transform.rotation) as GameObject;
                lootObject.SendMessage("SetCount", count);
                lootObject.SendMessage("SetPickup", true); // pop out a bit, so the pickup isn't instantly triggered
            }
        }

        var mobLvl = GetComponent<MobLvl>();
        if (TerrainLoader.Mode != chunk.WorldMode.Fantasy && specialLoot != null && mobLvl != null && mobLvl.lvl >= specialLootMobLvl){
            GameObject lootObject = Instantiate(specialLoot, transform.position + Random.insideUnitSphere * 0.3f, transform.rotation) as GameObject;
            lootObject.SendMessage("SetCount", 1);
            lootObject.SendMessage("SetPickup", true); // pop out a bit, so the pickup isn't instantly triggered
        }
		// drop ticket
		SendMessageUpwards("TryDropTicket", transform, SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Undoes the OnMounted subscription made in Start.
	/// </summary>
	protected virtual void OnDisable()
	{
		PlayerMounted.OnMounted -= UpdateMountBars;
	}
}
