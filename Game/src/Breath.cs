/*
 * Tracks a pet's hunger. Start scales the inspector maximum by 1.05 per saved level, restores the
 * saved current value, and runs a coroutine that drains hunger once a second. Every change goes
 * through AddjustCurrentHunger, which clamps the value, saves it to CharPrefs and calls
 * UpdateBars. UpdateBars resizes the bar, toggles the hungry icon, may trigger speech, and
 * forwards the values to the player's mount display when this pet is the mounted one. The
 * foodDesired names are resolved once into item entries that CanConsume checks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Breath : MonoBehaviour {
	public float curHunger;
	public float maxHunger;
	public float hungerPerSec;
	public GameObject hungerBarObject;
	public GameObject hungerBarIcon;	
	public float barObjectSize = 400;
	private float hungerBarLength;
	public PetNames.Type type;

	public GameObject hitLable;
	private PetExperience exp;
	/// <summary>
	/// Unscaled maximum copied from the inspector value in Start. Start and UpdateMaxHunger both
	/// scale from it, so repeated level-ups do not compound.
	/// </summary>
	private float hunger;
	public float hungerDamage;
	private SpeakBubbleControl speakControl;
	private Mount mount;

	public InventoryCollector collector;
	public List<string> foodDesired;
	private Health _health;

	public Health health {
		get {
			return _health;
		}
	}

	/// <summary>
	/// An item resolved from a foodDesired name, with its added hunger and health magic effects
	/// looked up once in Start.
	/// </summary>
	private class Consumable {
		public InvBaseItem item;
		public InvEffect hunger;
		public InvEffect health;
	}

	/// <summary>
	/// Static, so the tagged eat-sound source is looked up once and shared by every instance.
	/// </summary>
	private static AudioSource eatSound;
	private PlayerMounted playerMount;
	private List<Consumable> foodItems;

	void Start(){                
        if (eatSound == null) {
            eatSound = GameObject.FindWithTag("EatSounds").GetComponent<AudioSource>();
        }
					
		playerMount = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerMounted>();
		mount = gameObject.GetComponent<Mount>();     
		PlayerMounted.OnMounted += UpdateMountBars;

		_health = GetComponent<Health>();
		if (hungerPerSec > 0) {
			speakControl = GetComponent<SpeakBubbleControl> ();

			exp = GetComponent<PetExperience>(); //find the pet experience component
			int highLvl = CharPrefs.Current().GetInt(gameObject.name + " Current Level", 0);

			hunger = maxHunger;

			// E.g. a base of 100 at saved level 2 gives 100 × 1.05² = 110.25.
			maxHunger = Mathf.Pow (1.05f, highLvl) * hunger; //Increase maxHunger
			// A saved value above the new maximum is cut down to it, and with nothing saved the
			// pet starts full.
			curHunger = Mathf.Min (CharPrefs.Current().GetFloat (gameObject.name + " Hunger", maxHunger), maxHunger);

			UpdateBars();

			exp.OnLevelUp += UpdateMaxHunger; //add an method to event
			StartCoroutine (PetHunger());
		}

		if (foodDesired.Count > 0) {
			foodItems = new List<Consumable>();
			foreach (string i in foodDesired) {
				Consumable c = new Consumable();
				c.item = InvDatabase.FindByName(i);
				c.hunger = c.item.FindEffect(InvEffect.GetKey(InvEffect.Identifier.HungerMagic, InvEffect.Modifier.Added));
				c.health = c.item.FindEffect(InvEffect.GetKey(InvEffect.Identifier.HealthMagic, InvEffect.Modifier.Added));
				foodItems.Add(c);
			}
		} else {
			Debug.LogWarning("HUNGER: " + name + " cannot satisfy hunger");
		}
		// Cleared once resolved, so later code reads foodItems instead.
		foodDesired = null;
	}
	
	public IEnumerator PetHunger(){
		while(true) {
			yield return new WaitForSeconds(1); //update every second	
			if (curHunger > 0){
				AddjustCurrentHunger (-hungerPerSec);
			}
		}
	}

	public bool CanConsume(InvBaseItem item) {
		if (foodItems == null) return false;
		foreach (Consumable c in foodItems) {
			if (c.item == item) return true;
		}
		return false;
	}

	/// <summary>
	/// The result stays within 0..maxHunger. E.g. 95 of 100 plus 10 becomes 100, yet the label
	/// reads +10.0 because it shows adj, not the change actually applied.
	/// </summary>
	public void AddjustCurrentHunger(float adj){ 
		curHunger += adj;
				
		if (curHunger >=maxHunger){
			curHunger = maxHunger;	
		}
		
		if (curHunger < 0) {
			curHunger = 0;
		}
		
		if (hitLable != null && adj > 0) {
			GameObject textLable = (GameObject)GameObject.Instantiate(
				hitLable,
				new Vector3(this.transform.position.x + Random.Range(-.5f, .5f), this.transform.position.y, this.transform.position.z + Random.Range(-.5f, .5f)),
				this.transform.rotation);
			textLable.SendMessage ("SetLable", "+" + adj.ToString("F1"), SendMessageOptions.DontRequireReceiver);
			textLable.SendMessage ("SetColor", Color.blue, SendMessageOptions.DontRequireReceiver);
			textLable.transform.parent = this.transform;
			textLable.transform.localScale *= .7f;	// Make all hit labels a little smaller so they don't get in are so they are easier to read			
		}
		CharPrefs.Current().SetFloat (gameObject.name + " Hunger", curHunger);
		UpdateBars();
		
	}
	
	public void UpdateBars(){
		if (hungerBarObject != null && hungerBarIcon != null) {
			// Fraction full, e.g. 50 of 100 gives 0.5 and a bar width of 200 at the default size
			// of 400.
			hungerDamage = curHunger /maxHunger;
			
			hungerBarLength = barObjectSize * hungerDamage;		
			if (hungerBarLength > 0){
				Vector3 hungerBarSpot = hungerBarObject.transform.localScale;
				hungerBarSpot.x = hungerBarLength;
				hungerBarObject.transform.localScale = hungerBarSpot;
				hungerBarObject.SetActiveRecursively(true);
			}
			else{
				hungerBarObject.SetActiveRecursively(false);
			}
					
			// Below 90% full the icon shows, and Talk gets its random chance on every bar update.
			if (curHunger < maxHunger * .9f ){ 
				hungerBarIcon.SetActive(true);
				Talk();
			}
			else {
				hungerBarIcon.SetActive(false);				
			}
		}
		UpdateMountBars(gameObject);
	}

	public void UpdateMountBars(GameObject obj) {
		if (playerMount != null) {
			if (mount != null) {
				if (PlayerMounted.mounted == gameObject) {
					playerMount.UpdateHunger(curHunger, maxHunger, obj);
				}
			}
		}
	}

	/// <summary>
	/// Level-up handler that rescales from the base value and refills the pet completely.
	/// </summary>
	public void UpdateMaxHunger(){
		maxHunger = Mathf.Pow (1.05f, exp.curLvl) * hunger;
		curHunger = maxHunger;
		UpdateBars ();
	}

	private void Talk(){
		// The int range excludes 30, so speech happens on about one call in 30.
		int i = Random.Range(0, 30);

		if (speakControl != null && i == 0) {	//Only say something is hungry is not null	
			if(curHunger > maxHunger*.6) {
				speakControl.HungerSpeak(0); //Say hungry
			}
			else if(curHunger > maxHunger*.3) {
				speakControl.HungerSpeak(1); //Say verry hungry	
			}
			else {
				speakControl.HungerSpeak(2); //Say starving
			}
		}
	}

	void OnDisable() {
		PlayerMounted.OnMounted -= UpdateMountBars;
	}
}
