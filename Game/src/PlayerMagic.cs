/*
 * A self-cast variant. UseButton spends mana and applies the spell to the user at once, without
 * raycast, cast time or cooldown check. It shows a use button while enabled.
 */
using UnityEngine;

public class PlayerMagic : MagicAttack
{
	public GameObject useButton;
	
    private void UseButton()
    {
		if(mana.value >= needMana)
		{
			collector.Consume();
			Attack(staffObj, user);
		}
		else
		{
			manaWarning.Send();
		}
    }
	
	protected override void OnEnable()
	{
		base.OnEnable();
		
		if(useButton != null)			useButton.SetActive(true);
	}

	protected override void OnDisable()
	{
		base.OnDisable();
		
		if(useButton != null)			useButton.SetActive(false);
	}
}
