/*
 * Holds one item effect (an identifier, an Added or Percent modifier, an amount and a duration)
 * and turns it into game changes. Apply switches on the identifier and routes to damage,
 * attribute, hunger or slow-time helpers, while the overload taking a location first handles
 * RadialDamage and Explode and passes everything else on. A positive duration makes the helpers
 * hand work to coroutines started on the target's component, or to InvEffectTimed subclasses
 * registered with its HealthBase. GetKey packs identifier and modifier into one byte, which
 * InvBaseItem.FindEffect compares against.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

/// <summary>
/// An item stat modifier so that items hold stat bonuses.
/// </summary>
[Serializable]
public class InvEffect
{
	[Serializable]
	public enum Modifier : byte{
		Added = 0,
		Percent
	}

	/// <summary>
	/// InvEffect Identifier. Modifier goes from bit 7 (128). Identifier from bit 0 (1) to bit 6 (64)
    /// This is done to keep already saved items packing from being broken
	/// </summary>
	[Serializable]
	public enum Identifier : byte{
		None = 0,
		DAMAGE_TYPES,
		NormalDamage,
		FireMagic,
		EarthMagic,
		LightningMagic,
		DarkMagic,
		PoisonDamage,
		AcidDamage,
		HealingMagic,
		SwordDamage,
		BowDamage,
		GunDamage,
		Magic,
		RadialDamage,
		AllergyDamage,
        IceMagic,
		ATTRIBUTE_TYPES = 25,
		HealthMagic,
		HealthRegenMagic,
		ManaMagic,
		ManaRegenMagic,
		BreathMagic,
		HungerMagic,
		Armor,
		BreathRegenMagic,
		HungerRegenMagic,
		SKILL_TYPES = 50,
		Speed,
		FlySpeed,
		SwimSpeed,
		LootDistance,
		JumpHeight,
		ACTION_TYPES = 75,
		SlowTime,
		Explode,
		MISC_TYPES = 100,
		Energy,
	    Gravity,
		WaterGravity,
		Falling,
		MAX_TYPES = 127
	}
	public Identifier id;
	public Modifier modifier;
	public float amount;
	public float duration;

	/// <summary>
	/// Seconds between hits of timed damage; it also scales the damage dealt per hit.
	/// </summary>
	public static float tick = 1f;

	/// <summary>
	/// Adds 128 for Percent and nothing for Added, so SwordDamage (10) gives key 10 when Added and
	/// 138 when Percent.
	/// </summary>
	public static byte GetKey(Identifier id, Modifier mod)
	{
		return (byte)((byte)id + ((byte)mod * 0x0080));
	}

	/// <summary>
	/// The sign of modifier picks the direction: -1 for damage, 1 for healing. With a PlayerHealth
	/// on the user, that attribute's maxValue is added first, so amount 5 and maxValue 3 with
	/// modifier -1 passes -8.
	/// </summary>
	void ApplyDamageStat(GameObject user, GameObject target, InvBaseItem hitBy, InvStat.Identifier id, float modifier = -1f){

		PlayerHealth userHealth = user.GetComponent<PlayerHealth>();
		if (userHealth != null){
			ApplyDamage(user, target, hitBy, modifier * (amount + userHealth.attributes[id].maxValue), duration);
		}else{
			ApplyDamage(user, target, hitBy, modifier * amount, duration);
		}
	}
	/// <summary>
	/// Apply my affect to the player
	/// </summary>
	
	public void Apply(GameObject user, GameObject target, InvBaseItem hitBy)
	{
		// Identifiers whose case only breaks, and those with no case here (RadialDamage, Explode,
		// Falling, the group markers), change nothing through this overload.
		switch(id){
		case Identifier.FireMagic:
			ApplyDamageStat(user, target, hitBy, InvStat.Identifier.MagicDamage, -1);
			break;
        case Identifier.IceMagic:
                ApplyDamageStat(user, target, hitBy, InvStat.Identifier.MagicDamage, -1);
		    break;
		case Identifier.EarthMagic:
			ApplyDamageStat(user, target, hitBy, InvStat.Identifier.MagicDamage, -1);
			break;
		case Identifier.LightningMagic:
			ApplyDamageStat(user, target, hitBy, InvStat.Identifier.MagicDamage, -1);
			break;
		case Identifier.DarkMagic:
			ApplyDamageStat(user, target, hitBy, InvStat.Identifier.MagicDamage, -1);
			break;
		case Identifier.Magic:
			ApplyDamageStat(user, target, hitBy, InvStat.Identifier.MagicDamage, -1);
			break;
		case Identifier.PoisonDamage:
		case Identifier.NormalDamage: 
		case Identifier.AcidDamage:
		case Identifier.AllergyDamage:
			ApplyDamage(user, target, hitBy, -amount, duration);
			break;
		case Identifier.HealingMagic:
			ApplyDamageStat(user, target, hitBy, InvStat.Identifier.MagicDamage, 1);
			break;
		case Identifier.SwordDamage:
			ApplyDamageStat(user, target, hitBy, InvStat.Identifier.SwordDamage, -1);
			break;
		case Identifier.BowDamage:
			ApplyDamageStat(user, target, hitBy, InvStat.Identifier.BowDamage, -1);
			break;
		case Identifier.GunDamage:
			ApplyDamageStat(user, target, hitBy, InvStat.Identifier.GunDamage, -1);
			break;
		case Identifier.HealthMagic:
			ApplyDamage(user, target, hitBy, amount, duration);
			break;
		case Identifier.HealthRegenMagic:
			ApplyAttribute(user, target, InvStat.Identifier.HealthRegen, amount, duration);
			break;
		case Identifier.ManaMagic:
			ApplyAttributeScaled(user, target, InvStat.Identifier.Mana, amount, duration);
			break;	
		case Identifier.ManaRegenMagic:
			ApplyAttribute(user, target, InvStat.Identifier.ManaRegen, amount, duration);
			break;	
		case Identifier.BreathMagic:
			ApplyAttributeScaled(user, target, InvStat.Identifier.Breath, amount, duration);
			break;
		case Identifier.BreathRegenMagic:
			ApplyAttribute(user, target, InvStat.Identifier.BreathRegen, amount, duration);
			break;
		case Identifier.HungerRegenMagic:
			ApplyAttribute(user, target, InvStat.Identifier.HungerRegen, amount, duration);
			break;
		case Identifier.HungerMagic:
			// Percent scales the amount by maxHunger. A target without Hunger instead gets the
			// amount as positive health through ApplyDamage.
			Hunger hunger = target.GetComponent<Hunger>();
			if (hunger != null) {
				if (modifier == Modifier.Added)
				{ hunger.AddjustCurrentHunger(this.amount); }
				else
				{ hunger.AddjustCurrentHunger(hunger.maxHunger * this.amount); }
			} else  { 
				ApplyDamage(user, target, hitBy, amount, duration); }
			break;
		case Identifier.Armor:
			ApplyAttribute(user, target, InvStat.Identifier.Armor, amount, duration);
			break;
		case Identifier.Speed:
			break;
        case Identifier.FlySpeed:
            break;
        case Identifier.SwimSpeed:
                break;
		case Identifier.LootDistance:
			break;
		case Identifier.JumpHeight:
			break;
		case Identifier.SlowTime:
			HealthBase targetHealth = target.GetComponent<HealthBase>();
			// An earlier slow-time from this effect is deactivated before the new one is
			// registered.
			InvEffectTimed timedEffect = targetHealth.FindTimedEffect(this);
            if (timedEffect!= null)
            {
                ((InvEffectSlowTime)timedEffect).Deactivate();
            }
            targetHealth.AddTimedEffect(new InvEffectSlowTime(this, targetHealth));
			break;
		case Identifier.Energy:
			break;
		case Identifier.Gravity: {
			break;
		}
		case Identifier.WaterGravity: {
			break;
		}
		}
	}

	/// <summary>
	/// Apply my affect to the player
	/// </summary>
	public void Apply(GameObject user, GameObject target, InvBaseItem hitBy, Vector3 location)
	{
		switch(id){
		case Identifier.RadialDamage:
			// Duration is used as the sphere radius and the amount is negated into damage.
			ApplyRadialDamage(user, hitBy, location, duration, -amount);
			break;
		case Identifier.Explode:
			// Duration, floored, is the radius in blocks.
			DestroyBlocks(location, Mathf.FloorToInt(duration));
			break;
		default:
			Apply(user, target, hitBy);
			break;
		}
	}
	
	/// <summary>
	/// Apply my affect to the player
	/// </summary>
	
	void ApplyDamage(GameObject user, GameObject target, InvBaseItem hitBy, float damage, float duration = 0)
	{
		// A positive duration queues damage over time. Otherwise Added applies damage as given,
		// and Percent multiplies it by the target's max health, so -0.1 against 200 max health
		// deals -20.
		HealthBase userHealth = user.GetComponent<HealthBase>();
		HealthBase targetHealth = target.GetComponent<HealthBase>();
		if (targetHealth == null)
		{ return; }
		if (duration > 0) {
			targetHealth.AddTimedEffect(new InvEffectTimedDamage(this, damage, targetHealth, userHealth, hitBy));
		} else if (modifier == Modifier.Added) {
			targetHealth.Attacked (damage, userHealth, hitBy, this.id);
		} else {
			targetHealth.Attacked (damage * targetHealth.GetMaxHealth (), userHealth, hitBy, this.id);
		}
	}

	/// <summary>
	/// Applies the given damage up to the max distance, affecting all layers in that range
	/// </summary>
	/// <param name="user">User.</param>
	/// <param name="hitBy">Hit by.</param>
	/// <param name="location">Location.</param>
	/// <param name="radius">Radius.</param>
	/// <param name="damage">Damage.</param>
	void ApplyRadialDamage(GameObject user, InvBaseItem hitBy, Vector3 location, float radius, float damage)
	{
		HealthBase userHealth = user.GetComponent<HealthBase>();
		bool isPlayer = (userHealth!= null && userHealth is PlayerHealth);
		Collider[] hitColliders = Physics.OverlapSphere( location, radius );
		foreach(Collider collider in hitColliders)
		{
			Vector3 pointInRange = collider.ClosestPointOnBounds(location);
			float distance = Vector3.Distance(pointInRange, location);
			// Damage falls off linearly to zero at the radius: with radius 4, the closest bounds
			// point 1 away and damage -10, the hit is 0.75 × -10 = -7.5.
			float scaledDamage = (1.0f - Mathf.Clamp01(distance / radius)) * damage;
			HealthBase targetHealth = collider.GetComponent<HealthBase>();
			if (targetHealth == null) { continue; }
			// Every radial hit is reported as NormalDamage, whatever the effect's own identifier.
			targetHealth.Attacked(scaledDamage, userHealth, hitBy, Identifier.NormalDamage);

		}
	}

    void ApplyAttributeScaled(GameObject user, GameObject target, InvStat.Identifier attribute, float amount, float duration)
    {
        PlayerHealth targetAttr = target.GetComponent<PlayerHealth>();
        if (targetAttr != null)
        {
            // Without duration, Added adds the amount to the current value and Percent adds amount
            // × maxValue; with duration the value is raised only for that time.
            var attrib = targetAttr.attributes.GetScaled(attribute);
            if (duration > 0)
            { targetAttr.StartCoroutine(ApplyAttributeScaledTimed(attrib)); }
            else if (modifier == Modifier.Added)
            { attrib.value += amount; }
            else
            { attrib.value += amount * attrib.maxValue; }
        }
    }

    /// <summary>
    /// Adds the effect's amount, waits the duration in scaled time, then takes the same amount
    /// away.
    /// </summary>
    IEnumerator ApplyAttributeScaledTimed(CharacterAttributeScaled attr)
    {
        attr.value += amount;
        yield return new WaitForSeconds(duration);
        attr.value -= amount;
    }

    /// <summary>
    /// Applies a change to a player's attributes
    /// </summary>
    void ApplyAttribute(GameObject user, GameObject target, InvStat.Identifier attribute, float amount, float duration)
	{
		PlayerHealth targetAttr = target.GetComponent<PlayerHealth>();
		if (targetAttr != null)
		{
			// A timed change raises maxValue for the duration; a permanent one raises baseMaxValue
			// by the effect's amount.
			var attrib = targetAttr.attributes[attribute];
            if (duration > 0)
            {
                targetAttr.StartCoroutine(ApplyAttributeTimed(attrib));
            }
            else 
            {
                attrib.baseMaxValue += this.amount;
            }
        }
	}

    IEnumerator ApplyAttributeTimed(CharacterAttribute attr) {
        attr.maxValue += amount;
        yield return new WaitForSeconds(duration);
        attr.maxValue -= amount;
    }

	void DestroyBlocks(Vector3 location, int radius)
	{
		int x = Mathf.FloorToInt(location.x);
		int y = Mathf.FloorToInt(location.y);
		int z = Mathf.FloorToInt(location.z);
		
		Dictionary<Vector3i, Block> destroyBlocks = new Dictionary<Vector3i, Block>(new Vector3iEqualityComparer());
		// The extra 2 lets offsets with squared distance up to r²+1 in: for radius 1 the limit is
		// 3, so the centre, 6 faces and 12 edges are cleared but not the 8 corners, 19 cells in
		// all; radius 0 clears only the centre.
		int distance2 = radius * radius + 2;
		for (int dx = -radius; dx <= radius; dx++) {
			for (int dy = -radius; dy <= radius; dy++) {
				for (int dz = -radius; dz <= radius; dz++) {

					float sqDist = new Vector3(dx, dy, dz).sqrMagnitude;
					if (sqDist < distance2)
					{
						// Keys are absolute cell coordinates, each distinct, and each cell is set
						// to an empty block.
						destroyBlocks.Add(new Vector3i(dx + x, dy + y, dz + z), new Block(BlockTypes.None));
					}
				}
			}
		}
		// All cells go to the world in one Modify call.
		MasterDatabase.instance.terrain.world.Modify(destroyBlocks);
	}
}

public class InvEffectSlowTime: InvEffectTimed
{
    /// <summary>
    /// The most recently created slow-time; only it may reset time scale when stopped.
    /// </summary>
    static InvEffectSlowTime _latest;

    public InvEffectSlowTime(InvEffect effect, HealthBase health) : base(effect)
    {
        _latest = this;
        health.StartCoroutine(this.SlowTime());
    }

    /// <summary>
    /// Amount is both the step and the wait in seconds: with 0.1, time scale drops 1 → 0.5 in five
    /// steps, holds for the duration, then climbs back the same way. A stop request is checked
    /// after every wait.
    /// </summary>
    IEnumerator SlowTime () {
        while(Time.timeScale > 0.5f)
        {
            Time.timeScale = Mathf.Max(Time.timeScale - effect.amount, 0.5f);
            yield return new WaitForSeconds(effect.amount);
            if (_stopEffect) {
                StopEffect();
                yield break;
            }
        }
        yield return new WaitForSeconds(effect.duration);
        if (_stopEffect) {
            StopEffect();
            yield break;
        }
        while (Time.timeScale < 1.0f)
        {
            Time.timeScale = Mathf.Min(Time.timeScale + effect.amount, 1.0f);
            yield return new WaitForSeconds(effect.amount);
            if (_stopEffect) {
                StopEffect();
                yield break;
            }
        }
        // Sets time scale to exactly 1 before reporting completion.
        Time.timeScale = 1.0f;
        ActivateComplete(this);
    }

    /// <summary>
    /// Clears the request and restores normal time at once, unless a newer slow-time has started.
    /// </summary>
    void StopEffect() {
        _stopEffect = false;
        if (_latest == this) { Time.timeScale = 1.0f; }
        ActivateComplete(this);
    }
}

/// <summary>
/// Spreads damage over the effect's duration, one hit per tick.
/// </summary>
public class InvEffectTimedDamage: InvEffectTimed{

    public InvEffectTimedDamage (InvEffect effect, float damage, HealthBase health, HealthBase from, InvBaseItem hitItem):base(effect)
    {
        this.damage = damage;
        this.timer = effect.duration;
        // Per-hit damage is damage / duration × tick: -10 over 5 seconds with tick 1 gives -2 per
        // hit, dealt five times as the timer counts 5 down to 0.
        health.StartCoroutine (ApplyTimedDamage (this.damage/effect.duration * InvEffect.tick, health, from, hitItem));
    }
    public float damage { get; protected set; }
    public float timer { get; protected set; }

    /// <summary>
    /// Restoring the timer lets a running loop keep hitting for a full duration again.
    /// </summary>
    public void ResetTimer () {
        this.timer = this.effect.duration;
    }

    IEnumerator ApplyTimedDamage (float damage, HealthBase health, HealthBase from, InvBaseItem hitItem) {
        _isActive = true;
        float lastTime = Time.time;
        while (health != null && !health.IsDead() && timer > 0f)
        {
            health.Attacked(damage, from, hitItem, effect.id);
            // While the inventory is paused, lastTime moves forward by each frame's delta, so
            // paused time does not count toward the tick.
            while (Time.time - lastTime < InvEffect.tick)
            {
                yield return new WaitForEndOfFrame();

                if (Inventory.isPaused)
                {
                    lastTime += Time.deltaTime;
                }
            } 
            lastTime = Time.time;
            // A stop request is cleared and ends the loop after the current hit.
            if (_stopEffect) { _stopEffect = false; break;}
            timer -= InvEffect.tick;
        }
        // The timer is zeroed and the effect marked inactive however the loop ends: target gone,
        // dead, stopped or out of time.
        timer = 0f;
        _isActive = false;
        ActivateComplete(this);
    }
}
