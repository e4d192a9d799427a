/*
 * Lets the player hold a beam on a vehicle for spellCastTime seconds to pick it up. When the cast
 * completes, the vehicle is deleted, its object destroyed, and an item with the vehicle's itemName
 * and data dropped at its position. Firing picks the target on the first hit and attaches a spell
 * effect. It then adds Time.deltaTime to the progress while the ray stays on an unobstructed
 * Vehicle-tagged object. DoMagic completes the pickup and DiscardSpell cancels it. After a pickup,
 * didAttempt and Update ignore hits for attemptDuration. percent exposes the progress to the
 * indicator and to other components.
 */
using System.Collections;
using UnityEngine;
using com.quavarex.i18n;

public class Wrench : MonoBehaviour
{
	private Transform target;
	
	public InventoryCollector collector;
	
	public CharacterAttributeScaled mana;
	
	public Transform player;
	
	public GameObject staffObj;
	
	public int attackDistance;
		
	private float attackTimer = 0;
	
	public float coolDown;
	
	/// <summary>
	/// Seconds during which hits are ignored after a pickup; Update clears the lockout once
	/// attemptTimer goes past this value.
	/// </summary>
	private static float attemptDuration = 1f;
	
	public float spellCastTime = 10f;
	[System.NonSerialized]
	public float percent;
	private float spellCastTimeNow;
	
	public GameObject magicEffect;
	public GameObject spellEffect;
	private GameObject spellEffectTemp;
	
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
	
	private WorldVehicle vehicle;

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
	/// Progress grows by Time.deltaTime on each call, so spellCastTime assumes one call per frame
	/// while the input is held.
	/// </summary>
	private void Firing(Ray ray) { 
		if(attackTimer > 0)
			attackTimer -= Time.deltaTime;
		if(attackTimer < 0)
			attackTimer = 0;
		
		if(Physics.Raycast(ray, out hit, attackDistance, attackLayerMask)) 
		{
			// During the lockout, the call returns before the indicator is updated.
			if (didAttempt) {
				return;
			}
			
			if(!startedSpell)
			{
				
				target = hit.collider.transform;

				if(target != null)
				{
					// The mounted vehicle and objects without WorldVehicle cannot be picked up,
					// and hitting them starts no cast.
					if(PlayerMounted.mounted == target.gameObject)
						return;						
					vehicle = target.GetComponent<WorldVehicle>();
				}
				if(vehicle == null)
					return;
				
				// The effect sits half a unit below the vehicle and is parented so that it follows
				// the vehicle.
				spellEffectTemp = (GameObject)Instantiate(spellEffect, new Vector3(target.position.x, target.position.y-0.5f, target.position.z), transform.rotation);

				spellEffectTemp.transform.parent = target.transform;

				startedSpell = true;
			}
			
			GameObject enemy = hit.collider.gameObject;
			bool isInBlock = MasterDatabase.instance.terrain.RayCastForSolid(ray.origin, hit.point);
			
			// Looking off the vehicle, or at it through solid terrain, cancels the cast and loses
			// its progress.
			if(!isInBlock && enemy.CompareTag("Vehicle"))
			{
				if(!NGUITools.mute && !castSpellSound.isPlaying)
					castSpellSound.Play();
				
				spellCastTimeNow += Time.deltaTime;
				if(spellCastTimeNow >= spellCastTime) {
					DoMagic();
				}
			} else {
				DiscardSpell();
			}
		}
		percent  = Mathf.Clamp01(spellCastTimeNow / spellCastTime);
		if (indicator != null) {
			indicator.UpdatableIndicator(percent, iconName);
		}
	}
	
	private void Releasing() {
		DiscardSpell();
		if (indicator != null) {
			// DiscardSpell has just set percent to zero, so this empties the indicator.
			indicator.UpdatableIndicator(percent, iconName);
		}
	}
	
	void DoMagic() {
		// Starts the lockout so that a held button does not at once begin on another vehicle.
		didAttempt = true;
		collector.Consume();
		spellCastTimeNow = 0;
		percent = 0;
		if(!NGUITools.mute && castSpellSound != null)
			castSpellSound.Stop();
		Destroy(spellEffectTemp);
		// Create effect and apply it to the target.
		Vector3 mobPos = new Vector3(target.position.x, target.position.y, target.position.z);
		GameObject effect = (GameObject)Instantiate(magicEffect, mobPos, target.rotation);

		effect.SetActive(true);

		vehicle.VehicleDelete();
		
		collector.DropLoot(mobPos, vehicle.itemName, vehicle.data, 1, true);
				
		attackTimer = coolDown;
		if(!NGUITools.mute)
		{
			spellSound.clip = doMagicSound;
			castSpellSound.Stop();
			spellSound.Play();
		}
		staffObj.SendMessage("AddSpellForce", SendMessageOptions.DontRequireReceiver);
		Destroy(target.gameObject);
		startedSpell = false;
	}
	
	private void DiscardSpell() {
		spellCastTimeNow = 0;
		percent = 0;
		if(!NGUITools.mute && castSpellSound != null)
			castSpellSound.Stop();
		Destroy(spellEffectTemp);
		startedSpell = false;
	}
	
	public void OnEnable() {

		if(staffObj != null) {
			staffObj.SetActiveRecursively(true);
			staffObj.SendMessage("Enable", SendMessageOptions.DontRequireReceiver);
			// Waits two seconds, then asks the staff and its children to take this object's hand
			// animation.
			StartCoroutine(AssignAnimations());
		}

		if(player != null) {
			// A player death cancels any cast in progress; OnDisable removes the same handler.
			player.GetComponent<HealthBase>().OnDeath += DiscardSpell;
		}
	}
	
	IEnumerator AssignAnimations() {
		yield return new WaitForSeconds(2.0f);
		staffObj.BroadcastMessage("AssignHandAnimation", gameObject,SendMessageOptions.DontRequireReceiver);
	}
	
	public void OnDisable() {
		DiscardSpell();

		if(staffObj != null) {
			staffObj.SendMessage("Disable", SendMessageOptions.DontRequireReceiver);
		}
		if (player != null) {
			player.GetComponent<HealthBase>().OnDeath -= DiscardSpell;
		}
	}
}
