/*
 * Runs the prehistoric bug behaviour tree against a stub agent and checks which actions it
 * performs as its conditions change. The agent records every action node it is ticked for and
 * answers the While decorators from its two flags, Alive and InRange. The test ticks the tree in
 * batches, flipping InRange and then Alive between batches, and compares each batch's recorded
 * actions in order.
 */
using System.Collections.Generic;
using Behave.Runtime;
using UnityEngine;
using Xunit;

public class PrehistoricTreeTests
{
	public class Agent : BABehaviourLibrary_BehaviourImpl
	{
		/// <summary>
		/// Each entry has the form "ActionName:parameter". An action without a string parameter is
		/// logged as, for example, "Stop:".
		/// </summary>
		public List<string> Actions = new List<string> ();
		/// <summary>
		/// InRange starts false, so the first ticks take the wander branch. Alive starts true and
		/// stays true until the test clears it.
		/// </summary>
		public bool Alive = true, InRange;

		// The game's While decorators keep running while their condition holds and fail once it does not.
		static BehaveResult While (bool holds) { return holds ? BehaveResult.Running : BehaveResult.Failure; }

		public override BehaveResult Tick (Tree sender)
		{
			// Only ids that IsAction accepts are logged. Every other node id this method is ticked
			// for is answered with Success and leaves no entry.
			if (BLBehaviourLibraryPrehistoric.IsAction (sender.ActiveID))
				Actions.Add ((BLBehaviourLibraryPrehistoric.ActionType)sender.ActiveID + ":" + sender.ActiveStringParameter);
			return BehaveResult.Success;
		}

		public override BehaveResult TickWhileAliveDecorator (Tree sender) { return While (Alive); }
		public override BehaveResult TickWhileNotCreativeDecorator (Tree sender) { return While (true); }
		public override BehaveResult TickWhileTargetNotInRangeDecorator (Tree sender) { return While (!InRange); }
		public override BehaveResult TickWhileTargetInRangeDecorator (Tree sender) { return While (InRange); }
		public override BehaveResult TickWhileHealthDecorator (Tree sender) { return While (true); }
		public override BehaveResult TickWhileNotHealthDecorator (Tree sender) { return While (false); }
	}

	static List<string> Ticks (Tree tree, Agent agent, int count)
	{
		// Clearing first makes each call return only the actions of its own batch. The list
		// returned is the agent's own list, so it must be compared before the next call clears it.
		agent.Actions.Clear ();
		for (int i = 0; i < count; i++)
			tree.Tick ();
		return agent.Actions;
	}

	[Fact]
	public void BugBehaviourWandersChasesATargetInRangeAndDiesWhenNoLongerAlive ()
	{
		Agent agent = new GameObject ("x").AddComponent<Agent> ();
		Tree tree = BLBehaviourLibraryPrehistoric.InstantiateTree (BLBehaviourLibraryPrehistoric.TreeType.PREHISTORIC_BugBehaviour, agent);

		Assert.Equal (new[] { "Stop:", "StartAnimation:Roar", "Wait:" }, Ticks (tree, agent, 3));

		agent.InRange = true;
		Assert.Equal (new[] { "StartAnimation:Walk", "SeekTarget:", "Stop:", "Attack:" }, Ticks (tree, agent, 5));

		agent.Alive = false;
		// On the first tick after Alive turns false, no action is recorded. The death actions come
		// only over the next six ticks.
		Assert.Empty (Ticks (tree, agent, 1));
		Assert.Equal (new[] { "Stop:", "DieEffect:", "NotifyDeath:", "AdjustExperience:", "Wait:", "Destroy:" }, Ticks (tree, agent, 6));
	}
}
