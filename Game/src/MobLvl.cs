/*
 * Sets a mob's level, unless one was set through SetLevel, by its distance from the world origin
 * and scales its stats from it. Calculate runs once, at the end of the first frame after enabling.
 * It turns the level into geometric multipliers for strength, experience and size. It applies
 * these to Health, BehaviourController and the transform, with extra doubling in EPIC mode, and
 * colors the name label by level relative to the player.
 */
using UnityEngine;
using System.Collections;

public class MobLvl : MonoBehaviour {
	public int lvl = 1;
	
	public int minLvl = 1;
	public int maxLvl = 50;
	
	public float minLvlDistance = 200;
	public float maxLvlDistance = 2000;
	
	public float minStrModifier = 0.1f;
	public float maxStrModifier = 2f;
	
	public float minExpModifier = 1f;
	public float maxExpModifier = 4f;

    public float minSizeModifier = 0.5f;
    public float maxSizeModifier = 2f;
	
	public float lvlStrModifier = 1;
	float lvlExpModifier = 1f;

    float sizeModifier = 1;
	
	Health health;
	BehaviourController behave;
    Shadow shadow;
	int playerLvl;
	string color = string.Empty;

	bool customLvl;
	bool calculated;

	void OnEnable() {
		StartCoroutine(Load());
	}

	/// <summary>
	/// Waiting until frame end lets a SetLevel call made right after spawning land first; the flag
	/// stops a later re-enable from scaling stats a second time.
	/// </summary>
	IEnumerator Load() {
		yield return new WaitForEndOfFrame();

		if (!calculated) {
			calculated = true;
			Calculate();
		}
	}

	public void SetLevel(int level) {
		customLvl = true;

		lvl = level;
	}

	void Calculate () {
		if(!customLvl){
			float distance = Vector3.Distance(gameObject.transform.position, new Vector3(0,0,0));
			
			if (distance < minLvlDistance){
				lvl = minLvl;
			} else if (distance > maxLvlDistance){
				lvl = maxLvl;
			} else {
				// Linear in distance; with defaults, a distance of 1100 gives (900 / 1800) * 49 +
				// 1 = 25.5, truncated to 25.
				lvl = (int) ((((distance - minLvlDistance)/(maxLvlDistance - minLvlDistance))*(maxLvl - minLvl))+minLvl);
			}
		}
		
		if(lvl > maxLvl)
			lvl = maxLvl;
		
		if(lvl < minLvl)
			lvl = minLvl;
		
		// Geometric steps chosen so the modifier equals its max at maxLvl; with defaults strength
		// is 0.1 * 20^(25/50) ≈ 0.447 at level 25 and 2 at level 50.
		float strStep = Mathf.Pow((maxStrModifier / minStrModifier), (1.0f / maxLvl));
		float expStep = Mathf.Pow((maxExpModifier / minExpModifier), (1.0f / maxLvl));

		lvlStrModifier = minStrModifier * Mathf.Pow (strStep, lvl);
		// The extra 0.1 means experience peaks at 0.4 at maxLvl with defaults.
		lvlExpModifier = minExpModifier * Mathf.Pow (expStep, lvl) * 0.1f;
		
		playerLvl = GameObject.FindGameObjectWithTag("Player").GetComponent<Experience>().curLvl;
		
		// Green when the mob is more than 5 levels below the player, amber within 5 levels either
		// way, red when more than 5 above.
		if(playerLvl - 5 > lvl){
			color = "[00FF00]";
		} else if (playerLvl - 5 <= lvl && playerLvl + 5 >= lvl) {
			color = "[FFCC00]";
		} else if (playerLvl + 5 < lvl){
			color = "[FF0000]";
		}
		
		health = gameObject.GetComponent<Health>();
		
		behave = gameObject.GetComponent<BehaviourController>();
		
		health.NameLabel.pivot = UIWidget.Pivot.Bottom;
		health.NameLabel.text = health.GetName() + "\n" + color + lvl + " lvl";
		// Multiplies the existing values, which is why Calculate must run only once per mob.
		health.maxHealth = health.maxHealth * lvlStrModifier;

		if (TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.EPIC) {
			health.maxHealth *= 2f;
		}

        health.curHealth = health.maxHealth;

		health.UpdateBars();
		
		behave.attackDamage = behave.attackDamage * lvlStrModifier;
		behave.fireball.demage = behave.fireball.demage * lvlStrModifier;

		if (TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.EPIC) {
			behave.attackDamage *= 2f;
			behave.fireball.demage *= 2f;
		}

		// Every mob still grants at least 1 experience before EPIC doubling.
		behave.experienceGain = Mathf.Max((int) (behave.experienceGain * lvlExpModifier), 1);

		if (TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.EPIC) {
			behave.experienceGain *= 2;
		}

        float sizeStep = Mathf.Pow((maxSizeModifier / minSizeModifier), (1.0f / maxLvl));
        sizeModifier = minSizeModifier * Mathf.Pow(sizeStep, lvl);

        // Scales the current size; with defaults level 25 gives 0.5 * 4^(25/50) = 1, so unchanged.
        float size = gameObject.transform.localScale.x * sizeModifier;

        gameObject.transform.localScale = new Vector3(size, size, size);

        shadow = GetComponent<Shadow>();
        if (shadow != null)
            shadow.SetShadowSize(sizeModifier);
	}
}
