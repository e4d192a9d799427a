/*
 * A channelled targeted spell driven by Firing with a view ray. Each call counts down the
 * cooldown, raycasts for a creature tag that the terrain does not block, and builds cast time
 * while mana suffices. When the cast time is reached and the cooldown is zero, it consumes an item
 * and calls Attack. Any miss, or a block by terrain, resets the cast through Releasing. Attack
 * places the effect on the target, applies the item's effects, spends mana, starts the cooldown
 * and plays sound. OnEnable and OnDisable show the staff and tie DiscardSpell to the player's
 * death.
 */
using UnityEngine;

using com.quavarex.i18n;

using Vector3 = UnityEngine.Vector3;
using Vector2 = UnityEngine.Vector2;
using ArrayList = System.Collections.ArrayList;

public class MagicAttack : MonoBehaviour {
	public InventoryCollector collector;

	public GameObject user;
	public CharacterAttributeScaled mana;
	public Transform player;
	public GameObject staffObj;
	public float needMana;
	public int attackDistance;
	protected float attackTimer;
	public float coolDown;
	
	public float spellCastTime;
	protected float spellCastTimeNow;
	
	private GameObject barObject;
	public GameObject magicEffect;
	public float effectOffset;
	public AudioClip doMagicSound;
	public GameObject soundSource;
	protected AudioSource spellSound;
	public GameObject castSoundSource;
	protected AudioSource castSpellSound;
	public MouseLook mouse;
	public Cooldown indicator;
	/// <summary>
	/// All layers except 20 and 26.
	/// </summary>
	public LayerMask attackLayerMask = ~((1 << 20) | (1 << 26));
	
	protected InvBaseItem item;

	private RaycastHit hit;

	static protected Notify.TimedMessage manaWarning;

	// Use this for initialization
	void Start ()
	{
		castSpellSound = castSoundSource.GetComponent<AudioSource>();
        spellSound = soundSource.GetComponent<AudioSource>();
        spellCastTimeNow = 0;
		// The item is looked up by this GameObject's name.
		item = InvDatabase.FindByName(name);
		
		// The warning is static, so one instance is shared by every MagicAttack.
		manaWarning = manaWarning ?? new Notify.TimedMessage(T.UI("Not enough Mana..."), Color.red, 2f);
	}

	private void Pressed(Ray ray)
	{
		Firing(ray);
	}
	
	private void Firing(Ray ray)
	{
		// The cooldown only counts down on frames when Firing runs, and it is clamped at zero.
		if(attackTimer > 0)		attackTimer -= Time.deltaTime;
		if(attackTimer < 0)		attackTimer = 0;
		
		if(Physics.Raycast(ray, out hit, attackDistance, attackLayerMask))
		{
			GameObject hittedObject = hit.collider.gameObject;
			bool isAnythingWorking = MasterDatabase.instance.terrain.RayCastForSolid(ray.origin, hit.point);
			
			// A true result from the terrain check between the ray origin and the hit point
			// cancels the cast.
			if(!isAnythingWorking && (hittedObject.CompareTag("Enemy")
				                      || hittedObject.CompareTag("NPC")
									  || hittedObject.CompareTag("Animal")
									  || hittedObject.CompareTag("Pet")
									  )
				)
			{
				if(mana.value >= needMana)
				{
					if(!NGUITools.mute && !castSpellSound.isPlaying)
					{
						castSpellSound.Play();
					}
					// Without enough mana, the warning is sent and the time already built up is
					// kept, not reset.
					spellCastTimeNow += Time.deltaTime;
					// If the cast is complete but the cooldown is still running, the cast time
					// keeps growing until the cooldown ends.
					if(spellCastTimeNow >= spellCastTime && attackTimer <= 0)
					{
						collector.Consume();
						Attack(staffObj, hittedObject);
					}
				}
				else
				{
					manaWarning.Send();
				}
			}
			else
			{
				Releasing();
			}
		}
		else
		{
			Releasing();
		}
		
		if (indicator != null) {
			// Progress is the cast ratio clamped to 0..1. A cast time of 2 with 0.5 built up shows
			// 0.25.
			indicator.UpdatableIndicator(Mathf.Clamp01(spellCastTimeNow / spellCastTime), item.iconName);
		}
	}

	private void Releasing()
	{
		DiscardSpell();
		
		if (indicator != null) {
			indicator.UpdatableIndicator(0, item.iconName);
		}
	}
	
	virtual protected void Attack(GameObject tool, GameObject target)
	{
		GameObject effect = Instantiate(magicEffect) as GameObject;
		// Parented at the target's local origin, so the effect follows the target.
		effect.transform.parent = target.transform;
		effect.transform.localPosition = Vector3.zero;
		effect.transform.localRotation = Quaternion.identity;
        item.ApplyEffects(user, target);

        spellCastTimeNow = 0;
        mana.value -= needMana;

        attackTimer = coolDown;
		
		if(!NGUITools.mute)
		{
			spellSound.clip = doMagicSound;
			castSpellSound.Stop();
			spellSound.Play();
		}
		
		tool.SendMessage("AddSpellForce", SendMessageOptions.DontRequireReceiver);
	}
	
	private void DiscardSpell()
	{
		spellCastTimeNow = 0;
		if(!NGUITools.mute && castSpellSound != null)		castSpellSound.Stop();
	}
	
	protected virtual void OnEnable()
	{
		if (staffObj != null)
		{
	        staffObj.SetActiveRecursively(true);
	        staffObj.SendMessage("Enable", SendMessageOptions.DontRequireReceiver);
		}
		if (player != null)
		{
			// Death cancels an ongoing cast. OnDisable removes the same handler, so the two must
			// stay paired.
			player.GetComponent<HealthBase>().OnDeath += DiscardSpell;
		}
	}

	protected virtual void OnDisable()
	{
        DiscardSpell();
        
		if (staffObj != null)
		{
        	staffObj.SendMessage("Disable", SendMessageOptions.DontRequireReceiver);
		}
		if (player != null)
		{
			player.GetComponent<HealthBase>().OnDeath -= DiscardSpell;
		}
	}
}
