/*
 * Drives the water shark behaviour tree with a stub agent that logs each action node it reaches
 * and answers decorator nodes from two flags, then checks the logged actions run by run.
 * Agent.Tick records an action and reports Success, while decorators report Running or Failure
 * from InRange and Dead. Run clears the log before ticking, so each assertion sees only its own
 * ticks. The test flips the flags between runs to move the tree from wandering to chasing to the
 * death branch.
 */
using System.Collections.Generic;
using Behave.Runtime;
using UnityEngine;
using Xunit;

public class WaterTreeTests
{
	public class Agent : BABehaviourLibrary_BehaviourImpl
	{
		public List<string> Actions = new List<string> ();
		public bool InRange, Dead;

		public override BehaveResult Tick (Tree sender)
		{
			if (BLBehaviourLibraryWater.IsAction (sender.ActiveID)) {
				// The name comes from the enum value, plus ":" and the string parameter when there
				// is one; for example, "StartAnimation:Medium Swim", or just "WalkRandomDir" for
				// an empty parameter.
				Actions.Add ((BLBehaviourLibraryWater.ActionType)sender.ActiveID + (sender.ActiveStringParameter == "" ? "" : ":" + sender.ActiveStringParameter));
				return BehaveResult.Success;
			}
			switch ((BLBehaviourLibraryWater.DecoratorType)sender.ActiveID) {
				case BLBehaviourLibraryWater.DecoratorType.WhileAlive: return Dead ? BehaveResult.Failure : BehaveResult.Running;
				case BLBehaviourLibraryWater.DecoratorType.WhileTargetInRange: return InRange ? BehaveResult.Running : BehaveResult.Failure;
				case BLBehaviourLibraryWater.DecoratorType.WhileTargetNotInRange: return InRange ? BehaveResult.Failure : BehaveResult.Running;
				// Any other decorator keeps answering Running.
				default: return BehaveResult.Running;
			}
		}
	}

	static List<string> Run (Tree tree, Agent agent, int ticks, List<BehaveResult> results = null)
	{
		agent.Actions.Clear ();
		for (int i = 0; i < ticks; i++) {
			BehaveResult r = tree.Tick ();
			if (results != null) results.Add (r);
		}
		// A copy is returned, so the next Clear does not empty a list that an assertion still
		// holds.
		return new List<string> (agent.Actions);
	}

	[Fact]
	public void SharkWandersChasesInRangeAndDiesThroughTheDeathTree ()
	{
		Agent agent = new GameObject ("x").AddComponent<Agent> ();
		Tree tree = BLBehaviourLibraryWater.InstantiateTree (BLBehaviourLibraryWater.TreeType.WATER_SharkBehaviour, agent);

		Assert.Equal (new[] { "StartAnimation:Medium Swim", "WalkRandomDir", "WalkRandomDir" }, Run (tree, agent, 2));
		agent.InRange = true;
		Assert.Equal (new[] { "SeekTarget", "Stop", "Attack", "Wait" }, Run (tree, agent, 4));
		agent.Dead = true;
		List<BehaveResult> results = new List<BehaveResult> ();
		Assert.Equal (new[] { "Stop", "DieEffect", "NotifyDeath", "AdjustExperience", "Wait", "Destroy" }, Run (tree, agent, 7, results));
		// The seventh tick's result is the last one collected, and it must be Success.
		Assert.Equal (BehaveResult.Success, results[results.Count - 1]);
	}
}
