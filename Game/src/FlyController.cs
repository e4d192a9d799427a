/*
 * Manages player flight, either self-powered at a mana cost or on a mount that can fly. A 0.1
 * second loop shows the fly button only while CanFly holds. StartFlying sets the motor's flying
 * flag and starts a once-per-second loop that charges mana and runs effects, or ends flight once
 * it is no longer allowed. Survival and Challenge permit only mount flight, and Creative ignores
 * mana and space and shows no effects.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain.chunk;

[RequireComponent (typeof(CharacterMotor))]

public class FlyController : MonoBehaviour
{
	public GameObject flyButton;
	
	private CharacterMotor motor;
	private GameObject effect;

	private Inventory settings;
	public CharacterAttributeScaled mana;

	public AudioSource flySound;
	public GameObject flyEffect;
	public float effectOffset;
	public float manaConsumingSpeed;
	public GameObject mobManager;

	public UISlicedSprite flyingActive;

	private void SetFlyingIndicator(bool value) {
		if(flyingActive.enabled != value) {
			flyingActive.enabled = value;
		}
	}

	public bool NoFlyModes() {
		return TerrainLoader.Mode == WorldMode.Survival || TerrainLoader.Mode == WorldMode.Challenge;
	}

	public bool FreeFlyModes() {
		return TerrainLoader.Mode == WorldMode.Creative;
	}

	public bool CanFly() {
		return MountCanFly() || CanFlyWithMana();
	}

	public bool CanFlyWithMana() {
		// True when unmounted and either in Creative, or out of space with mana above one second's
		// cost in a mode that allows it.
		return !PlayerMounted.isMounted && ((!motor.InSpace() && mana.value > manaConsumingSpeed && !NoFlyModes()) || FreeFlyModes());
	}

	public bool FlyingWithMana() {
		return PlayerFlying() && CanFlyWithMana();
	}
	
	public bool PlayerFlying() {
		return motor.flying.flying;
	}

	public bool FlyingWithMount() {
		return PlayerMounted.isMounted && PlayerMounted.currentMount != null && PlayerMounted.currentMount.flying && MountCanFly();
	}

	public bool MountCanFly() {
		return PlayerMounted.isMounted && PlayerMounted.currentMount != null && PlayerMounted.currentMount.canFly && (!PlayerMounted.currentMount.mobMotor.InSpace() || PlayerMounted.currentMount.canFlyInSpace);
	}

	public bool FlyAlwaysMount() {
		return PlayerMounted.isMounted && PlayerMounted.currentMount != null && PlayerMounted.currentMount.flyAlways;
	}

	void Start () {
		motor = GetComponent<CharacterMotor>();

		StartCoroutine(CheckForFlying());
	}
	
	IEnumerator UpdateFlying () {
		while(true) {
			// Self-powered flight pays manaConsumingSpeed unless paused, and mount flight turns
			// effects off. Anything else ends flight, for example once mana drops to the cost or
			// below.
			if(CanFly()) {
				if(FlyingWithMana()) {
					if(!Inventory.isPaused) {
						mana.value -= manaConsumingSpeed;
					}
					StartEffects();
				} else if(FlyingWithMount()) {
					StopEffects();
				} else {
					StopFlying();
				}
			} else {
				StopFlying();
			}
			yield return new WaitForSeconds(1.0f);
		}
	}

	IEnumerator CheckForFlying () {
		while(true) {
			flyButton.SetActive(CanFly());
			yield return new WaitForSeconds(0.1f);
		}
	}
	
	public void StartFlying () {
		if(!CanFly()) return;

		SetFlyingIndicator(true);

		motor.movement.velocity = Vector3.zero;
		motor.flying.flying = true;
		StartCoroutine("UpdateFlying");
	}
	
	public void StopFlying () {
		// Mounts with flyAlways keep flying, so the whole stop is skipped for them.
		if(FlyAlwaysMount()) return;

		if(PlayerMounted.isMounted && PlayerMounted.currentMount != null) {
			PlayerMounted.currentMount.MountFly(false);
		}

		SetFlyingIndicator(false);

		StopEffects();
		motor.flying.flying = false;
		StopCoroutine("UpdateFlying");
	}

	public void OnFly (bool v) {
		if(!CanFly()) return;

		// The mount's flight state follows the request first, and StartFlying and StopFlying then
		// apply their own checks.
		if(MountCanFly()) { 
			PlayerMounted.currentMount.MountFly(v);
		}
		
		if(v) {
			StartFlying();
		} else {
			StopFlying();
		}
	}
	
	public void ToggleFly() {
		OnFly(!motor.flying.flying);
	}

	public void StartEffects() {
		if(TerrainLoader.Mode == WorldMode.Creative) {
			return;
		}
		if(!flySound.isPlaying && !NGUITools.mute) {
			flySound.Play();
		}

		if(effect == null) {
			// The effect is spawned effectOffset above the player and parented so it follows, and
			// only one exists at a time.
			effect = (GameObject)Instantiate(flyEffect,new Vector3(transform.position.x, transform.position.y + effectOffset, transform.position.z),transform.rotation);
			effect.transform.parent = transform;
		}
	}

	public void StopEffects() {
		if(flySound != null && flySound.isPlaying) {
			flySound.Stop();
		}
		if(effect != null) {
			Destroy(effect);
		}
	}
}
