/*
 * Lets the player hold a beam on a living creature until a cast time scaled by its current health
 * runs out, then spends mana, destroys the creature and drops a spawner loot item carrying its mob
 * ID. Firing runs the cast. On the first hit it picks the target, checks mana, and spawns a spell
 * effect on the creature plus a line effect between it and the player. Later calls keep the line
 * aligned and add Time.deltaTime to the progress. DoMagic finishes the capture and DiscardSpell
 * cancels it. The didAttempt and attemptTimer pair, shared with Update, blocks new casts for a
 * while after a failed mana check or a capture.
 */
using UnityEngine;
using com.quavarex.i18n;

public class SoulCatcher : MonoBehaviour
{
	public InventoryCollector collector;
	
	public CharacterAttributeScaled mana;
	
	private Transform target;
	
	public Transform player;
	

	public GameObject staffObj;
	
	/// <summary>
	/// Recomputed from the target's current health on every cast frame, so any value set in the
	/// Inspector is overwritten.
	/// </summary>
	public float needMana;
	
	public int attackDistance;
		
	private float attackTimer = 0;
	
	public float coolDown;
	
	/// <summary>
	/// Seconds during which hits are ignored after a failed mana check or a completed capture;
	/// Update clears didAttempt once attemptTimer passes this value.
	/// </summary>
	private static float attemptDuration = 5;
	
	/// <summary>
	/// Seconds of casting per point of current health, so a creature with 200 health takes 200 *
	/// 0.01 = 2 seconds.
	/// </summary>
	public float castTimeRatio = 0.01f;
	/// <summary>
	/// Mana per point of current health, so 200 health costs 200 * 0.1 = 20 mana.
	/// </summary>
	public float manaCostRatio = 0.1f;
	private float spellCastTime;
	private float spellCastTimeNow;
	
	public GameObject magicEffect;
	public GameObject spellEffect;
	private GameObject spellEffectTemp;
	public GameObject lineEffect;
	private GameObject lineEffectTemp;
	
	public AudioClip doMagicSound;
	public GameObject soundSource;
	private AudioSource spellSound;
	
	public GameObject castSoundSource;
	private AudioSource castSpellSound;
	
	public LayerMask attackLayerMask = -68157441;
	
	RaycastHit hit;
	
	public MouseLook mouse;
	
	
	public Cooldown indicator;
	public string iconName;
	
	
	private bool startedSpell = false;
	
	private Health mobHealth;

	private Vector3 center;
	
	private LineWave wave;

	private bool didAttempt = false;
	private float attemptTimer = 0f;
	
	void Awake() {
		spellSound = soundSource.GetComponent<AudioSource>();
		castSpellSound = castSoundSource.GetComponent<AudioSource>();
	}
	
	void Start () {
		spellCastTimeNow = 0;
	}
	
	void Update() {
		// The timer only counts while the lockout is on, and the lockout ends on the first frame
		// the timer goes past attemptDuration.
		if (didAttempt) {
			attemptTimer += Time.deltaTime;
		}
		
		if (attemptTimer > attemptDuration) {
			attemptTimer = 0;
			didAttempt = false;
		}
	}
	
	private void Pressed(Ray ray) { 
		Firing(ray);
	}
	
	/// <summary>
	/// Progress grows by Time.deltaTime on each call, so the cast time assumes one call per frame
	/// while the input is held.
	/// </summary>
	private void Firing(Ray ray) { 
		if(attackTimer > 0)
			attackTimer -= Time.deltaTime;
		if(attackTimer < 0)
			attackTimer = 0;
		
		
		// Either the player or the target may move during the cast, so this keeps the beam midway
		// between them and stretched to their distance.
		if(lineEffectTemp != null && target != null && player != null && wave != null)
		{
			center = Vector3.Lerp(target.transform.position, player.transform.position,0.5f);
			lineEffectTemp.transform.position = center;
			lineEffectTemp.transform.rotation = Quaternion.LookRotation(target.transform.position - player.transform.position, Vector3.right);
			wave.lengh = Vector3.Distance(target.transform.position, player.transform.position);
		}
		
		if(Physics.Raycast(ray, out hit, attackDistance, attackLayerMask)) 
		{
			// During the lockout, hits are ignored completely, and the call returns before the
			// indicator update at the end.
			if (didAttempt) {
				return;
			}
			
			// Target selection, the checks and effect creation happen only on the first hit of a
			// cast; startedSpell stays true until DoMagic or DiscardSpell resets it.
			if(!startedSpell)
			{
				
				target = hit.collider.transform;

				if(target != null)
				{
					// Can't target the mounted creature
					if(PlayerMounted.mounted == target.gameObject)
						return;						
					mobHealth = target.GetComponent<Health>();
				}
				// Objects without Health, dead creatures, the player's mount and phoenix pets all
				// end the call without starting a spell.
				if(mobHealth == null)
					return;
				if(mobHealth.IsDead())
					return;
				
				// Can't suck phoenix pets, they're too hot
				if(mobHealth is PhoenixHealth) return;
				
				spellCastTime = mobHealth.curHealth*castTimeRatio;
				needMana = mobHealth.curHealth*manaCostRatio;
				
				// Only the first failure in a lockout window shows the message, and setting
				// didAttempt then blocks retries for attemptDuration.
				if (mana.value < needMana) {
					if (!didAttempt) {
						didAttempt = true;
						Notify.Notification(T.UI("Not enough mana!  Try attacking the creature first!"), Color.red, 2f);
					}
					DiscardSpell();
					return;
				}
				spellEffectTemp = (GameObject)Instantiate(spellEffect, new Vector3(target.position.x, target.position.y, target.position.z), target.rotation);
				// Parenting makes the spell effect follow the creature.
				spellEffectTemp.transform.parent = target.transform;
				
				center = Vector3.Lerp(target.transform.position, player.transform.position,0.5f);
				lineEffectTemp = (GameObject)Instantiate(lineEffect,center,Quaternion.LookRotation(target.transform.position - player.transform.position, Vector3.right));
				wave = lineEffectTemp.GetComponentInChildren<LineWave>();
				wave.lengh = Vector3.Distance(target.transform.position, player.transform.position);
				// Picks a spiral or straight wave with equal chance, because the integer
				// Random.Range never returns its upper bound 2.
				wave.spiral = Random.Range(0,2) == 0;
				
				startedSpell = true;
			}
			
			GameObject enemy = hit.collider.gameObject;
			// The ray must reach the hit point without passing through solid terrain, and the
			// object must carry one of the three creature tags; otherwise the cast is cancelled
			// and its progress is lost.
			bool isInBlock = MasterDatabase.instance.terrain.RayCastForSolid(ray.origin, hit.point);
			
			if(!isInBlock && (enemy.CompareTag("Enemy") || enemy.CompareTag("NPC") || enemy.CompareTag("Animal")))
			{
				if(!NGUITools.mute && !castSpellSound.isPlaying)
					castSpellSound.Play();
				
				// These are recomputed each frame, so a creature that loses health during the cast
				// shortens the remaining time and lowers the mana cost.
				spellCastTime = mobHealth.curHealth*castTimeRatio;
				needMana = mobHealth.curHealth*manaCostRatio;
				
				spellCastTimeNow += Time.deltaTime;
				if(spellCastTimeNow >= spellCastTime && !mobHealth.IsDead())
				{
					DoMagic();
				}
			} else {
				DiscardSpell();
			}
		}
		// Fraction shown by the cooldown indicator: 1.5 s into a 2 s cast gives 0.75, and the
		// clamp keeps any overshoot at 1.
		float percentComplete = Mathf.Clamp01(spellCastTimeNow / spellCastTime);
		if (indicator != null) {
			indicator.UpdatableIndicator(percentComplete, iconName);
		}
	}
	
	/// <summary>
	/// Releasing always cancels the cast and empties the indicator.
	/// </summary>
	private void Releasing() {
		DiscardSpell();
		if (indicator != null) {
			indicator.UpdatableIndicator(0, iconName);
		}
	}
	
	void DoMagic() {
        // Starts the lockout so that a held button does not at once begin capturing the next
        // creature.
        didAttempt = true;

		collector.Consume();
		
		spellCastTimeNow = 0;
		Destroy(spellEffectTemp);
		Destroy(lineEffectTemp);
		// Create effect and apply it to the target.
		Vector3 mobPos = new Vector3(target.position.x - .5f, target.position.y, target.position.z - .5f);
		GameObject effect = (GameObject)Instantiate(magicEffect, mobPos, target.rotation);

		effect.SetActive(true);
		
		collector.DropLoot(mobPos, "Antique Spawner", mobHealth.mobID, 1, true);
						
		// Charges needMana as last computed in Firing, which is based on the health on the final
		// cast frame.
		mana.value -= needMana;
		attackTimer = coolDown;
		if (!NGUITools.mute) {
			spellSound.clip = doMagicSound;
			castSpellSound.Stop();
			spellSound.Play();
		}
		staffObj.SendMessage("AddSpellForce", SendMessageOptions.DontRequireReceiver);
		// Destroying the creature also removes the spell effect that was parented to it.
		Destroy(target.gameObject);
		startedSpell = false;
	}
	
	private void DiscardSpell() {
		spellCastTimeNow = 0;
		if(!NGUITools.mute && castSpellSound != null)
			castSpellSound.Stop();
		Destroy(spellEffectTemp);
		Destroy(lineEffectTemp);
		startedSpell = false;
	}
	
	public void OnEnable() {

		if (staffObj != null) {
			staffObj.SetActiveRecursively(true);
			staffObj.SendMessage("Enable", SendMessageOptions.DontRequireReceiver);
		}

		if (player != null) {
			// Subscribing here lets a player death cancel any cast in progress; OnDisable removes
			// the same handler, so enabling and disabling stay paired.
			player.GetComponent<HealthBase>().OnDeath += DiscardSpell;
		}
	}
	
	public void OnDisable() {
		DiscardSpell();

		if (staffObj != null) {
			staffObj.SendMessage("Disable", SendMessageOptions.DontRequireReceiver);
		}
		if (player != null) {
			player.GetComponent<HealthBase>().OnDeath -= DiscardSpell;
		}
	}
}
