/*
 * Behavior-tree activation manager whose initialization and per-update hooks both do nothing.
 */
using RAIN.BehaviorTrees;
using RAIN.Core;
using UnityEngine;

public class AI_Manager_1 : BTActivationManager
{
	public override void InitBehavior(Agent agent)
	{
	}
	protected override void PreAction(Agent agent, float deltaTime)
	{

    }
}
