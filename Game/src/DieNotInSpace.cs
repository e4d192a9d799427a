/*
 * The reverse of the space check. Once a second, while the CharacterMotor is not in space, it
 * attaches a fire effect once and applies damage; in space the effect is destroyed.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;
using Blocksters.MathLib;

public class DieNotInSpace: MonoBehaviour {
	private CharacterMotor motor;
	public GameObject fireEffect;
	private GameObject burnEffect;
	private Health eh;
    private PhoenixEggHealth eggEh;
	public float damage = 100f;
	
	void Start () {
		motor = gameObject.GetComponent<CharacterMotor> ();
		eh = gameObject.GetComponent<Health>();
        eggEh = gameObject.GetComponent<PhoenixEggHealth>();
		
		StartCoroutine (CustomUpdate());
	}

	private IEnumerator CustomUpdate() {
		while(true) {
			if (!motor.InSpace()) {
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
        // Either health component may be absent. Each one present takes the same negative damage,
        // so an object with both is hit twice.
        if (eh != null) {
		    eh.Attacked (-damage, null, null, InvEffect.Identifier.NormalDamage);
        }
        if (eggEh != null) {
            eggEh.Attacked (-damage, null, null, InvEffect.Identifier.NormalDamage);
        }
	}

	void StopBurn() {
		Destroy (burnEffect);
	}
}
