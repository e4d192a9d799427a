/*
 * Tracks a pet's level and experience and saves them per pet name in CharPrefs, along with attack,
 * fireball and health values. Awake restores the saved stats, checks the level against the saved
 * max health, and refreshes bars, size and speeds. AddjustCurrentExperience is the path for
 * gaining or losing experience: it carries over level-ups, raises stats, fires events, updates the
 * bar and saves. Speeds and scale grow with curLvl.
 */
using UnityEngine;
using System.Collections;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

public class PetExperience : MonoBehaviour
{
	public float minLvlSpeed = 1f;
	public float maxLvlSpeed = 2f;
	public float minLvlFlyingSpeed = 1f;
	public float maxLvlFlyingSpeed = 2f;
	public float minLvlSwimmingSpeed = 1f;
	public float maxLvlSwimmingSpeed = 2f;

	public float attackEachLvl = 5f;
	public float hpEachLvl = 20f;

	public int curLvl = 0;
	public int curExp = 0;

	/// <summary>
	/// Experience needed to pass the current level; recomputed from curLvl whenever the level
	/// changes.
	/// </summary>
	public int maxExp { get; protected set; }
	/// <summary>
	/// Levels run from 0 to 49 and are shown to players as 1 to 50.
	/// </summary>
	private int maxLvl = 49;

	public GameObject expBar;
	public UILabel label;
	public float barLength = 400f;

	public GameObject levelUpEffect;

	static int BASE_MAX_EXP = 100;

	public event System.Action OnLevelUp;
	public static event System.Action<string,int> OnLevelUpCheck;

	private Health health;
	private BehaviourController controller;
	private AICharacterMotor motor;
	private float localSize;
	private float realSize;
	private SpeakBubbleControl speakControl;
	private Mount mount;
	private PlayerMounted playerMount;
	private Shadow shadow;

	public bool fixedSize = false;

	void Awake()
	{

		curLvl = CharPrefs.Current().GetInt( name + " Current Level", 0 );

		playerMount = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerMounted>();
		mount = GetComponent<Mount>();

		PlayerMounted.OnMounted += UpdateMountBars;

		localSize = transform.localScale.x;

		speakControl = gameObject.GetComponent<SpeakBubbleControl>();

		health = gameObject.GetComponent<Health>();
		controller = gameObject.GetComponent<BehaviourController>();
		motor = gameObject.GetComponent<AICharacterMotor>();

		curExp = CharPrefs.Current().GetInt(name+" Current Experience",0);

		maxExp = CalculateMaxExp( curLvl );

		controller.attackDamage = CharPrefs.Current().GetFloat(name+" Attack", controller.attackDamage);
		controller.fireball.demage = CharPrefs.Current().GetFloat(name+" Fireball", controller.fireball.demage);

		float maxHealth = CharPrefs.Current().GetFloat( name + " MaxHealth", health.maxHealth );
		float curHealth = CharPrefs.Current().GetFloat( name + " CurHealth", health.maxHealth );

		// Level is recovered from the saved max health, since each level adds hpEachLvl; e.g. base
		// 100, saved 160 and 20 per level give level 3, which replaces the saved level on a
		// mismatch.
		int calcLvl = (int)((maxHealth - health.maxHealth)/hpEachLvl);

		if( curLvl != calcLvl )
		{
			Debug.LogWarning( "PET EXP: Current level does not match calculated level", gameObject );
			curLvl = calcLvl;
		}

		health.maxHealth = maxHealth;

		// A saved current health of 1 or less refills to full.
		if( curHealth > 1 )
		{
			health.curHealth = curHealth;
		}
		else
		{
			health.curHealth = health.maxHealth;
		}

		SendMessage( "UpdateBars", SendMessageOptions.DontRequireReceiver );

		// A zero adjustment adds no experience but still runs level carry-over, clamping, label,
		// bar and save.
		AddjustCurrentExperience(0);

		AdjustSize();
	}

	private void OnDisable()
	{
		SaveStats();

		PlayerMounted.OnMounted -= UpdateMountBars;
	}

	/// <summary>
	/// Compounds growth by 5% per level up to 10, 10% per level from 10 to 29, and 15% beyond; e.g.
	/// level 12 gives 100 × 1.05^10 × 1.1^2 ≈ 197.
	/// </summary>
	private int CalculateMaxExp( int lvl )
	{
		float baseValue = BASE_MAX_EXP;

		baseValue *= Mathf.Pow( 1.05f, lvl < 10 ? lvl : 10 );
		baseValue *= Mathf.Pow( 1.1f, lvl < (29) ? Mathf.Max(0,lvl - 10) : 19 );
		baseValue *= Mathf.Pow( 1.15f, Mathf.Max(0, lvl - 29 ) );

		return Mathf.RoundToInt(baseValue);
	}

	/// <summary>
	/// Interpolates linearly by curLvl/49, so level 0 gives the minimum speed and level 49 the
	/// maximum.
	/// </summary>
	public float walkSpeed()
	{
		return Mathf.Lerp( minLvlSpeed, maxLvlSpeed, (float)curLvl / (float)maxLvl );
	}

	public float flySpeed()
	{
		return Mathf.Lerp( minLvlFlyingSpeed, maxLvlFlyingSpeed, (float)curLvl / (float)maxLvl );
	}

	public float swimSpeed()
	{
		return Mathf.Lerp( minLvlSwimmingSpeed, maxLvlSwimmingSpeed, (float)curLvl / (float)maxLvl );
	}


	private void AdjustSize()
	{
		if(!fixedSize)
		{
			// Each level multiplies the original scale by 1.0472; e.g. ten levels give about 1.59
			// times.
			realSize = Mathf.Pow( 1.0472f, curLvl ) * localSize;
			transform.localScale = new Vector3( realSize, realSize, realSize );

			//AdjustShadowSize
			shadow = GetComponent<Shadow>();

			if(shadow != null)
			{
				shadow.SetShadowSize(realSize);
			}
		}

		// Speeds are written only when the pet is not the currently mounted object.
		if(PlayerMounted.mounted != gameObject)
		{
			motor.movement.maxForwardSpeed = walkSpeed();
			motor.movement.maxBackwardsSpeed = walkSpeed();
			motor.movement.maxSidewaysSpeed = walkSpeed() * 0.5f;

			motor.flying.flySpeed = flySpeed();

			motor.swimming.swimmingSpeed = swimSpeed();
		}
	}

	public void AddjustCurrentExperience ( int adj )
	{
		if(TerrainLoader.Mode == WorldMode.Pixel)
		{
			expBar.SetActiveRecursively(false);
			label.gameObject.SetActiveRecursively(false);

			return;
		}

		curExp += adj;

		// Experience never goes below zero, so a loss cannot drop a level.
		if(curExp < 0)
		{
			curExp = 0;
		}

		int oldLvl = curLvl;

		// Carries surplus into the next levels; e.g. 250 exp at level 0 (needs 100) leaves 150 at
		// level 1 (needs 105), then 45 at level 2. Exactly maxExp does not level up.
		while(curExp > maxExp && curLvl < maxLvl)
		{
			curExp = curExp - maxExp;

			curLvl++;

			maxExp = CalculateMaxExp( curLvl );
		}

		if(curLvl > oldLvl)
		{
			// Stats grow in proportion to levels gained, so a multi-level jump applies all
			// increments at once.
			float levelsGained = curLvl - oldLvl;

			GameObject self = GameObject.Instantiate( levelUpEffect, transform.position, transform.rotation ) as GameObject;
			self.transform.parent = transform;

			controller.attackDamage += attackEachLvl * levelsGained;
			controller.fireball.demage += attackEachLvl * levelsGained;
			health.maxHealth += hpEachLvl * levelsGained;

			StartCoroutine( Talk() );

			if(!fixedSize)
			{
				AdjustSize();
			}

			if( OnLevelUp != null )
			{
				OnLevelUp();
			}

			if( OnLevelUpCheck != null )
			{
				OnLevelUpCheck( gameObject.name, curLvl );
			}

			Analytics.LogEvent( "PetLvlUp", new string[]{"pet:"+gameObject.name,"level:"+curLvl} );
		}

		if(curLvl > maxLvl)
		{
			curLvl = maxLvl;
		}

		if(curLvl == maxLvl)
		{
			curExp = maxExp;
		}

		label.text = "Lvl " + ( curLvl + 1 ).ToString();

		Vector3 newBarScale = expBar.transform.localScale;

		// Bar width is barLength times the fill fraction; e.g. 45 of 110 at 400 gives about 164.
		newBarScale.x = barLength * ((float)curExp / (float)maxExp);

		expBar.transform.localScale = newBarScale;

		SaveStats();

		UpdateMountBars( gameObject );
	}

	public void UpdateMountBars( GameObject obj )
	{
		if(playerMount != null && mount != null && PlayerMounted.mounted == gameObject)
		{
			playerMount.UpdateExperience(curExp, maxExp, curLvl, obj );
		}
	}

	public void LostExp()
	{
		// Removes 10% of current experience, truncated; e.g. 57 loses 5.
		int lost = (int)((float)curExp * 0.1f);
		AddjustCurrentExperience( -lost );

		SaveStats();
	}

	/// <summary>
	/// Keys are prefixed with the object name, so pets with the same name share saved stats.
	/// </summary>
	public void SaveStats()
	{
		CharPrefs.Current().SetInt( name + " Current Level", curLvl );
		CharPrefs.Current().SetInt( name + " Current Experience", curExp );

		if(controller != null)
		{
			CharPrefs.Current().SetFloat(name+" Attack", controller.attackDamage);
			CharPrefs.Current().SetFloat(name+" Fireball", controller.fireball.demage);
		}

		if(health != null)
		{
			CharPrefs.Current().SetFloat( name + " MaxHealth", health.maxHealth );
			CharPrefs.Current().SetFloat( name + " CurHealth", health.curHealth );
		}

		CharPrefs.Current().Save();
	}

	private IEnumerator Talk()
	{
		// The pet speaks two seconds after a level-up.
		yield return new WaitForSeconds(2f);
		if(speakControl != null)
		{
			speakControl.LvlUpSpeak();
		}

	}


}
