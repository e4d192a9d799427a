/*
 * Runs the goblin tree of the NPC library until health reaches zero. It then checks that the death
 * branch ticks each action once, in order, and ends in Success. NpcAgent logs action names joined
 * to their string parameters and steers priority choices through SelectTopPriority.
 */
using System;
using System.Collections.Generic;
using Behave.Runtime;
using UnityEngine;
using Xunit;

public class NpcTreeTests
{
	public class NpcAgent : BABehaviourLibrary_BehaviourImpl
	{
		public int Health = 10;
		public readonly List<string> Log = new List<string> ();

		public override BehaveResult Tick (Behave.Runtime.Tree sender)
		{
			if (BLBehaviourLibraryNPC.IsAction (sender.ActiveID))
				Log.Add ((BLBehaviourLibraryNPC.ActionType)sender.ActiveID + sender.ActiveStringParameter);
			return BehaveResult.Success;
		}

		public override BehaveResult TickWhileAliveDecorator (Behave.Runtime.Tree sender)
		{
			return Health > 0 ? BehaveResult.Running : BehaveResult.Failure;
		}

		// Picks the second priority output (die2 in a death tree) wherever it is offered.
		public override int SelectTopPriority (Behave.Runtime.Tree sender, params int[] ids)
		{
			// Yields 1 whenever PriorityOutput2 is among the offered ids, otherwise ids[0]. The
			// expected log entry StartAnimationdie2 depends on this choice.
			return Array.IndexOf (ids, (int)BLBehaviourLibraryNPC.PriorityType.PriorityOutput2) >= 0 ? 1 : ids[0];
		}
	}

	[Fact]
	public void GoblinRunsItsDeathTreeInOrderWhenHealthRunsOut ()
	{
		NpcAgent agent = new GameObject ("goblin").AddComponent<NpcAgent> ();
		Behave.Runtime.Tree tree = BLBehaviourLibraryNPC.InstantiateTree (BLBehaviourLibraryNPC.TreeType.NPC_GoblinBehaviour, agent);
		for (int i = 0; i < 5; i++)
			Assert.Equal (BehaveResult.Running, tree.Tick ());
		Assert.NotEmpty (agent.Log);
		Assert.DoesNotContain ("NotifyDeath", agent.Log);

		agent.Health = 0;
		agent.Log.Clear ();
		BehaveResult result;
		int ticks = 0;
		// Ticks until the tree leaves Running, stopping after 50 ticks so a death branch that
		// never finishes still ends the loop.
		do result = tree.Tick (); while (result == BehaveResult.Running && ++ticks < 50);

		Assert.Equal (BehaveResult.Success, result);
		Assert.Equal (new[] { "Stop", "StartAnimationdie2", "DieEffect", "NotifyDeath", "AdjustExperience", "Wait", "Destroy" }, agent.Log);
	}
}
