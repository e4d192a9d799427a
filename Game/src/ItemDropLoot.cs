/*
 * Sets a loot drop's chance from a number experiment once A/B testing is ready, waiting for its
 * init event while status is disabled, and passes drop attempts on to the LootDrop.
 */
using UnityEngine;

public class ItemDropLoot : MonoBehaviour
{
	public LootDrop lootDrop;
	public NumberExperiment number;

	void Awake() {
		AdjustLootDropChance();
	}

	public void OnEnable()
	{
		if( ABTestingManager.StatusDisabled )
		{
			ABTestingManager.OnInit += Init;
		}
		else
		{
			Activate();
		}
	}

	public void OnDisable()
	{
		ABTestingManager.OnInit -= Init;

		if( number != null )
		{
			number.Deactivate();
		}
	}

	private void AdjustLootDropChance()
	{
		lootDrop.probability *= 4;
	}

	private void Init()
	{
		Activate();

		ABTestingManager.OnInit -= Init;
	}

	private void Activate()
	{
		if( number == null )
		{
			number = GetComponent<NumberExperiment> ();
		}
		if( number != null )
		{
			number.Activate();
			// Replaces the inspector chance with the experiment value and then quadruples it; e.g.
			// 0.1 becomes 0.4.
			lootDrop.probability = number.Value;
			AdjustLootDropChance();
		}
	}

	public virtual bool AttemptDrop( Transform trans )
	{
		return lootDrop.AttemptDrop( trans );
	}

	public virtual bool AttemptDrop( Vector3 position, Quaternion rotation )
	{
		return lootDrop.AttemptDrop( position, rotation );
	}
}
