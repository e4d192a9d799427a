/*
 * Exercises the pets library with an agent that answers every node by its name. Range decorators
 * compare PlayerDistance with the node's float parameter or read EnemyInRange, seeking stays
 * Running, and any other While decorator keeps Running. The facts move the player nearer or
 * farther and check from the logged names whether the pet follows, chases or teleports.
 */
using System.Collections.Generic;
using Behave.Runtime;
using UnityEngine;
using Xunit;

public class PetsTreeTests
{
	public class Agent : BABehaviourLibrary_BehaviourImpl
	{
		public List<string> Ticks = new List<string> ();
		public float PlayerDistance;
		public bool EnemyInRange;

		public override BehaveResult Tick (Tree sender)
		{
			int id = sender.ActiveID;
			// An ID counts as an action if IsAction says so, and as a decorator otherwise. Logging
			// both kinds by name lets the switch below match either as text.
			string node = BLBehaviourLibraryPets.IsAction (id) ? ((BLBehaviourLibraryPets.ActionType)id).ToString () : ((BLBehaviourLibraryPets.DecoratorType)id).ToString ();
			Ticks.Add (node);
			// a While decorator answers Running while its condition holds, as BehaviourController does
			switch (node) {
			case "WhilePlayerInRange": return PlayerDistance <= sender.ActiveFloatParameter ? BehaveResult.Running : BehaveResult.Failure;
			case "WhilePlayerNotInRange": return PlayerDistance > sender.ActiveFloatParameter ? BehaveResult.Running : BehaveResult.Failure;
			case "WhileTargetInRange": return EnemyInRange ? BehaveResult.Running : BehaveResult.Failure;
			case "WhileTargetNotInRange": return EnemyInRange ? BehaveResult.Failure : BehaveResult.Running;
			// These two always fail, so whatever they guard never runs and only the range
			// decorators steer the pet.
			case "WhileTargetIsLoot": case "WhileNotHealth": return BehaveResult.Failure;
			case "SeekPlayer": case "SeekTarget": return BehaveResult.Running;
			default: return node.StartsWith ("While") ? BehaveResult.Running : BehaveResult.Success;
			}
		}
	}

	[Fact]
	public void PetFollowsThePlayerThenChasesAnEnemyInRange ()
	{
		Agent agent = new GameObject ("x").AddComponent<Agent> ();
		agent.PlayerDistance = 30f;
		Tree tree = BLBehaviourLibraryPets.InstantiateTree (BLBehaviourLibraryPets.TreeType.ALIENDOG_AlienDogBehaviour, agent);

		for (int i = 0; i < 4; i++) Assert.Equal (BehaveResult.Running, tree.Tick ());
		Assert.Contains ("SeekPlayer", agent.Ticks);
		Assert.DoesNotContain ("SeekTarget", agent.Ticks);

		agent.PlayerDistance = 10f;
		agent.EnemyInRange = true;
		agent.Ticks.Clear ();
		for (int i = 0; i < 6; i++) Assert.Equal (BehaveResult.Running, tree.Tick ());
		Assert.Contains ("SeekTarget", agent.Ticks);
		// The chase must be what the tree is doing last, not just something it passed through.
		Assert.Equal ("SeekTarget", agent.Ticks[agent.Ticks.Count - 1]);
		Assert.DoesNotContain ("SeekPlayer", agent.Ticks);
	}

	[Fact]
	public void PetFarFromThePlayerTeleportsToThePlayer ()
	{
		Agent agent = new GameObject ("x").AddComponent<Agent> ();
		agent.PlayerDistance = 50f;
		Tree tree = BLBehaviourLibraryPets.InstantiateTree (BLBehaviourLibraryPets.TreeType.SPIDER_SpiderBehaviour, agent);

		// At distance 50 the tree must take its teleport branch rather than walking to the player.
		for (int i = 0; i < 6; i++) Assert.Equal (BehaveResult.Running, tree.Tick ());
		Assert.Contains ("TeleportToPlayer", agent.Ticks);
		Assert.DoesNotContain ("SeekPlayer", agent.Ticks);
	}
}
