/*
 * Tracks a character's level and experience, keeps both in CharPrefs and reports changes through
 * three events. Every gain or loss goes through AddjustCurrentExperience, which turns surplus
 * experience into as many LvlUp calls as it covers, awarding diamonds and skill points for each
 * level, then fires OnExperience so the bar displays can redraw. LvlDown and ReduceStat run the
 * other way, taking back skill points and, when too few are unspent, lowering base stats on the
 * shared StatsCollector.
 */
using Blocksters.Terrain;
using UnityEngine;
using System;
using System.Collections.Generic;


public class Experience : MonoBehaviour 
{
	static int BASE_MAX_EXP = 40;

	public int curLvl;
	public int curExp;
	public int maxLvl = 199;
	public int maxExp { get; protected set;}
	public StatsCollector stats;
	
	public GameObject levelUpSoundSource;
	public AudioClip levelUpSound;
	public GameObject levelUpEffect;
	public float effectOffset;
	GameObject effect;
	public int diamondAward;
	
	public event Action<int> OnLevelUp;
	public event Action<int,int> OnExperience;
	public event Action LvlUpAction;
	
	
	private void Awake()
	{
		// Stored values win; the inspector values only serve as defaults when nothing has been
		// saved.
		curLvl = CharPrefs.Current().GetInt("Current Level", curLvl);
		curExp = CharPrefs.Current().GetInt("Current Experience", curExp);
		
		maxExp = CalculateMaxExp(curLvl);
		// Both LvlUp and LvlDown run StatsCollector.CollectStats through this event.
		LvlUpAction += stats.CollectStats;
		
		if (OnLevelUp != null)
		{
			OnLevelUp(curLvl);
		}
		
		// A zero adjustment applies any level-ups the loaded experience already covers and
		// broadcasts the bar values, but does not save, because adj is zero.
		AddjustCurrentExperience(0);
	}
	
	/// <summary>
	/// The requirement grows 5% for each level up to 10, 10% for each of levels 11 to 29 and 15%
	/// for each level past 29, with the last exponent becoming 18 + 0.2·lvl from 59: level 0 gives
	/// 40, level 5 gives 40·1.05^5 ≈ 51 and level 10 gives about 65.
	/// </summary>
	int CalculateMaxExp(int lvl)
	{
		float exp = BASE_MAX_EXP;
		exp *= Mathf.Pow(1.05f, lvl >= 10 ? 10 : lvl);
		exp *= Mathf.Pow(1.1f, lvl >= 29 ? 19 : Mathf.Max(0, lvl-10));
		exp *= Mathf.Pow(1.15f,  lvl >= 59 ? 18f+lvl*0.2f : Mathf.Max(0, lvl-29) );
		return Mathf.RoundToInt(exp);
	}
	
	public void Save()
	{
		CharPrefs.Current().SetInt("Current Level", curLvl);
		CharPrefs.Current().SetInt("Current Experience", curExp);
	}
	
	/// <summary>
	/// Negative adj removes experience, but never below zero and never down a level; a level-up
	/// needs curExp strictly above maxExp, so landing exactly on it does not level up.
	/// </summary>
	public void AddjustCurrentExperience(int adj) 
	{
		// In this mode nothing changes, no event fires and nothing is saved.
		if(TerrainLoader.Mode == Blocksters.Terrain.chunk.WorldMode.WildCraft)
		{
			// No experience in wild craft
			return;
		}
		
		curExp += adj;
		
		if(curExp < 0)
		{
			curExp = 0;
		}
		
		if (adj != 0)
		{
			Debug.Log("EXPERIENCE: Gained " + adj + " XP");
		}

		if(curExp > maxExp && curLvl < maxLvl)
		{
			// The sound plays once per call, however many levels are gained.
			NGUITools.PlaySound(levelUpSound);
		}
		
		bool lvlUped = curExp > maxExp && curLvl < maxLvl;
		// Each pass pays for one level out of the surplus, and LvlUp then raises maxExp for the
		// next test. Example: level 0, curExp 30 and adj 25 give 55 > 40, which leaves 15 at level
		// 1, where maxExp is 42, so one level is gained.
		while(curExp > maxExp && curLvl < maxLvl)
		{
			curExp -= maxExp;
			DiamondManager.Award(diamondAward);
			
			// Skill points depend on the level being left: 1 below 10, 2 below 30, 3 below 60, 2
			// below 100, 1 after that, and 20 for the final step into maxLvl.
			if(curLvl < 10){ 
				stats.skillPoints += 1;
			} else if(curLvl < 30){
				stats.skillPoints += 2;
			} else if(curLvl < 60){
				stats.skillPoints += 3;
			} else if(curLvl < 100){
				stats.skillPoints += 2;
			} else if(curLvl < maxLvl - 1){
				stats.skillPoints += 1;
			} else if(curLvl < maxLvl){
				stats.skillPoints += 20;
			}
			
			if(curLvl < maxLvl)
			{
				LvlUp();
			}
		}
		
		if(lvlUped){
			// One effect is spawned and parented to this object, even when several levels were
			// gained.
			effect = (GameObject)Instantiate(levelUpEffect, new Vector3(transform.position.x, transform.position.y + effectOffset, transform.position.z), transform.rotation);
			effect.transform.parent = transform;
		}
		
		if(curLvl > maxLvl)
		{
			curLvl = maxLvl;
		}
		
		// At the cap the bar shows full and any surplus is discarded.
		if(curLvl == maxLvl)
		{
			curExp = maxExp;
		}
		
		if (OnExperience != null) 
		{
			OnExperience(curExp, maxExp);
		}
		
		// Only save if we have actually awarded something.
		if(adj != 0) {
			Save();
			CharPrefs.Current().Save();
		}
	}
	
	/// <summary>
	/// Being public, this also raises the level directly, without spending experience or granting
	/// skill points or diamonds.
	/// </summary>
	public void LvlUp()
	{
		curLvl++;
		maxExp = CalculateMaxExp(curLvl);
		
		if (OnLevelUp != null)
		{
			OnLevelUp(curLvl);
		}
		
		if (LvlUpAction != null)
		{
			LvlUpAction();
		}

		Analytics.LogEvent("LvlUp", new string[]{"lvl:" + curLvl});
	}
	
	public void LostExpSurvival()
	{
		// Loses a tenth of the requirement, truncated toward zero: maxExp 65 gives -6, and the
		// result is then clamped at zero.
		AddjustCurrentExperience((int)(-maxExp * 0.1f));
	}
		
	public void LostExpLite()
	{
		// Loses half of the current experience, truncated: 15 gives -7.
		AddjustCurrentExperience((int)(-curExp * 0.5f));	
	}

	/// <summary>
	/// The tiers use &lt;= because curLvl is checked before the decrement, so leaving level 10
	/// takes back the 1 point gained from level 9. Experience resets to 0 and is saved even at
	/// level 0.
	/// </summary>
	public void LvlDown()
	{
		if(curLvl > 0)
		{
			if(curLvl <= 10){ 
				ReduceStat(1); // Very easy: 1 skill point lost
			} else if(curLvl <= 30){
				ReduceStat(2); // Easy: 2 skill point lost
			} else if(curLvl <= 60){
				ReduceStat(3);
			} else if(curLvl <= 100){
				ReduceStat(2);
			} else if(curLvl < maxLvl){
				ReduceStat(1);
			} else {
				ReduceStat(20); // This is a lot of points!
			}

			curLvl--;
			maxExp = CalculateMaxExp(curLvl);
			
			// Listeners are notified on a drop too, so they see the lower level.
			if (OnLevelUp != null)
			{
				OnLevelUp(curLvl);
			}
			
			if (LvlUpAction != null)
			{
				LvlUpAction();
			}
		}
		
		curExp = 0;
		Save();
		CharPrefs.Current().Save();
		
	}

	/// <summary>
	/// Takes count points from the unspent pool and covers any shortfall from base stats, one
	/// random step per missing point. Example: count 3 with 1 unspent point empties the pool and
	/// makes two stat reductions.
	/// </summary>
	public void ReduceStat(int count){
		int reduceCount = count - stats.skillPoints;
		if(reduceCount <= 0){
			stats.skillPoints -= count;
			// This path returns before the stats.Save below.
			return;
		} else {
			stats.skillPoints = 0;
			List<InvStat.Identifier> list = new List<InvStat.Identifier>();
	
			// Candidates are the stats still above their floor (Health and Mana 100, Breath 30,
			// the rest 0), plus DigSpeed while it is below 1.
			AddStatMax(ref list, InvStat.Identifier.Health, 100); // (Not full reduction)
			AddStatMax(ref list, InvStat.Identifier.Mana, 100);
			AddStatMax(ref list, InvStat.Identifier.Breath, 30);
	
			// Points that are 0 cannot be reduced
			AddStatMax(ref list, InvStat.Identifier.SwordDamage, 0); 
			AddStatMax(ref list, InvStat.Identifier.MagicDamage, 0); 
			AddStatMax(ref list, InvStat.Identifier.BowForce, 0); 
			AddStatMax(ref list, InvStat.Identifier.BowDamage, 0); 
			AddStatMax(ref list, InvStat.Identifier.GunDamage, 0); 
			AddStatMax(ref list, InvStat.Identifier.LootDistance, 0); 
			AddStatMax(ref list, InvStat.Identifier.Speed, 0); 
			AddStatMax(ref list, InvStat.Identifier.FlySpeed, 0); 
			AddStatMin(ref list, InvStat.Identifier.DigSpeed, 1); 

			for(int i=0; i<reduceCount; ++i){
				// Once every candidate has reached its floor, the rest of the shortfall is
				// dropped.
				if(list.Count == 0){
					break;
				}
				InvStat.Identifier stat = list[UnityEngine.Random.Range(0, list.Count)];
				Debug.Log ("EXPERIENCE: Reducing skill " + stat);
				switch(stat){
					case InvStat.Identifier.Health:
						ReduceStatMax(ref list, stat, 10, 100);
						break;
		
					case InvStat.Identifier.Mana:
						ReduceStatMax(ref list, stat, 10, 100);
						break;
		
					case InvStat.Identifier.Breath:
						ReduceStatMax(ref list, stat, 5, 30);
						break;
		
					case InvStat.Identifier.SwordDamage:
					case InvStat.Identifier.MagicDamage:
					case InvStat.Identifier.BowDamage:
					case InvStat.Identifier.GunDamage:
						ReduceStatMax(ref list, stat, 1f, 0f);
						break;
				
					case InvStat.Identifier.BowForce:
						ReduceStatMax(ref list, stat, 10f, 0f);
						break;
				
					case InvStat.Identifier.FlySpeed:
					case InvStat.Identifier.LootDistance:
						ReduceStatMax(ref list, stat, 0.1f, 0f);
						break;

					case InvStat.Identifier.Speed:
						ReduceStatMax(ref list, stat, 0.05f, 0f);
						break;
						
					case InvStat.Identifier.DigSpeed:
						// DigSpeed moves up by 0.01 toward 1 instead of down.
						ReduceStatMin(ref list, stat, 0.01f, 1f);
						break;
				}
			}
		}

		stats.Save();
	}
	
	void AddStatMax(ref List<InvStat.Identifier> list, InvStat.Identifier id, float value){
		CharacterAttribute attribute = stats[id];
		if(attribute.baseMaxValue > value){
			list.Add(id);
		}
	}
	
	/// <summary>
	/// Drops id from the candidates once it reaches value or less, so it is not picked again.
	/// </summary>
	void ReduceStatMax(ref List<InvStat.Identifier> list, InvStat.Identifier id, float amount, float value){
		CharacterAttribute attribute = stats[id];
		attribute.baseMaxValue -= amount;
		if(attribute.baseMaxValue <= value){
			list.Remove(id);
		}
	}
	
	void AddStatMin(ref List<InvStat.Identifier> list, InvStat.Identifier id, float value){
		CharacterAttribute attribute = stats[id];
		if(attribute.baseMaxValue < value){
			list.Add(id);
		}
	}
	
	/// <summary>
	/// The DigSpeed counterpart of ReduceStatMax: it raises the value by amount and removes id at
	/// value or above.
	/// </summary>
	void ReduceStatMin(ref List<InvStat.Identifier> list, InvStat.Identifier id, float amount, float value){
		CharacterAttribute attribute = stats[id];
		attribute.baseMaxValue += amount;
		if(attribute.baseMaxValue >= value){
			list.Remove(id);
		}
	}
}
