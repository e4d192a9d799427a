/*
 * Applies a slow-time effect to the player from a Sand Clock held in the left hand. UseClock acts
 * only when no effect is tracked and the left hand holds the Sand Clock. It applies the item's
 * effects, looks up the resulting timed effect on the player's health and subscribes OnComplete.
 * OnComplete clears the reference and hides the active sprite, which allows the next use. Enabling
 * and disabling shows or hides the hand tool and time button.
 */
using UnityEngine;

public class SandClock : MonoBehaviour
{
	public GameObject handToolObj;
	public GameObject timeButton;
    public UISlicedSprite activeButtonSprite;
	
	public InventoryCollector collector;
	private int count
	{
		get {
			return collector.Count("Sand Clock");
		}
	}
	
	private HealthBase health;
	private InvBaseItem item;
	
	private InvEffectSlowTime effect;
	
	void Awake()
	{
		item = InvDatabase.FindByName("Sand Clock");
		health = GameObject.FindWithTag("Player").GetComponent<HealthBase>();
	}
	
	public void UseClock()
	{
		InvGameItem leftItem = collector.leftHand;
		
		if(effect == null && leftItem != null && leftItem.baseItem == item)
		{
			Debug.Log("Used sand clock");
			handToolObj.BroadcastMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			item.ApplyEffects(health.gameObject, health.gameObject);
			
			// Keeping this reference is what blocks a second use until OnComplete clears it.
			effect = health.FindTimedEffect(InvEffect.Identifier.SlowTime) as InvEffectSlowTime;
			effect.OnComplete += OnComplete;
			
			collector.ConsumeLeftHand();
			if(activeButtonSprite != null)		activeButtonSprite.enabled = true;
		}
	}
	
	public void UseOffhand()
	{
		UseClock();
	}
	
	void OnComplete(InvEffectTimed timed)
	{
		effect = null;
		
		if(activeButtonSprite != null)		activeButtonSprite.enabled = false;
	}
	
	public void OnEnable()
	{
		if (handToolObj != null)
		{
			handToolObj.SetActiveRecursively(true);
			handToolObj.SendMessage("Enable", SendMessageOptions.DontRequireReceiver);
		}
		if (timeButton != null)
		{
			timeButton.SetActive(true);
		}
	}

	public void OnDisable()
	{
		if (handToolObj != null)
		{
			handToolObj.SendMessage("Disable", SendMessageOptions.DontRequireReceiver);
		}
		if (timeButton != null)
		{
			timeButton.SetActive(false);
		}
	}
}
