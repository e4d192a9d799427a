/*
 * Shared base for anything with health. It defines the abstract health API and the death and
 * destroy events, and keeps a set of timed effects whose remaining damage drives the
 * pending-damage bar. It also turns fast downward landings into fall damage and applies block
 * allergy effects when the character touches terrain. Touch events come from the
 * TerrainCharacterController hooked up in Start.
 */
using UnityEngine;
using System.Collections.Generic;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

public abstract class HealthBase : MonoBehaviour {
    public TerrainCharacterController controller;
    public CharacterMotor motor;
    public Allergy.Effect[] allergies;
    public Allergy.Type[] immuneAllergies;
    protected Dictionary<byte, InvEffect[]> allergyTable;
    public bool immuneToFalling;
    public event System.Action	OnDeath; //VOID TO ACTIVATE ON DEATH
    public event System.Action OnDestroyed;

    [System.NonSerialized]
    public float fallDamageSpeed = 20.0f;

    private float lastDamage;

    /// <summary>
    /// A set, so adding the same timed effect instance twice stores it once.
    /// </summary>
    protected HashSet<InvEffectTimed> timedEffects = new HashSet<InvEffectTimed>();
    /// <summary>
    /// Adds up the negative damage of timed damage effects, each scaled by timer over duration, and
    /// returns it as a positive number. For example, damage -20 with timer 2 and duration 4
    /// contributes 10.
    /// </summary>
    public float totalTimedDamage {
        get {
            float total = 0;
            // cheaper than linq
            if (timedEffects.Count > 0) {
                foreach (InvEffectTimed timed in timedEffects) {
                    if (timed != null) {
                        var dmg = timed as InvEffectTimedDamage;
                        if (dmg != null && dmg.damage < 0){
                            float v = dmg.damage*(dmg.timer/dmg.duration);
                            total -= v;
                        }
                    }
                }
            }
            return total;
        }
    }

    public abstract float GetHealth();
    public abstract float GetMaxHealth();
    public abstract bool IsDead();

    public abstract void Attacked(float adj, HealthBase from, InvBaseItem hitBy, InvEffect.Identifier type = InvEffect.Identifier.NormalDamage);

    public abstract void AddjustCurrentHealth(float adj);

    /// <summary>
    /// Needs a controller and a non-null allergies array. Allergy effects are keyed by the id of
    /// the block type whose name matches, and the array is dropped afterwards, leaving only the
    /// table.
    /// </summary>
    protected virtual void Start() {
        controller = controller ?? GetComponent<TerrainCharacterController>();
        motor = motor ?? GetComponent<CharacterMotor>();
        controller.OnTouching += OnTouch;
        if (allergies.Length > 0) {
            allergyTable = new Dictionary<byte, InvEffect[]>();
            foreach (Allergy.Effect all in allergies) {
                allergyTable[BlockTypes.GetByName(all.type.ToString()).id] = all.effects;
            }
        }
        allergies = null;
    }

    protected virtual void OnDestroy() {
        if (OnDestroyed != null) OnDestroyed();
    }
	
	protected void ActivateOnDeath() {
		if (OnDeath != null) 
			OnDeath();
	}
	
	public InvEffectTimed FindTimedEffect(InvEffect effect) {
        foreach (InvEffectTimed timed in timedEffects) {
            if (timed.effect == effect) {
                return timed;
            }
        }
        return null;
	}
	public InvEffectTimed FindTimedEffect(InvEffect.Identifier id, InvEffect.Modifier modifier = InvEffect.Modifier.Added) {
        foreach (InvEffectTimed timed in timedEffects) {
            if (timed.effect.id == id && timed.effect.modifier == modifier) {
                return timed;
            }
        }
        return null;
	}
    public void AddTimedEffect(InvEffectTimed effect) {
        timedEffects.Add(effect);   
        // Removal is driven by the effect's own completion event.
        effect.OnComplete += RemoveTimedEffect;
    }

    public void RemoveTimedEffect(InvEffectTimed effect) {
        effect.Deactivate();
        timedEffects.Remove(effect);
    }

    public void ClearTimedEffects() {
        foreach (InvEffectTimed timed in timedEffects) timed.Deactivate();
        timedEffects.Clear();
    }
	
	protected virtual void ActivateDamageAction() {
	}
	
	// DAMAGE WHEN PLAYER FALLS
	public void FallCheck (float speed) {
        // only apply damage when falling downwards (not fall slowing)
		if (speed < -fallDamageSpeed){
			CharacterMotor.CharacterMotorMovement movement = motor.movement;
			float speedOverMaxFall = speed + fallDamageSpeed;
			float fallSpeed = movement.maxFallSpeed - 30f; // subtract to adjust base rate
			float fallDamageCoefficient = speedOverMaxFall / fallSpeed;
			float hitEffectAmount = fallDamageCoefficient * GetMaxHealth();

			if(hitEffectAmount < -1.0f) {
				Attacked(hitEffectAmount, this, null, InvEffect.Identifier.Falling);
				ActivateDamageAction();
			}
		}
	}

    private void OnTerrainColliderHit(Blocksters.Terrain.collider.TerrainColliderHit hit) {
        // Checks for fall damage only when the character is airborne, not immune, and hits a
        // surface whose normal points up.
        if (!immuneToFalling && !motor.IsGrounded() && hit.normal.Y > 0) FallCheck(motor.movement.velocity.y);
    }

    private void OnTouch(Block block) {
        // Throttles allergy damage to at most once per second. The table for this character is
        // tried first, and a block not in it falls back to the global allergy rules, which respect
        // immuneAllergies.
        if (Time.time - lastDamage > 1f) {
            if (allergyTable != null) {
                InvEffect[] effects;
                if (allergyTable.TryGetValue(block.type.id, out effects)) {
                    foreach (InvEffect eff in effects) eff.Apply(TerrainLoader.instance.gameObject, gameObject, null);
                    lastDamage = Time.time;
                } else ApplyGlobalAllergy(block);
            } else ApplyGlobalAllergy(block);
        }
    }

    private void ApplyGlobalAllergy(Block block) {
        Allergy.ApplyEffects(block, immuneAllergies, TerrainLoader.instance.gameObject, gameObject);
        lastDamage = Time.time;
    }
}
