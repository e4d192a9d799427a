/*
 * Damages its own mob once a second while the CharacterMotor reports being in space, attaching the
 * fire effect as a child only when none exists. That effect is destroyed on any second spent
 * outside space.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;

public class DieInSpace: MonoBehaviour {
	private CharacterMotor motor;
	public GameObject fireEffect;
	private GameObject burnEffect;
	private Health eh;
	public float damage = 100f;
	
	void Start () {
		motor = gameObject.GetComponent<CharacterMotor> ();
		eh = gameObject.GetComponent<Health>();
		
		StartCoroutine (CustomUpdate());
	}

	private IEnumerator CustomUpdate() {
		while(true) {
			if (motor.InSpace()) {
            	BurnMob();
			} else {
				StopBurn();
			}
			yield return new WaitForSeconds(1);
		}
	}
   
	void BurnMob() {
		if (burnEffect == null) {
			burnEffect = (GameObject) Instantiate (fireEffect, transform.position, transform.rotation);
			burnEffect.transform.parent = transform;
		}
		// Damage is passed as a negative amount.
		eh.Attacked (-damage, null, null, InvEffect.Identifier.NormalDamage);
	}

	void StopBurn() {
		Destroy (burnEffect);
	}
}
