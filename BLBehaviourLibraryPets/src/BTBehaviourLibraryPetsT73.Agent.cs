/*
 * Routes each action or decorator tick and reset from the tree nodes to the handlers bound for
 * that id, and falls back to the agent itself when none is bound. TickAgent and ResetAgent publish
 * the id and parameters in shared fields while the call lasts, so handlers can read them through
 * ActiveID and the parameter properties. Afterwards the fields are restored to -1, empty and zero.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPetsT73
{
    /// <summary>
    /// Per case, the init handler runs only on a node's first tick (init true), and if it reports
    /// Failure the tick handler is skipped. Otherwise the tick handler decides the result, or
    /// sender.ActiveAgent.Tick does when no tick handler is bound. Example: Jump with init true,
    /// AIFJump returning Success and ATFJump null, so the agent's own Tick result is returned.
    /// </summary>
    public override BehaveResult TickAgent(int id, bool init, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        BehaveResult result = BehaveResult.Success;

        activeID = id;
        // The init flag is kept after the call, unlike the parameters, so TickInit still reflects
        // the most recent tick.
        this.init = init;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;

        switch ((BLBehaviourLibraryPets.ActionType)id)
        {
            case BLBehaviourLibraryPets.ActionType.StartAnimation:
                if (init && AIFStartAnimation != null && AIFStartAnimation(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFStartAnimation != null)
                {
                    result = ATFStartAnimation(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case BLBehaviourLibraryPets.ActionType.Jump:
                if (init && AIFJump != null && AIFJump(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFJump != null)
                {
                    result = ATFJump(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case BLBehaviourLibraryPets.ActionType.Fly:
                if (init && AIFFly != null && AIFFly(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFFly != null)
                {
                    result = ATFFly(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            case BLBehaviourLibraryPets.ActionType.DragonSeekPlayer:
                if (init && AIFDragonSeekPlayer != null && AIFDragonSeekPlayer(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (ATFDragonSeekPlayer != null)
                {
                    result = ATFDragonSeekPlayer(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            // The decorator id shares the integer space of the action ids, so it is cast into
            // ActionType to sit in the same switch.
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfPlayerHigh:
                if (init && DIFIfPlayerHigh != null && DIFIfPlayerHigh(sender) == BehaveResult.Failure)
                {
                    result = BehaveResult.Failure;
                }
                else if (DTFIfPlayerHigh != null)
                {
                    result = DTFIfPlayerHigh(sender);
                }
                else
                {
                    result = sender.ActiveAgent.Tick(sender);
                }

                break;
            default:
                // An id with no case is logged and counted as Failure rather than reaching the
                // agent.
                Behave.Runtime.Resources.LogError("Tree evaluation error: Invalid ID: " + id); result = BehaveResult.Failure;
                break;
        }

        activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
        
        return result;
    }

    /// <summary>
    /// A bound reset handler replaces the agent's Reset entirely, and that early return clears only
    /// activeID. Unknown ids are not logged and go straight to sender.ActiveAgent.Reset.
    /// </summary>
    public override void ResetAgent(int id, Behave.Runtime.Tree sender, string stringParameter, float floatParameter)
    {
        activeID = id;
        this.activeStringParameter = stringParameter;
        this.activeFloatParameter = floatParameter;
        switch ((BLBehaviourLibraryPets.ActionType)id)
        {
            case BLBehaviourLibraryPets.ActionType.StartAnimation:
                if (ARFStartAnimation != null) { ARFStartAnimation(sender); activeID = -1; return; }
                break;
            case BLBehaviourLibraryPets.ActionType.Jump:
                if (ARFJump != null) { ARFJump(sender); activeID = -1; return; }
                break;
            case BLBehaviourLibraryPets.ActionType.Fly:
                if (ARFFly != null) { ARFFly(sender); activeID = -1; return; }
                break;
            case BLBehaviourLibraryPets.ActionType.DragonSeekPlayer:
                if (ARFDragonSeekPlayer != null) { ARFDragonSeekPlayer(sender); activeID = -1; return; }
                break;
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfPlayerHigh:
                if (DRFIfPlayerHigh != null) { DRFIfPlayerHigh(sender); activeID = -1; return; }
                break;
        }

        // Reached when no reset handler is bound for the id, or when the id matched no case.
        sender.ActiveAgent.Reset(sender);
        activeID = -1;
        this.activeStringParameter = string.Empty;
        this.activeFloatParameter = 0f;
    }
}
