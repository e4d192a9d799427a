/*
 * Tests the chase tree of the main behaviour library against a scripted agent. Agent records each
 * action the tree ticks as its type name and string parameter, lets a fact choose what seeking
 * returns, and notes whether the seek reset hook runs. Chase builds a fresh tree bound to one
 * agent; the facts tick it and compare the results with the recorded log.
 */
using System.Collections.Generic;
using Behave.Runtime;
using UnityEngine;
using Xunit;

public class BehaviourLibraryTests
{
	public class Agent : BABehaviourLibrary_BehaviourImpl
	{
		public List<string> Ticks = new List<string> ();
		public List<string> Resets = new List<string> ();
		/// <summary>
		/// The result TickSeekTargetAction hands back: Success lets the sequence move on past
		/// seeking, Running holds it there and Failure fails it.
		/// </summary>
		public BehaveResult Seek = BehaveResult.Success;

		public override BehaveResult Tick (Tree sender)
		{
			Ticks.Add ((BLBehaviourLibrary.ActionType)sender.ActiveID + ":" + sender.ActiveStringParameter);
			return BehaveResult.Success;
		}

		/// <summary>
		/// Calling the base first keeps SeekTarget in the log through the shared Tick; only the
		/// returned result is overridden.
		/// </summary>
		public override BehaveResult TickSeekTargetAction (Tree sender) { base.TickSeekTargetAction (sender); return Seek; }
		public override void ResetSeekTargetAction (Tree sender) { Resets.Add ("SeekTarget"); }
	}

	static Tree Chase (Agent agent)
	{
		return BLBehaviourLibrary.InstantiateTree (BLBehaviourLibrary.TreeType.MOB_HugoChase, agent);
	}

	[Fact]
	public void ChaseTreeTicksTheAgentsHooksInOrder ()
	{
		Agent agent = new GameObject ("x").AddComponent<Agent> ();
		Tree tree = Chase (agent);

		Assert.Equal (new[] { BehaveResult.Running, BehaveResult.Running, BehaveResult.Success }, new[] { tree.Tick (), tree.Tick (), tree.Tick () });
		Assert.Equal (new[] { "StartAnimation:walk", "SeekTarget:", "Stop:", "StartAnimation:attack", "Attack:", "Wait:" }, agent.Ticks);
	}

	[Fact]
	public void FailingActionFailsItsSequenceResetReachesTheAgentAndTypeMapsBack ()
	{
		Agent agent = new GameObject ("x").AddComponent<Agent> ();
		Tree tree = Chase (agent);

		agent.Seek = BehaveResult.Running;
		tree.Tick ();
		tree.Tick ();
		tree.Reset (tree);
		Assert.Equal (new[] { "SeekTarget" }, agent.Resets);

		agent.Seek = BehaveResult.Failure;
		Assert.Equal (new[] { BehaveResult.Running, BehaveResult.Failure }, new[] { tree.Tick (), tree.Tick () });
		Assert.DoesNotContain ("Stop:", agent.Ticks);

		Assert.Equal (BLBehaviourLibrary.TreeType.MOB_HugoChase, BLBehaviourLibrary.Type (tree));
		Assert.Null (BLBehaviourLibrary.InstantiateTree (BLBehaviourLibrary.TreeType.Unknown, agent));
	}
}
