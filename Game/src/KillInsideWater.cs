/*
 * Damages a mob once per second after it has swum for longer than timeBeforeDamage seconds; Update
 * tracks the swim time and a coroutine started in Start applies the damage.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain.chunk;

using Blocksters.Terrain;

[RequireComponent (typeof(AICharacterMotor))]
public class KillInsideWater : MonoBehaviour {
	public float timeBeforeDamage = 10;
	public float damage = 10;
	public bool debug;
	private float currentTime;
	private Health eh;
	private PhoenixEggHealth eggEh;
	private AICharacterMotor motor;
	private MobLvl lvl;

	// Use this for initialization
	void Start() {
		currentTime = 0;
		motor = gameObject.GetComponent<AICharacterMotor>();
		eh = gameObject.GetComponent<Health>();
		eggEh = gameObject.GetComponent<PhoenixEggHealth>();
		lvl = gameObject.GetComponent<MobLvl>();
		StartCoroutine(Damage());
	}

	// Update is called once per frame
	void Update() {
		if(motor == null) {
			return;
		}

		// Leaving water resets the timer, so damage needs an unbroken swim.
		if (motor.swimming.swimming) { currentTime += Time.deltaTime; } else { currentTime = 0f; }
	}

	private IEnumerator Damage() {
		while(true) {
			// With a MobLvl the damage is scaled by its strength modifier, e.g. 10 × 1.5 passes
			// -15 to Attacked; egg health, if present, also takes unscaled damage.
			if(eh != null && lvl != null) {
				if (currentTime > timeBeforeDamage) {
					eh.Attacked(-(damage * lvl.lvlStrModifier), null, null, InvEffect.Identifier.NormalDamage);
				}
			} else if(eh != null && currentTime > timeBeforeDamage) {
				eh.Attacked( - damage , null, null, InvEffect.Identifier.NormalDamage);
			}
			if (eggEh != null && currentTime > timeBeforeDamage) {
				eggEh.Attacked(-damage, null, null, InvEffect.Identifier.NormalDamage);
			}
			yield return new WaitForSeconds(1f);
		}
	}
}
