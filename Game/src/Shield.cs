/*
 * Rolls a block chance for the player when Protect is called. The roll is uniform over 0..random
 * and blocks when it is at most 2. For example, random 10 gives a 20% chance, and any random up to
 * 2 always blocks. A block plays a random animation and sound and consumes the left-hand item.
 * While enabled, the shield registers itself on the player's health, and Initialize polls each
 * frame until the tool's child Animation is found.
 */
using System;
using UnityEngine;

public class Shield : MonoBehaviour
{
    public InventoryCollector inventoryCollector;
    public float random;
    private float percent;

    public GameObject shieldTool;
    private Animation animationObj;
    public string[] attackedAnimationName;

	public AudioClip[] protectSounds;
	public GameObject soundSource;
	protected AudioSource defendSound;
	
	public PlayerHealth health;

	void Awake()
	{
        defendSound = soundSource.GetComponent<AudioSource>();
	}

    public bool Protect ()
    {
        // Check for shield
        percent = UnityEngine.Random.Range(0.0f, random);
        // The returned true tells the caller the attack was blocked.
        if (percent <= 2.0f)
        {
            UseShield();
            return true;
        }
        else
        {
            return false;
        }
    }

    private void UseShield()
    {
        if (animationObj != null)
        {
            // Integer Random.Range excludes its upper bound, so every name can be picked. The
            // animation is skipped until Initialize has found it.
            animationObj.CrossFade(attackedAnimationName[UnityEngine.Random.Range(0, attackedAnimationName.Length)], 0.1f);
        }
        if (!NGUITools.mute && soundSource != null)
        {
			defendSound.clip = protectSounds[UnityEngine.Random.Range(0, protectSounds.Length)];
			defendSound.Play();
        }

        inventoryCollector.ConsumeLeftHand();
    }
    
	private void OnEnable()
	{
		if (shieldTool != null)
		{
			shieldTool.SetActiveRecursively(true);
			shieldTool.SendMessage("Enable", SendMessageOptions.DontRequireReceiver);
			StartCoroutine(Initialize());
		}
		
		health.equippedShield = this;
	}
	
	System.Collections.IEnumerator Initialize ()
    {
        yield return new WaitForEndOfFrame();

        // The Animation may appear on the tool's children only after some frames, so the search
        // repeats once per frame.
        while (animationObj == null)
        {
            animationObj = shieldTool.GetComponentInChildren<Animation>();
            yield return null;
        }
    }
	
	private void OnDisable()
	{
		if (shieldTool != null)
		{
			shieldTool.BroadcastMessage("Disable", SendMessageOptions.DontRequireReceiver);
		}
		
		// The slot is cleared only if it still points here, so another shield that has since
		// registered keeps its entry.
		if (health.equippedShield == this) {
			health.equippedShield = null;
		}
	}
}
