/*
 * Implements HealthBase for a phoenix egg, with its own coloured health bar, timed-damage overlay,
 * name label, floating hit numbers and damage-type particles. Attacked changes the amount by the
 * egg's matching effects, records damage credit per attacker, and then passes the amount to
 * AddjustCurrentHealth. That method clamps health, redraws the bars and handles death. On death
 * the egg checks whether a player or pet dealt more than three quarters of the recorded damage,
 * and Killed passes that result to the linked PhoenixEgg.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using i18n = com.quavarex.i18n;

public class PhoenixEggHealth : HealthBase
{
	public float curHealth;
	public float maxHealth;
	public GameObject hitLable;

	protected float totalDamage;
	public GameObject	barObject;
	protected GameObject damageBar;
	protected GameObject damageParticlesPrefab;
	public UILabel	HPLabel;
	public UILabel  NameLabel;
	/// <summary>
	/// Start replaces this default with the bar's own scale, and UpdateBars scales health against
	/// it.
	/// </summary>
	protected float barObjectSize = 400f;
	protected float healthBarLength;
	protected bool killed;
	
	public PhoenixEgg phoenixEgg;
	public string nameOverride = string.Empty;

	protected UISlicedSprite damageBarSprite;
	protected UIWidget widget;
	protected Color nameColor;
	protected Color goodHealthLvl = new Color(0, 1, 0, 1);
	protected Color normalHealthLvl = new Color(1, 1, 0, 1);
	protected Color lowHealthLvl = new Color(1, 0, 0, 1);
	protected Color damageBarColor = new Color(1, 0.5f, 0f, 1);
	
	/// <summary>
	/// Damage credited to each attacker, kept as negative amounts, like totalDamage.
	/// </summary>
	protected Dictionary<HealthBase, float> damagedBy;

	public InvEffect[] effects = new InvEffect[0];
	protected InvEffect.Identifier effected;
	protected InvEffect.Identifier curEffected;

	protected InvBaseItem lastItemHitBy;

	protected bool shouldSpawnPhoenix;

	protected void Awake(){
		damagedBy = new Dictionary<HealthBase, float>();

		InitDamageBar();
	}

	protected void InitDamageBar(){
		// Creates the overlay bar only once from the mob manager's prefab. It copies the health
		// bar's parent, position, rotation and scale so that it sits over the health bar.
		if (damageBar == null) {
			damageBar = (GameObject)GameObject.Instantiate(MasterDatabase.instance.mobManager.damageBarPrefab);

			Transform damageBarTransform = damageBar.transform;
			Transform barObjectTransform = barObject.transform;

			damageBarTransform.parent = barObjectTransform.parent;
			damageBarTransform.localPosition = barObjectTransform.localPosition;
			damageBarTransform.localRotation = barObjectTransform.localRotation;
			damageBarTransform.localScale = barObjectTransform.localScale;

			UISlicedSprite damageBarSprite = damageBar.GetComponent<UISlicedSprite>();
			// An unrotated bar grows from its left edge, and a rotated one from its right.
			damageBarSprite.pivot = barObjectTransform.localRotation == Quaternion.identity ? UIWidget.Pivot.Left : UIWidget.Pivot.Right;
		}
	}

	protected override void Start(){
		barObjectSize = barObject.transform.localScale.x;
		widget = barObject.GetComponent<UIWidget>();

		widget.color = goodHealthLvl;

		nameColor = NameLabel.color;

		UpdateBars();
		
		// Instantiated copies carry a "(Clone)" suffix, which is removed to get the translation
		// key, and a nonempty nameOverride replaces the key.
		string key = gameObject.name.Replace("(Clone)", string.Empty);
		
		if(nameOverride != string.Empty)
		{
			key = nameOverride;
		}

		try
		{
			NameLabel.text = i18n.T.Mobs(key);
		}
		catch (ArgumentException text)
		{
			// A key with no translation throws ArgumentException, and the raw key is shown
			// instead.
			Debug.LogWarning("Expected Warning:\n" + text.Message);
			Debug.LogWarning("Using name: " + key);
			
			NameLabel.text = key;
		}

	}

	public override float GetHealth()
	{
		return curHealth;
	}

	public override float GetMaxHealth()
	{
		return maxHealth;
	}

	public override bool IsDead()
	{
		return killed;
	}

	public override void Attacked(float adj, HealthBase from, InvBaseItem hitBy, InvEffect.Identifier type = InvEffect.Identifier.NormalDamage){
		lastItemHitBy = hitBy;
		effected = type;

		// Matching effects change the amount in array order: Added adds, Percent multiplies.
		if(effects.Length > 0){
			// For example, adj -100 with an Added +20 effect and then a Percent 0.5 effect gives
			// -40, while the reverse order gives -30.
			foreach(InvEffect effect in effects){
				if(effect.id == type){
					if(effect.modifier == InvEffect.Modifier.Added){
						adj += effect.amount;
					}else if(effect.modifier == InvEffect.Modifier.Percent){
						adj *= effect.amount;
					}
				}
			}
		}

		if(damagedBy != null && !killed){
			if(adj < 0){
				// Credit is capped at the remaining health. With 100 health a hit of -150 counts
				// as -100, so overkill does not enlarge anyone's share.
				float hitByAmt = curHealth > -adj ? adj : -curHealth;

				// Hits with no source still add to totalDamage but give no one credit.
				if(from != null){
					if(!damagedBy.ContainsKey(from)){
						damagedBy[from] = hitByAmt;
					}else{
						damagedBy[from] += hitByAmt;
					}
				}

				totalDamage += hitByAmt;
			}
		}

		AddjustCurrentHealth(adj);
	}

	public override void AddjustCurrentHealth(float adj)
	{
		// An inactive or already killed egg ignores all changes, so the death handling runs once.
		if (gameObject.activeInHierarchy && !killed) {
			curHealth += adj;

			if(hitLable != null && adj != 0){
				// The hit number appears up to half a unit off on x and z, and it is parented to
				// the egg.
				GameObject hitParticle = (GameObject)Instantiate(hitLable, new Vector3(transform.position.x + UnityEngine.Random.Range(-0.5f,0.5f), transform.position.y, transform.position.z + UnityEngine.Random.Range(-0.5f, 0.5f)), transform.rotation);
					
				hitParticle.transform.parent = transform;
					
				if(adj < 0){
					// Losses show the floored value, so -12.3 reads -13. Gains show at half size
					// with one decimal.
					hitParticle.SendMessage("SetLable", Mathf.FloorToInt(adj).ToString(), SendMessageOptions.DontRequireReceiver);
					hitParticle.SendMessage("SetColor", Color.red, SendMessageOptions.DontRequireReceiver);
				}else{
					hitParticle.transform.localScale *= .5f; 

					hitParticle.SendMessage("SetLable", "+" + adj.ToString("F1"), SendMessageOptions.DontRequireReceiver);
					hitParticle.SendMessage("SetColor", Color.green, SendMessageOptions.DontRequireReceiver);
				}
			}
			
			if(curHealth >= maxHealth){
				curHealth = maxHealth;
			}
			
			if(curHealth <= 0){
				ActivateOnDeath();
				
				killed = true;

				if(damagedBy != null){
					BehaviourController bc = GetComponent<BehaviourController>();

					foreach(HealthBase key in damagedBy.Keys){
						if(key == null) continue;

						if(key is PlayerHealth || key is PetHealth){
							// Both the credit and totalDamage are negative, so the ratio is
							// positive: -80 of -100 gives 0.8, which passes 0.75.
							float percentOfCred = damagedBy[key] / totalDamage;

							// Once any qualifying attacker passes the threshold, later attackers
							// cannot clear it.
							if (!shouldSpawnPhoenix) {
								shouldSpawnPhoenix = percentOfCred > 0.75f;
							}
						}
					}

				}

				Killed();
			}
			
			UpdateBars();
		}
	}
	
	public void UpdateBars(){
		if (barObject != null && widget != null && HPLabel != null) {
			// With a bar width of 400, 50 of 200 health gives a length of 100.
			healthBarLength = barObjectSize * (curHealth / maxHealth);
			
			// At least 66% is green, above 33% and below 66% is yellow, and anything else is red.
			if (curHealth >= maxHealth * 0.66f) {
				widget.color = goodHealthLvl;
				HPLabel.color = goodHealthLvl;
			} else if (curHealth > maxHealth * 0.33f &&
				curHealth < maxHealth * 0.66f) {
				widget.color = normalHealthLvl;
				HPLabel.color = normalHealthLvl;
			} else {
				widget.color = lowHealthLvl;
				HPLabel.color = lowHealthLvl;
			}
			
			if (healthBarLength > 0) {
				if (barObject != null) {
					Vector3 scale = barObject.transform.localScale;
					scale.x = healthBarLength;
					
					barObject.transform.localScale = scale;
					HPLabel.text = Mathf.FloorToInt(curHealth) + "/" + Mathf.FloorToInt(maxHealth);
					
					if(damageBar != null){
						// The overlay shows totalTimedDamage as a share of the bar width. It is
						// kept between 0 and the current health length, and it is hidden at 1 unit
						// or less.
						float damageLength = Mathf.Max(Mathf.Min(barObjectSize * (totalTimedDamage / maxHealth), healthBarLength), 0);
						damageBar.SetActive(damageLength > 1);
						
						scale = damageBar.transform.localScale;
						scale.x = damageLength;
						
						damageBar.transform.localScale = scale;

						Vector3 localPos = damageBar.transform.localPosition;
						localPos.x = barObject.transform.localScale.x * -0.5f;

						damageBar.transform.localPosition = localPos;
					}
					
					if(totalTimedDamage > 0)
					{
						// Particles are swapped only when the damage type changes, and types not
						// listed here keep the current particles.
						if(curEffected != effected)
						{
							if(effected == InvEffect.Identifier.PoisonDamage)
							{
								ClearEffectParticles();
								AddEffectParticles(MasterDatabase.instance.mobManager.poisonDamagePrefab);
								curEffected = effected;
							}else if(effected == InvEffect.Identifier.FireMagic){
								ClearEffectParticles();
								AddEffectParticles(MasterDatabase.instance.mobManager.fireDamagePrefab);
								curEffected = effected;
							}else if(effected == InvEffect.Identifier.AcidDamage){
								ClearEffectParticles();
								AddEffectParticles(MasterDatabase.instance.mobManager.fireDamagePrefab);
								curEffected = effected;
							}else if(effected == InvEffect.Identifier.AllergyDamage){
								ClearEffectParticles();
								AddEffectParticles(MasterDatabase.instance.mobManager.poisonDamagePrefab);
								curEffected = effected;
							}else if(effected == InvEffect.Identifier.DarkMagic){
								ClearEffectParticles();
								AddEffectParticles(MasterDatabase.instance.mobManager.darkDamagePrefab);
								curEffected = effected;
							}else if(effected == InvEffect.Identifier.IceMagic){
								ClearEffectParticles();
								AddEffectParticles(MasterDatabase.instance.mobManager.iceDamagePrefab);
								curEffected = effected;
							}else if(effected == InvEffect.Identifier.LightningMagic){
								ClearEffectParticles();
								AddEffectParticles(MasterDatabase.instance.mobManager.lightingDamagePrefab);
								curEffected = effected;
							}else if(effected == InvEffect.Identifier.Magic){
								ClearEffectParticles();
								AddEffectParticles(MasterDatabase.instance.mobManager.magicDamagePrefab);
								curEffected = effected;
							}
						}
					}else{
						ClearEffectParticles();
						// ACTION_TYPES marks the no-effect state, so the next timed damage of a
						// listed type adds particles again.
						curEffected = InvEffect.Identifier.ACTION_TYPES;
					}
				}
			} else {
				// At zero health or below, the bar, label, overlay and particles are all hidden.
				barObject.SetActiveRecursively(false);
				HPLabel.gameObject.SetActiveRecursively(false);

				if(damageBar != null){
					damageBar.SetActive(false);
				}

				ClearEffectParticles();
			}
		}
	}

	public void AddEffectParticles(GameObject prefab){
		damageParticlesPrefab = (GameObject)GameObject.Instantiate(prefab, transform.position, transform.rotation);
		damageParticlesPrefab.transform.parent = gameObject.transform;
	}
	
	public void ClearEffectParticles(){
		if (damageParticlesPrefab != null) {
			GameObject.Destroy(damageParticlesPrefab);
		}
	}
	
	
	
	private void Killed()
	{
		if(shouldSpawnPhoenix){
			// Starts the egg's spawn routine only when the credit qualified, then calls the egg's
			// Destroy in every case.
			phoenixEgg.InitSpawn();
		}
		phoenixEgg.Destroy();
	}
}
