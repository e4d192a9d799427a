/*
 * Drives the fantasy library's mech tree with an agent whose Distance is compared with each range
 * decorator's float parameter. Lowering Distance below that threshold moves the tree from its idle
 * wander to the chase tree it references. Seeking always reports Running, which keeps the chase in
 * progress across ticks so the active reference tree can be checked.
 */
using System.Collections.Generic;
using Behave.Runtime;
using UnityEngine;
using Xunit;

public class FantasyTreeTests
{
	public class Agent : BABehaviourLibrary_BehaviourImpl
	{
		public List<string> Ticks = new List<string> ();
		public float Distance = 100;

		public override BehaveResult Tick (Tree sender)
		{
			if (BLBehaviourLibraryFantasy.IsAction (sender.ActiveID))
				Ticks.Add ((BLBehaviourLibraryFantasy.ActionType)sender.ActiveID + ":" + sender.ActiveStringParameter);
			return BehaveResult.Success;
		}

		public override BehaveResult TickWhileAliveDecorator (Tree sender) { return BehaveResult.Running; }
		public override BehaveResult TickWhileNotCreativeDecorator (Tree sender) { return BehaveResult.Running; }
		/// <summary>
		/// Within range means Distance is below the decorator's float parameter. At 100 the mech
		/// idles, and at 27 the test expects the chase, so the threshold must lie above 27.
		/// </summary>
		public override BehaveResult TickWhileTargetInRangeDecorator (Tree sender) { return Distance < sender.ActiveFloatParameter ? BehaveResult.Running : BehaveResult.Failure; }
		public override BehaveResult TickWhileTargetNotInRangeDecorator (Tree sender) { return Distance < sender.ActiveFloatParameter ? BehaveResult.Failure : BehaveResult.Running; }
		public override BehaveResult TickSeekTargetAction (Tree sender) { base.TickSeekTargetAction (sender); return BehaveResult.Running; }
	}

	[Fact]
	public void MechWandersThenSwitchesToItsChaseTreeWhenTheTargetComesInRange ()
	{
		Agent agent = new GameObject ("x").AddComponent<Agent> ();
		Tree tree = BLBehaviourLibraryFantasy.InstantiateTree (BLBehaviourLibraryFantasy.TreeType.MECH_MechBehaviour, agent);

		tree.Tick ();
		Assert.Equal (new[] { "Stop:", "StartAnimation:Idle", "Wait:" }, agent.Ticks);

		agent.Ticks.Clear ();
		agent.Distance = 27;
		for (int i = 0; i < 4; i++)
			Assert.Equal (BehaveResult.Running, tree.Tick ());
		Assert.Equal (new[] { "StartAnimation:Walk", "SeekTarget:", "SeekTarget:" }, agent.Ticks);
		Assert.Equal (BLBehaviourLibraryFantasy.TreeType.MECH_ChaseEnemy, BLBehaviourLibraryFantasy.Type (tree.ActiveReferenceTree));
	}
}
