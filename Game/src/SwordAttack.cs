/*
 * Melee weapon tool that decides on each use between using a block and swinging. If the ray hits a
 * usable block, or a non-creature object while nothing is mounted, the swing is skipped. A swing
 * clears the shared target set and plays an attack animation with a random swing sound. The loaded
 * weapon's OnHit event then calls ActivateAttack for each object struck, which applies the item's
 * effects to each live target at most once per swing and consumes from the inventory collector.
 */
using UnityEngine;
using System.Collections.Generic;
public class SwordAttack : Use {
	
	
	public InventoryCollector collector;
	
	public GameObject user;
	
	public GameObject handTool;
	
	public GameObject attackEffect;
	
	protected AutoLoadResource resource;
	
	public AudioClip[] attackSounds;
	public GameObject soundSource;
	protected AudioSource swingSound;
	
	public AudioClip[] hitSounds;
	public GameObject hitSoundSource;
	protected AudioSource impactSound;
	
	protected InvBaseItem item;
	
	public LayerMask attackLayerMask = -68157441;
	
	protected WeaponAnimation weapon;
	
	// reusable hashset to prevent garbage generation
	protected static HashSet<GameObject> targets = new HashSet<GameObject>();
	
	protected void Awake() {
		swingSound = soundSource.GetComponent<AudioSource>();
		impactSound = hitSoundSource.GetComponent<AudioSource>();
	}
	
	protected virtual void OnEnable() {
		ToggleSwordButton(GameSettings.enableSwordHitButton);
		resource = handTool.GetComponent<AutoLoadResource>();
		if (resource != null) {
			resource.OnResourceLoaded += Setup;
		}
		handTool.SetActive(true);
		handTool.SendMessage("Enable", SendMessageOptions.DontRequireReceiver);
	}
	
	protected virtual void OnDisable() {
		if (handTool != null) {
			handTool.SendMessage("Disable", SendMessageOptions.DontRequireReceiver);
		}
		ToggleSwordButton(false);
	}
	
	protected virtual void OnDestroy() {
		if (weapon != null) {
			weapon.OnHit -= ActivateAttack;
		}
		if (resource != null) {
			resource.OnResourceLoaded -= Setup;
		}
	}
	
	/// <summary>
	/// Expects the parent object to carry a ButtonEnabler.
	/// </summary>
	public void ToggleSwordButton(bool isActive) {
		transform.parent.GetComponent<ButtonEnabler>().Activate(isActive);
	}
	
	public void UseSwordButton() {
		FiringSwords(Helper.GetCameraRay(), true);
	}
	
	/// <summary>
	/// Runs when the hand tool's resource finishes loading: it hooks the weapon's hit event and
	/// then unsubscribes itself.
	/// </summary>
	protected void Setup() {
		weapon = resource.child.GetComponent<WeaponAnimation>();
		weapon.OnHit += ActivateAttack;
		resource.OnResourceLoaded -= Setup;
	}
	
	void Start() {
		item = InvDatabase.FindByName(gameObject.name);
	}
	
	protected override void Pressed(Ray ray) { 
		base.Pressed(ray);
	}
	
	protected virtual bool CanAttack() {
		return weapon != null && !weapon.isAttacking;
	}
	
	private void Firing(Ray ray) { 
		FiringSwords(ray, false);
	}
	
	private void FiringSwords(Ray ray, bool withButton) {
		bool shouldUseTool = false;
		
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit, reach, hitLayers))
		{
			// A hit behind solid terrain means the block is the real target, so whether that block
			// is usable decides.
			if(terrain.RayCastForSolid(ray.origin, hit.point))
			{
				BlockHit info = HitBlocks(ray.origin,ray.direction);
				shouldUseTool = UseBlock.instance.VerifyUsable(info);
			}
			else
			{
				GameObject enemy = hit.collider.gameObject;
				// While a creature is mounted, shouldUseTool stays false and the swing goes ahead
				// whatever was hit.
				if(!PlayerMounted.mounted)
					shouldUseTool = !(enemy.CompareTag("Enemy") || enemy.CompareTag("Animal") || enemy.CompareTag("NPC"));
			}
				
		}
		else
		{
			BlockHit info = HitBlocks(ray.origin,ray.direction);
			shouldUseTool = UseBlock.instance.VerifyUsable(info);
		}
		
		// CanAttack refuses a new swing before the weapon has loaded or while the previous attack
		// animation is still running.
		if(CanAttack() && !shouldUseTool)
		{
			StartAttack();
		}
	}
	
	protected virtual void StartAttack() {
		// negative will pick random attack
		AttackAction(weapon, targets);
	}
	
	protected void AttackAction(WeaponAnimation anim, HashSet<GameObject> affected, int attackID = -1) {
		// Clearing the set starts a new swing, so every target can be struck again, once, in this
		// swing.
		affected.Clear();
		anim.AttackAnim(attackID);
		
		if(!NGUITools.mute)
		{
			swingSound.clip = attackSounds[Random.Range(0,attackSounds.Length)];
			swingSound.Play();
		}
	}
	
	protected void ActivateAttack(GameObject target) {
		AttackTarget(target, targets);
	}
	
	// Called from WeaponAnimation
	protected void AttackTarget(GameObject target, HashSet<GameObject> affected) {
		HealthBase targetHealth = target.GetComponent<HealthBase>();
		// Dead targets, objects without HealthBase and objects already hit in this swing are
		// skipped.
		if(targetHealth != null && !targetHealth.IsDead() && !affected.Contains(target))
		{
			if(!NGUITools.mute)
			{
				impactSound.clip = hitSounds[Random.Range(0,hitSounds.Length)];
				impactSound.Play();
			}
			affected.Add(target);
			Transform trans = target.transform;
			Instantiate(attackEffect, trans.position, trans.rotation);
			item.ApplyEffects(user, target);
			// Every successful hit consumes from the collector, so one swing that strikes three
			// targets consumes three times.
			collector.Consume();
		}
	}

}
