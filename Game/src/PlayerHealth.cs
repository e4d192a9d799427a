/*
 * Tracks the player's health, hunger, breath and mana through scaled character attributes and
 * handles damage, death, respawn and sleep. Start sets invincibility by world mode and subscribes
 * OnDamaged and the hunger and breath handlers to the attributes' value-changed events. A hit runs
 * Attacked, then GetAttacked, then AddjustCurrentHealth, which writes the health attribute;
 * OnDamaged reacts to that change and runs the death sequence once, guarded by ifDie. The hittable
 * flag blocks damage while it is false. Start, respawn and Immortal clear it, and a coroutine sets
 * it back after a delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerHealth : HealthBase {

	public InvEquipment equipment;
	public CharacterAttributeList attributes; 
	public bool vibrateWhenHit;
	public TerrainLoader worldLoader;
	public Transform Player;

	public AudioClip[] damageSounds;
	public AudioClip[] dieSounds;
	public AudioSource damageSound;

	public Shield equippedShield;
	public FlyController flying;
	public GUIShaking guiShaking;
	public DayTimeManager dayTime;
	public MOBManagement mobManager;
	
	/// <summary>
	/// Sphere collider on the equipment object. Its radius tracks the LootDistance stat, it is
	/// disabled on death, and it is re-enabled on respawn.
	/// </summary>
	SphereCollider invCollider;
	/// <summary>
	/// Read once in Start, so each recalculation adds the stat to the unmodified radius instead of
	/// compounding.
	/// </summary>
	float baseInvColliderSize;

	public GameObject sleepPrefab;
	public BedLocator bedLocator;

    public HardcoreMode hardcore;
    public InventoryCollector inventory;

    public override float GetHealth() {
		return attributes.GetScaled(InvStat.Identifier.Health).value;
	}

	public override float GetMaxHealth() {
		return attributes[InvStat.Identifier.Health].maxValue;
	}

	public override bool IsDead() {
		return ifDie;
	}

    /// <summary>
    /// Set when health drops below 1 and cleared only in _RespawnPlayer, so the death sequence and
    /// the hunger and breath feedback run at most once per death.
    /// </summary>
    private bool ifDie = false;
    /// <summary>
    /// Start clears this and, outside Creative, Hittable sets it back two seconds later; in
    /// Creative it stays false.
    /// </summary>
    public bool hittable = true;

	protected override void Start() {
		motor = gameObject.GetComponent<CharacterMotor>();          
		base.Start();

		hittable = false;
		
        if (TerrainLoader.Mode != Blocksters.Terrain.chunk.WorldMode.Creative) {
			attributes.GetScaled(InvStat.Identifier.Health).invincible = false;
			attributes.GetScaled(InvStat.Identifier.Mana).invincible = false;
			attributes.GetScaled(InvStat.Identifier.Breath).invincible = false;
			attributes.GetScaled(InvStat.Identifier.Hunger).invincible = false;
			StartCoroutine(Hittable());
		} else {
			attributes.GetScaled(InvStat.Identifier.Health).invincible = true;
			attributes.GetScaled(InvStat.Identifier.Mana).invincible = true;
			attributes.GetScaled(InvStat.Identifier.Breath).invincible = true;
			attributes.GetScaled(InvStat.Identifier.Hunger).invincible = true;
		}
		// OnDamaged runs on every health change, healing included, and decides by itself whether
		// the player has died.
		attributes.GetScaled(InvStat.Identifier.Health).OnValueChanged += OnDamaged;
        attributes.GetScaled(InvStat.Identifier.Hunger).OnValueChanged += ActivateHungerDamageAction;
        attributes.GetScaled(InvStat.Identifier.Breath).OnValueChanged += ActivateBreathDamageAction;
		invCollider = equipment.GetComponent<SphereCollider>();
		baseInvColliderSize = invCollider.radius;
        attributes.GetMax(InvStat.Identifier.LootDistance).OnMaxValueChanged += CalculateLootDistance;
		// Called once directly so the radius is correct before any LootDistance change event
		// fires.
		CalculateLootDistance();
	}

	public void CalculateLootDistance() {
		// Example: a base radius of 2 plus a LootDistance max of 1.5 gives a radius of 3.5.
		invCollider.radius = baseInvColliderSize + attributes.GetMax(InvStat.Identifier.LootDistance).maxValue;
	}

	/// <summary>
	/// Damage arrives as a negative adj. For normal damage, a shield whose Protect returns true
	/// absorbs the whole hit; otherwise armor is added and the result is capped at -5. HungerMagic
	/// drains hunger instead of health.
	/// </summary>
	public override void Attacked (float adj, HealthBase from, InvBaseItem hitBy, InvEffect.Identifier type = InvEffect.Identifier.NormalDamage) {
        if(TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Creative) {
            return;
        }

        if(type == InvEffect.Identifier.NormalDamage) {
            if(equippedShield != null) {
                if(equippedShield.Protect()) {
                    return;
                }
            }

            adj += attributes[InvStat.Identifier.Armor].maxValue;

            // Caps every normal hit at no less than 5 damage. Example: -12 with armor 4 gives -8,
            // but -12 with armor 10 gives -2, which becomes -5.
            if(adj >= -5) {
                adj = -5;
            }
        }

        if (type == InvEffect.Identifier.HungerMagic) {
            AddjustCurrentHunger(adj);
        } else {
            GetAttacked(adj);
        }
    }

	public void GetAttacked(float adj) {
        if (TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Creative) {
            return;
        }
        AddjustCurrentHealth(adj);
        // Sound, GUI shake, the GetHit broadcast and equipment wear happen only for damage taken
        // while hittable.
        if (hittable && adj < 0) {
            ActivateDamageAction();
            BroadcastMessage("GetHit", adj * 0.001);
            // The loss is scaled by world mode and clamped. Hardcore is adj*0.1 within -50..-1,
            // Survival is adj*0.01 within -25..-1, and other modes are adj*0.01 within -10..-1.
            // Example: a -30 hit wears 3 in Hardcore, but in Survival -0.3 clamps to -1, so it
            // wears 1.
            float durabilityLoss = TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Hardcore ? Mathf.Clamp(adj * 0.1f, -50, -1) : TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Survival ? Mathf.Clamp(adj * 0.01f, -25, -1) : Mathf.Clamp(adj * 0.01f, -10, -1);
            EquipmentDurability(Mathf.CeilToInt(-durabilityLoss));
        }
    }

	public override void AddjustCurrentHealth(float adj) {
		// Zero changes, damage while not hittable, and anything in Creative are ignored. The check
		// below also drops healing while not hittable.
		if(adj == 0 || (!hittable && adj <= 0) || TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Creative)
            return;

        if(hittable) {
            attributes.GetScaled(InvStat.Identifier.Health).value += adj;
        }
    }

    public void AddjustCurrentHunger(float adj) {
        // No mode or hittable check here. The change raises the hunger event, which reaches
        // ActivateHungerDamageAction.
        attributes.GetScaled(InvStat.Identifier.Hunger).value += adj;
    }

    protected override void ActivateDamageAction() {
        if (TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Creative) {
            return;
        }

        PlayDamageSound();

        // The shake flag doubles as a busy marker, so a hit during a running shake starts no
        // second coroutine.
        if (!guiShaking.shake) {
            StartCoroutine(GUIShake());
        }
    }

    private void ActivateHungerDamageAction(float adj) {
        // Runs on any hunger change. It gives damage feedback only while hunger is below 1 and the
        // player is alive.
        if (attributes.GetScaled(InvStat.Identifier.Hunger).value < 1 && !ifDie) {
            ActivateDamageAction();
        }
    }

    private void ActivateBreathDamageAction(float adj) {
        if (attributes.GetScaled(InvStat.Identifier.Breath).value < 1 && !ifDie) {
            ActivateDamageAction();
        }
    }

    public void PlayDamageSound(int index = -1) {
		if (!NGUITools.mute) {
			if (damageSound != null) {
				// An in-range index picks that clip; otherwise one is chosen at random (the int
				// Range excludes its upper bound).
				damageSound.clip = damageSounds[index >= 0 && index < damageSounds.Length ? index : Random.Range(0, damageSounds.Length)];
				damageSound.Play();
			}
		}
	}

	/// <summary>
	/// Applies the same wear to each of six equipment slots.
	/// </summary>
	private void EquipmentDurability(int damage) {
        AdjustDurability(equipment.GetItem(InvBaseItem.Slot.Hat), damage);
        AdjustDurability(equipment.GetItem(InvBaseItem.Slot.Neck), damage);
        AdjustDurability(equipment.GetItem(InvBaseItem.Slot.Pants), damage);
        AdjustDurability(equipment.GetItem(InvBaseItem.Slot.Boots), damage);
		AdjustDurability(equipment.GetItem(InvBaseItem.Slot.Ring), damage);
		AdjustDurability(equipment.GetItem(InvBaseItem.Slot.Shirt), damage);
	}

	private void AdjustDurability(InvGameItem item, int damage) {
		if(item != null && item.durability > 1) {
		    item.count -= damage;
        }
	}

    private IEnumerator GUIShake() {
        // Turns shaking on for one second, then switches both flags off.
        guiShaking.enabled = true;
        guiShaking.shake = true;
        yield return new WaitForSeconds(1);
        guiShaking.shake = false;
        guiShaking.enabled = false;
    }

    private int hearthCount {
        get {
            // Counts "Dragon Heart" items. In Hardcore, having one on death turns a full reset
            // into a level loss.
            return inventory.Count("Dragon Heart", 0);
        }
    }

	public void OnDamaged(float adj) {
        if (TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Creative) {
            return;
        }

        // Death triggers when health falls below 1 and the player isn't already dead. It disables
        // looting, blocks further hits, plays a death sound and applies the mode's penalty.
        if (attributes.GetScaled(InvStat.Identifier.Health).value < 1 && !ifDie) {
			invCollider.enabled = false;
			ifDie = true;
			hittable = false;
            if (!NGUITools.mute) {
                damageSound.clip = dieSounds[Random.Range(0, dieSounds.Length)];
                damageSound.Play();
            }
            // Stays empty unless the mode is Hardcore or Survival.
            string dieUITest = string.Empty;
            if (TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Hardcore) {
                // With a heart: one is collected with -1, the inventory drops and the level goes
                // down. Without one: the inventory drops, the world is reset and the die panel
                // shows Game Over.
                if(hearthCount > 0) {
                    inventory.Collect("Dragon Heart", 0, -1);
                    inventory.DropAll();
                    GetComponent<Experience>().LvlDown();
                    dieUITest = com.quavarex.i18n.T.UI("Leveling down...");
                } else {
                    inventory.DropAll();
                    hardcore.HardcoreReset();
                    dieUITest = com.quavarex.i18n.T.UI("Game Over");
                    GameObject.FindGameObjectWithTag("Settings").SendMessage("OverrideDiePanelButton");
                }
            }
            else if(TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.Survival) {
                GetComponent<Experience>().LostExpSurvival();
                dieUITest = com.quavarex.i18n.T.UI("Losing experience...");
                inventory.DropAll();
            }
            PlayerMounted.UnMount();
            GameObject.FindGameObjectWithTag("Settings").SendMessage("DiePanel", dieUITest);
            ActivateOnDeath();
            ClearTimedEffects();
        }
    }

	private void _RespawnPlayer() {
        // Fades the screen back, clears death state, sends Respawn and recovers all four
        // attributes. It then stops flying, returns the UI to game mode and re-enables looting.
        Debug.Log("Respawning player");

        GameObject[] fadeObjs = GameObject.FindGameObjectsWithTag("Fade");
        foreach (GameObject fadeObj in fadeObjs) {
            FadeDie f = fadeObj.GetComponent<FadeDie>();
            f.FadeBack(2f);
        }

        ifDie = false;
		SendMessage("Respawn");
		attributes.GetScaled(InvStat.Identifier.Health).Recover();
		attributes.GetScaled(InvStat.Identifier.Mana).Recover();
		attributes.GetScaled(InvStat.Identifier.Breath).Recover();
        attributes.GetScaled(InvStat.Identifier.Hunger).Recover();

		flying.StopFlying();
		// The player stays unhittable from death until two seconds after respawn.
		StartCoroutine (Hittable());
		GameObject.FindGameObjectWithTag("Settings").SendMessage("GameMode");
		invCollider.enabled = true;
	}

	/// <summary>
	/// The plain respawn also costs experience when IfPremium.Enabled() is false;
	/// RewardedRespawnPlayer skips that.
	/// </summary>
	private void RespawnPlayer() {
        _RespawnPlayer();
        if(!IfPremium.Enabled()) {
            GetComponent<Experience>().LostExpLite();
        }
    }

    private void RewardedRespawnPlayer() {
        _RespawnPlayer();
    }

    public void ImmortalForSec(float sec) {
		StartCoroutine (Immortal (sec));
	}
	
	/// <summary>
	/// Sets hittable to true when it ends, whatever it was before. With overlapping calls, the
	/// first to finish re-enables hits.
	/// </summary>
	IEnumerator Immortal(float sec) {
		Debug.Log("Player immortal for: " + sec + " sec.");
		hittable = false;
		yield return new WaitForSeconds(sec);
		hittable = true;
	}

    IEnumerator Hittable() {
        yield return new WaitForSeconds(2);
		hittable = true;
    }

    public void HealthLevelUp(int adj) {
        CharacterAttributeScaled health = attributes.GetScaled(InvStat.Identifier.Health);
        // Raises the base max, refills health to the new maxValue and persists it.
        health.baseMaxValue += adj;       
        health.value = health.maxValue; //Heal
        health.Save();
    }

    public void ManaLevelUp(int adj) {
        CharacterAttributeScaled mana = attributes.GetScaled(InvStat.Identifier.Mana);
        // Same as HealthLevelUp, applied to mana.
        mana.baseMaxValue += adj;
        mana.value = mana.maxValue; //Restore
        mana.Save();
    }

    public void Sleep(BlockHit block) {
        // The bed becomes the respawn point before the sleep sequence runs.
        bedLocator.SetBedSpawn(block.location);
        StartCoroutine(HaveSleep());
    }

    IEnumerator HaveSleep() {
        Fade.DoFade(Color.black, 2, 2, 2, sleepPrefab);
        // After a 2-second fade, sleeping costs 10 hunger, calls dayTime.Sleep, recalculates
        // weather and clears mobs.
        yield return new WaitForSeconds(2);
        AddjustCurrentHunger(-10);
		dayTime.Sleep(0.33f);
        dayTime.weather.RecalculateWeather();
		mobManager.ClearMobs();
        // Recovery happens only if hunger stays above 0.1 after that cost. Breath is also skipped
        // while swimming or in space.
        if(attributes.GetScaled(InvStat.Identifier.Hunger).value > 0.1f) {
            attributes.GetScaled(InvStat.Identifier.Health).Recover();
            attributes.GetScaled(InvStat.Identifier.Mana).Recover();
            if(!motor.swimming.swimming && !motor.InSpace()) {
                attributes.GetScaled(InvStat.Identifier.Breath).Recover();
            }
        }
    }
}
