/*
 * Damages a mob once per second after it has been out of water for longer than timeBeforeDamage
 * seconds, with the dry time counted in Update and the damage applied by a coroutine.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain.chunk;

using Blocksters.Terrain;

[RequireComponent (typeof(AICharacterMotor))]
[RequireComponent (typeof(Health))]
public class KillOutsideWater : MonoBehaviour {
	public float timeBeforeDamage = 10;
	public float damage = 10;

	private float currentTime;
	private Health eh;
	private AICharacterMotor motor;
	private MobLvl lvl;

	// Use this for initialization
	void Start() {
		currentTime = 0;
		motor = gameObject.GetComponent<AICharacterMotor>();
		eh = gameObject.GetComponent<Health>();
		lvl = gameObject.GetComponent<MobLvl>();
		StartCoroutine(Damage());
	}

	// Update is called once per frame
	void Update() {
		if(motor == null) {
			return;
		}

		// Any frame spent swimming resets the dry timer to zero.
		if (!motor.swimming.swimming) { currentTime += Time.deltaTime; } else { currentTime = 0f; }
	}

	private IEnumerator Damage()
	{
		while (true) {
			// Damage is negated before it goes to Attacked and is scaled by lvlStrModifier when a
			// MobLvl exists; otherwise the flat damage is used.
			if(eh != null && lvl != null) {
				if (currentTime > timeBeforeDamage) {
					eh.Attacked(-(damage * lvl.lvlStrModifier), null, null, InvEffect.Identifier.NormalDamage);
				}
			} else if(eh != null && currentTime > timeBeforeDamage) {
				eh.Attacked( - damage , null, null, InvEffect.Identifier.NormalDamage);
			}
			yield return new WaitForSeconds(1f);
		}
	}
}
