/*
 * Runs one pass of the tree and routes its node ids to handlers or to the agent. Tick stores the
 * agent and data for the pass, enters the root at Tick0 and clears them again. Reset rewinds the
 * root the same way, but while a tick is in progress it only sets resetRequest and lets Tick
 * perform the reset once the pass ends. TickAgent and ResetAgent are what the decorator nodes call
 * through sender. They publish the id and parameters, call the bound handler for that id, and fall
 * back to the sender's ActiveAgent when none is bound.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryNPCT66 : Tree
{
	public override BehaveResult Tick (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// While tickActive is set, a Reset arriving during this pass, for example from a handler,
		// only sets resetRequest.
		tickActive = true;
		activeAgent = agent;
		activeData = data;
		// The tick time comes from the Behave runtime clock and is exposed through LastTickTime.
		lastTickTime = Behave.Runtime.Resources.Time;

		BehaveResult rtn = Tick0 (sender);

		activeData = null;
		activeAgent = null;
		
		tickActive = false;
		
		// A reset requested during the pass runs here, after tickActive is false, so it is not
		// deferred again and uses this pass's agent and data.
		if (resetRequest)
			Reset (agent, sender, data);

		return rtn;
	} // Tick

	public override void Reset (Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
	{
		// Rewinding now would reset nodes while Tick0 is still walking them, so the request is
		// remembered instead.
		if (tickActive)
		{
			resetRequest = true;
			return; 
		}

		resetRequest = false;
		activeAgent = agent;
		activeData = data;
		// Only nodes whose rst flag was set by a tick are reset. activeAgent and activeData are
		// filled first, so when this tree is the sender, the subtrees' Reset calls see them
		// through ActiveAgent and ActiveData.
		Reset0 (sender);
		activeData = null;
		activeAgent = null;

		// These fields are assigned directly rather than through the property setters, so
		// lastTicked keeps its previous value.
		lastTickedAction = BLBehaviourLibraryNPC.ActionType.Unknown;
		lastTickedDecorator = BLBehaviourLibraryNPC.DecoratorType.Unknown;
		activeContext = BLBehaviourLibraryNPC.ContextType.Unknown;
	} // Reset

	/// <summary>
	/// The init flag stays in this.init afterwards and can be read through TickInit. The id, string
	/// and float parameter are cleared once the node returns.
	/// </summary>
	public override BehaveResult TickAgent (int id, bool init, Tree sender, string stringParameter, float floatParameter)
	{
		BehaveResult rtn = BehaveResult.Success;
		activeID = id;
		this.init = init;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;
		switch (id)
		{
			case 13 : {
				// The init handler runs only when init is true. A Failure from it ends the call,
				// while any other result falls through to the tick handler in the same call; for
				// example, init Success followed by tick Running gives Running. With no tick
				// handler, the active agent's own Tick decides.
				if (init && AIFStop != null && AIFStop (sender) == BehaveResult.Failure) rtn = BehaveResult.Failure;
				else if (ATFStop != null) rtn = ATFStop (sender);
				else rtn = sender.ActiveAgent.Tick (sender);
				break;
			}
			case 12 : {
				if (init && AIFStartAnimation != null && AIFStartAnimation (sender) == BehaveResult.Failure) rtn = BehaveResult.Failure;
				else if (ATFStartAnimation != null) rtn = ATFStartAnimation (sender);
				else rtn = sender.ActiveAgent.Tick (sender);
				break;
			}
			case 16 : {
				if (init && AIFWait != null && AIFWait (sender) == BehaveResult.Failure) rtn = BehaveResult.Failure;
				else if (ATFWait != null) rtn = ATFWait (sender);
				else rtn = sender.ActiveAgent.Tick (sender);
				break;
			}
			case 17 : {
				if (init && AIFWalkRandomDir != null && AIFWalkRandomDir (sender) == BehaveResult.Failure) rtn = BehaveResult.Failure;
				else if (ATFWalkRandomDir != null) rtn = ATFWalkRandomDir (sender);
				else rtn = sender.ActiveAgent.Tick (sender);
				break;
			}
			case 3 : {
				if (init && AIFAttack != null && AIFAttack (sender) == BehaveResult.Failure) rtn = BehaveResult.Failure;
				else if (ATFAttack != null) rtn = ATFAttack (sender);
				else rtn = sender.ActiveAgent.Tick (sender);
				break;
			}
			case 10 : {
				if (init && AIFSeekTarget != null && AIFSeekTarget (sender) == BehaveResult.Failure) rtn = BehaveResult.Failure;
				else if (ATFSeekTarget != null) rtn = ATFSeekTarget (sender);
				else rtn = sender.ActiveAgent.Tick (sender);
				break;
			}
			case 7 : {
				if (init && AIFEvadeTarget != null && AIFEvadeTarget (sender) == BehaveResult.Failure) rtn = BehaveResult.Failure;
				else if (ATFEvadeTarget != null) rtn = ATFEvadeTarget (sender);
				else rtn = sender.ActiveAgent.Tick (sender);
				break;
			}
			case 19 : {
				if (init && DIFDuration != null && DIFDuration (sender) == BehaveResult.Failure) rtn = BehaveResult.Failure;
				else if (DTFDuration != null) rtn = DTFDuration (sender);
				else rtn = sender.ActiveAgent.Tick (sender);
				break;
			}
			case 30 : {
				if (init && DIFWhileTargetNotInRange != null && DIFWhileTargetNotInRange (sender) == BehaveResult.Failure) rtn = BehaveResult.Failure;
				else if (DTFWhileTargetNotInRange != null) rtn = DTFWhileTargetNotInRange (sender);
				else rtn = sender.ActiveAgent.Tick (sender);
				break;
			}
			case 26 : {
				if (init && DIFWhileNotHealth != null && DIFWhileNotHealth (sender) == BehaveResult.Failure) rtn = BehaveResult.Failure;
				else if (DTFWhileNotHealth != null) rtn = DTFWhileNotHealth (sender);
				else rtn = sender.ActiveAgent.Tick (sender);
				break;
			}
			case 23 : {
				if (init && DIFWhileHealth != null && DIFWhileHealth (sender) == BehaveResult.Failure) rtn = BehaveResult.Failure;
				else if (DTFWhileHealth != null) rtn = DTFWhileHealth (sender);
				else rtn = sender.ActiveAgent.Tick (sender);
				break;
			}
			case 27 : {
				if (init && DIFWhileTargetInRange != null && DIFWhileTargetInRange (sender) == BehaveResult.Failure) rtn = BehaveResult.Failure;
				else if (DTFWhileTargetInRange != null) rtn = DTFWhileTargetInRange (sender);
				else rtn = sender.ActiveAgent.Tick (sender);
				break;
			}
			// An id outside the table logs an error and fails the node instead of reaching the
			// agent.
			default : { Behave.Runtime.Resources.LogError ("Tree evaluation error: Invalid ID: " + id); rtn = BehaveResult.Failure; break; }
		}
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
		return rtn;
	} // TickAgent

	public override void ResetAgent (int id, Tree sender, string stringParameter, float floatParameter)
	{
		activeID = id;
		activeStringParameter = stringParameter;
		activeFloatParameter = floatParameter;

		switch (id)
		{
			// A bound reset handler replaces the agent's Reset; this path returns at once after
			// clearing activeID.
			case 13 : { if (ARFStop != null) { ARFStop (sender); activeID = -1; return; } break; }
			case 12 : { if (ARFStartAnimation != null) { ARFStartAnimation (sender); activeID = -1; return; } break; }
			case 16 : { if (ARFWait != null) { ARFWait (sender); activeID = -1; return; } break; }
			case 17 : { if (ARFWalkRandomDir != null) { ARFWalkRandomDir (sender); activeID = -1; return; } break; }
			case 3 : { if (ARFAttack != null) { ARFAttack (sender); activeID = -1; return; } break; }
			case 10 : { if (ARFSeekTarget != null) { ARFSeekTarget (sender); activeID = -1; return; } break; }
			case 7 : { if (ARFEvadeTarget != null) { ARFEvadeTarget (sender); activeID = -1; return; } break; }
			case 19 : { if (DRFDuration != null) { DRFDuration (sender); activeID = -1; return; } break; }
			case 30 : { if (DRFWhileTargetNotInRange != null) { DRFWhileTargetNotInRange (sender); activeID = -1; return; } break; }
			case 26 : { if (DRFWhileNotHealth != null) { DRFWhileNotHealth (sender); activeID = -1; return; } break; }
			case 23 : { if (DRFWhileHealth != null) { DRFWhileHealth (sender); activeID = -1; return; } break; }
			case 27 : { if (DRFWhileTargetInRange != null) { DRFWhileTargetInRange (sender); activeID = -1; return; } break; }
		}
		// Reached when the id has no bound reset handler or is not in the table at all; unlike
		// TickAgent, an unknown id here is not logged.
		sender.ActiveAgent.Reset (sender);
		activeID = -1;
		activeStringParameter = string.Empty;
		activeFloatParameter = 0;
	} // ResetAgent
}
