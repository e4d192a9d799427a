/*
 * Runs two of the DragonLord library's behaviour trees against test agents whose Tick records each
 * action or decorator the tree reaches, with its string parameter. Tick answers success except
 * where a test steers the tree. Agent fails WhileNotCreative, and fails WhileAlive once Alive is
 * cleared. BreathAgent also forces the second priority branch. The tests can then compare the
 * exact order of nodes reached and the results the tree returns.
 */
using System.Collections.Generic;
using Behave.Runtime;
using UnityEngine;
using Xunit;

public class DragonLordTreeTests
{
	public class Agent : BABehaviourLibrary_BehaviourImpl
	{
		public List<string> Ticks = new List<string> ();
		public bool Alive = true;

		public override BehaveResult Tick (Tree sender)
		{
			// An id that IsAction rejects is read as a decorator, so both kinds come out as their
			// enum names.
			string node = BLBehaviourLibraryDragonLord.IsAction (sender.ActiveID)
				? ((BLBehaviourLibraryDragonLord.ActionType)sender.ActiveID).ToString ()
				: ((BLBehaviourLibraryDragonLord.DecoratorType)sender.ActiveID).ToString ();
			Ticks.Add (node + (sender.ActiveStringParameter == "" ? "" : ":" + sender.ActiveStringParameter));
			if (node == "WhileAlive") return Alive ? BehaveResult.Success : BehaveResult.Failure;
			return node == "WhileNotCreative" ? BehaveResult.Failure : BehaveResult.Success;
		}
	}

	// Picks the second priority output wherever it is offered, as the game's random pick may.
	public class BreathAgent : Agent
	{
		public override int SelectTopPriority (Tree sender, params int[] ids)
		{
			// Falls back to the first offered id when PriorityOutput2 is not among those offered.
			return System.Array.IndexOf (ids, (int)BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2) >= 0 ? (int)BLBehaviourLibraryDragonLord.PriorityType.PriorityOutput2 : ids[0];
		}
	}

	[Fact]
	public void DragonAttackFlyOffersTheFireBreathBranch ()
	{
		BreathAgent agent = new GameObject ("x").AddComponent<BreathAgent> ();
		Tree tree = BLBehaviourLibraryDragonLord.InstantiateTree (BLBehaviourLibraryDragonLord.TreeType.FLYING_DragonAttackFly, agent);

		Assert.Equal (BehaveResult.Running, tree.Tick ());
		Assert.Equal (new[] { "Stop", "StartAnimation:Fly breath fire", "Wait" }, agent.Ticks);
	}

	[Fact]
	public void MatiBehaviourTicksThroughTheAgentAndItsDeathBranchRunsToDestroy ()
	{
		Agent agent = new GameObject ("x").AddComponent<Agent> ();
		Tree tree = BLBehaviourLibraryDragonLord.InstantiateTree (BLBehaviourLibraryDragonLord.TreeType.MATI_Behaviour, agent);

		Assert.Equal (BehaveResult.Running, tree.Tick ());
		agent.Alive = false;
		List<BehaveResult> results = new List<BehaveResult> ();
		// With Alive cleared, these seven ticks take the tree through the death branch, and the
		// assertions below expect it to end in Destroy's success without any tick failing.
		for (int i = 0; i < 7; i++) results.Add (tree.Tick ());

		Assert.Equal (new[] { "WhileAlive", "WhileNotCreative", "WhileAlive", "Stop", "StartAnimation:Shiver2", "DieEffect", "NotifyDeath", "AdjustExperience", "Wait", "Destroy" }, agent.Ticks);
		Assert.Equal (BehaveResult.Success, results[6]);
		Assert.DoesNotContain (BehaveResult.Failure, results);
	}
}
