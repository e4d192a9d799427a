/*
 * Checks the eagle tree of the Byrds library with an agent whose Alive flag decides WhileAlive.
 * While alive, the tree stays Running through its ground wander; once the flag drops, it must
 * finish with the full death sequence. TickUntilDone stops after 20 ticks, so a tree that never
 * ends fails the test instead of hanging.
 */
using System.Collections.Generic;
using Behave.Runtime;
using UnityEngine;
using Xunit;

public class ByrdsTreeTests
{
	public class Agent : BABehaviourLibrary_BehaviourImpl
	{
		public List<string> Ticks = new List<string> ();
		public bool Alive = true;

		public override BehaveResult Tick (Tree sender)
		{
			// IsAction limits the log to action nodes, so other node kinds that reach Tick leave
			// no entry.
			if (BLBehaviourLibraryByrds.IsAction (sender.ActiveID))
				Ticks.Add ((BLBehaviourLibraryByrds.ActionType)sender.ActiveID + ":" + sender.ActiveStringParameter);
			return BehaveResult.Success;
		}

		public override BehaveResult TickWhileAliveDecorator (Tree sender) { return Alive ? BehaveResult.Running : BehaveResult.Failure; }
		public override BehaveResult TickWhileTargetNotInRangeDecorator (Tree sender) { return BehaveResult.Running; }
		public BehaveResult TickIfFlyingDecorator (Tree sender) { return BehaveResult.Failure; }
		public BehaveResult TickIfRandomDecorator (Tree sender) { return BehaveResult.Failure; }
	}

	/// <summary>
	/// The expected death actions, in the order the tree ticks them.
	/// </summary>
	static readonly string[] Death = { "Stop:", "StopFlying:", "DieEffect:", "NotifyDeath:", "AdjustExperience:", "Wait:", "Destroy:" };

	static BehaveResult TickUntilDone (Tree tree)
	{
		BehaveResult result = BehaveResult.Running;
		for (int i = 0; i < 20 && result == BehaveResult.Running; i++)
			result = tree.Tick ();
		return result;
	}

	[Fact]
	public void EagleWandersOnTheGroundThenRunsItsDeathTreeWhenDead ()
	{
		Agent agent = new GameObject ("x").AddComponent<Agent> ();
		Tree tree = BLBehaviourLibraryByrds.InstantiateTree (BLBehaviourLibraryByrds.TreeType.FLYING_EagleBehaviour, agent);

		for (int i = 0; i < 3; i++)
			Assert.Equal (BehaveResult.Running, tree.Tick ());
		Assert.Equal (new[] { "Stop:", "StartAnimation:WLObjEagle_Gliding", "Wait:" }, agent.Ticks);

		agent.Ticks.Clear ();
		agent.Alive = false;
		Assert.Equal (BehaveResult.Success, TickUntilDone (tree));
		Assert.Equal (Death, agent.Ticks);
	}
}
