/*
 * Tracks a creature's hunger and which foods it accepts. Start captures the inspector maxHunger as
 * a base, scales it by the saved level, reloads saved hunger and, for creatures with a positive
 * hungerPerSec, starts a once-per-second drain. Every change goes through AddjustCurrentHunger,
 * which clamps, saves the value under the object's name, and refreshes the on-screen bar and, when
 * this is the ridden mount, the player's mount display. The desired food names are turned into
 * Consumable entries once at startup, and CanConsume checks against those.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class Hunger : MonoBehaviour {
	public float curHunger;
	public float maxHunger;
	public float hungerPerSec;

	public GameObject hungerBarObject;
	public GameObject hungerBarIcon;
	public float barObjectSize = 400;
	float hungerBarLength;

	public PetNames.Type type;
	public GameObject hitLable;
	PetExperience exp;

	/// <summary>
	/// Base (level 0) maximum hunger, copied from the inspector maxHunger in Start so that level
	/// scaling never compounds.
	/// </summary>
	float hunger;
	public float hungerDamage;

	SpeakBubbleControl speakControl;
	Mount mount;

	public InventoryCollector collector;
	public List<string> foodDesired;
	private Health _health;
	static AudioSource eatSound;
	PlayerMounted playerMount;
	List<Consumable> foodItems;

	public Health health {
		get {
			return _health;
		}
	}
	void Start () {
		if (eatSound == null) eatSound = GameObject.FindWithTag("EatSounds").GetComponent<AudioSource>();
		playerMount = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerMounted>();
		mount = gameObject.GetComponent<Mount>();
		PlayerMounted.OnMounted += UpdateMountBars;
		_health = GetComponent<Health>();

		// Only creatures that lose hunger get level scaling, saved hunger and the drain coroutine;
		// others keep their inspector values.
		if(hungerPerSec > 0){
			speakControl = GetComponent<SpeakBubbleControl>();
			exp = GetComponent<PetExperience>();
			
			int curLevel = CharPrefs.Current().GetInt(gameObject.name + " Current Level", 0);
			
			hunger = maxHunger;
			// Grows 5% per level; for example a base of 100 at level 10 gives 100 * 1.05^10 ≈
			// 162.9.
			maxHunger = Mathf.Pow(1.05f, curLevel) * hunger;
			// With no saved value the creature starts full, and a saved value is capped at the
			// newly scaled maximum.
			curHunger = Mathf.Min(CharPrefs.Current().GetFloat(gameObject.name + " Hunger", maxHunger), maxHunger);
			UpdateBars();
			
			exp.OnLevelUp += UpdateMaxHunger;
			StartCoroutine(PetHunger());
		}
		
		if(foodDesired.Count > 0){
			foodItems = new List<Consumable>();
						
			foreach(string s in foodDesired){
				Consumable consumable = new Consumable();
				consumable.item = InvDatabase.FindByName(s);
				consumable.hunger = consumable.item.FindEffect(InvEffect.GetKey(InvEffect.Identifier.HungerMagic, InvEffect.Modifier.Added));
				consumable.health = consumable.item.FindEffect(InvEffect.GetKey(InvEffect.Identifier.HealthMagic, InvEffect.Modifier.Added));
				
				foodItems.Add(consumable);
			}
		}else{
			Debug.LogWarning("HUNGER: " + name + " cannot satisfy hunger");
		}
		
		
		// The names are not needed once converted; CanConsume reads only foodItems, which stays
		// null when no foods were listed.
		foodDesired = null;
	}

	public IEnumerator PetHunger(){
		while(true){			
			yield return new WaitForSeconds(1);
			
			if(curHunger > 0){
			
				float adj = hungerPerSec;
				AddjustCurrentHunger(-adj);
			}
		}
	}

	

	public bool CanConsume(InvBaseItem item){
		if(foodItems == null) return false;

		foreach(Consumable c in foodItems){
			if(c.item == item) return true;
		}

		return false;
	}
	
	/// <summary>
	/// Keeps curHunger within 0..maxHunger, but the floating label shows the requested adj, not the
	/// amount actually applied after capping.
	/// </summary>
	public void AddjustCurrentHunger(float adj){
		
		curHunger += adj;
		
		if(curHunger >= maxHunger){
			curHunger = maxHunger;
		}
		
		if(curHunger < 0){
			curHunger = 0;
		}
		
		
		
		if (hitLable != null && adj > 0) {
			GameObject go = (GameObject) Instantiate(hitLable,new Vector3(transform.position.x + UnityEngine.Random.Range(-0.5f,0.5f),transform.position.y,transform.position.z + UnityEngine.Random.Range(-0.5f,0.5f)),transform.rotation);
			
			// For example an adj of 12.5 is shown as "+12.5"; receivers without these methods are
			// ignored.
			go.SendMessage("SetLable", "+" + adj.ToString("F1"), SendMessageOptions.DontRequireReceiver);
			go.SendMessage("SetColor", Color.blue, SendMessageOptions.DontRequireReceiver);
			
			go.transform.parent = transform;
			go.transform.localScale *= 0.7f;
		}
		
		// Saved under the same key Start reads, so hunger persists per object name.
		CharPrefs.Current().SetFloat(gameObject.name + " Hunger", curHunger);
		
		UpdateBars();
	}
	
	public void UpdateBars(){
		if(hungerBarObject != null && hungerBarIcon != null){
			
			// Fraction full; for example 30 of 120 gives 0.25 and a bar length of 0.25 * 400 =
			// 100.
			hungerDamage = curHunger / maxHunger;
			hungerBarLength = barObjectSize * hungerDamage;
	
			if(hungerBarLength > 0){
				Vector3 hungerScale = hungerBarObject.transform.localScale;
				hungerScale.x = hungerBarLength;
				hungerBarObject.transform.localScale = hungerScale;
				hungerBarObject.SetActiveRecursively(true);
			}else{
				hungerBarObject.SetActiveRecursively(false);
			}
			
			// Below 90% the icon shows and Talk gets a chance to run on every update, including
			// each drain tick.
			if(curHunger < maxHunger * 0.9f){
				hungerBarIcon.SetActive(true);
				Talk();
			}else{
				hungerBarIcon.SetActive(false);
			}
		}
		
		UpdateMountBars(gameObject);
	}
	
	void Talk(){
		// A 1-in-30 roll; the line chosen depends on whether hunger is above 60%, above 30%, or
		// lower.
		int rand = UnityEngine.Random.Range(0,30);
		
		if(speakControl != null && rand == 0){
			if(curHunger > maxHunger * 0.6f){
				speakControl.HungerSpeak(0);
			}else if(curHunger > maxHunger * 0.3f){
				speakControl.HungerSpeak(1);
			}else{
				speakControl.HungerSpeak(2);
			}
		}
	}
	
	public void UpdateMountBars(GameObject obj){
		// Only the currently ridden creature pushes its values to the player's mount display.
		if(playerMount != null && mount != null && PlayerMounted.mounted == gameObject){
			playerMount.UpdateHunger(curHunger, maxHunger, obj);
		}
	}
	
	/// <summary>
	/// On level up the maximum is recomputed from the base value and hunger is refilled to it.
	/// </summary>
	public void UpdateMaxHunger(){
		maxHunger = Mathf.Pow(1.05f, exp.curLvl) * hunger;
		curHunger = maxHunger;
		
		UpdateBars();
	}
	
	void OnDisable(){
		PlayerMounted.OnMounted -= UpdateMountBars;
	}
	
	private class Consumable {
		public InvBaseItem item;
		public InvEffect hunger;
		public InvEffect health;
	}
}
