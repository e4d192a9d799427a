/*
 * Ticks the wild bear behaviour tree through a stub agent that logs every action node as its name
 * and optional string parameter, and checks the sequence before and after the target comes into
 * range. The decorators answer from InRange only. The priority choice always returns
 * PriorityOutput2. Run clears the log, ticks the tree a set number of times and hands back a copy,
 * discarding the tree's own results.
 */
using System.Collections.Generic;
using Behave.Runtime;
using UnityEngine;
using Xunit;

public class WildAngryTreeTests
{
	public class Agent : BABehaviourLibrary_BehaviourImpl
	{
		public List<string> Actions = new List<string> ();
		public bool InRange;

		public override BehaveResult Tick (Tree sender)
		{
			if (BLBehaviourLibraryWildAngry.IsAction (sender.ActiveID)) {
				// For example, StartAnimation with "walk" is logged as "StartAnimation:walk", and
				// an empty parameter adds no suffix.
				Actions.Add ((BLBehaviourLibraryWildAngry.ActionType)sender.ActiveID + (sender.ActiveStringParameter == "" ? "" : ":" + sender.ActiveStringParameter));
				return BehaveResult.Success;
			}
			switch ((BLBehaviourLibraryWildAngry.DecoratorType)sender.ActiveID) {
				case BLBehaviourLibraryWildAngry.DecoratorType.WhileTargetInRange: return InRange ? BehaveResult.Running : BehaveResult.Failure;
				case BLBehaviourLibraryWildAngry.DecoratorType.WhileTargetNotInRange: return InRange ? BehaveResult.Failure : BehaveResult.Running;
				// Decorators not listed here always report Running.
				default: return BehaveResult.Running;
			}
		}

		// the walking choice of the wander tree
		public override int SelectTopPriority (Tree sender, params int[] ids) { return (int)BLBehaviourLibraryWildAngry.PriorityType.PriorityOutput2; }
	}

	static List<string> Run (Tree tree, Agent agent, int ticks)
	{
		agent.Actions.Clear ();
		// Tick results are ignored; only the logged actions are compared.
		for (int i = 0; i < ticks; i++) tree.Tick ();
		return new List<string> (agent.Actions);
	}

	[Fact]
	public void BearWandersOutOfRangeAndSeeksAndAttacksInRange ()
	{
		Agent agent = new GameObject ("x").AddComponent<Agent> ();
		Tree tree = BLBehaviourLibraryWildAngry.InstantiateTree (BLBehaviourLibraryWildAngry.TreeType.WILD_BearBehaviour, agent);

		Assert.Equal (new[] { "StartAnimation:walk", "WalkRandomDir", "WalkRandomDir" }, Run (tree, agent, 3));
		// From here on, WhileTargetNotInRange fails and WhileTargetInRange keeps running, which
		// should switch the tree to its seek-and-attack branch.
		agent.InRange = true;
		Assert.Equal (new[] { "StartAnimation:walk", "SeekTarget", "Stop", "StartAnimation:attack01", "Attack", "Wait" }, Run (tree, agent, 4));
	}
}
