/*
 * Stores three handler delegates per action id, which TickAgent and ResetAgent use as init, tick
 * and reset hooks, and lets callers set them by id. Each setter switches on the id, stores the
 * delegate in the matching field and returns true. An id outside the four actions and the
 * IfPlayerHigh decorator returns false and changes nothing. A null tick or reset handler makes
 * TickAgent or ResetAgent fall back to the agent, and a null init handler is simply skipped.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPetsT73
{
    /// <summary>
    /// AIF fields run on a node's first tick and can veto it with Failure; ATF fields produce the
    /// tick result; ARF fields replace the agent's reset.
    /// </summary>
    private Behave.Runtime.TickForward AIFStartAnimation;
    private Behave.Runtime.TickForward ATFStartAnimation;
    private Behave.Runtime.ResetForward ARFStartAnimation;
    private Behave.Runtime.TickForward AIFJump;
    private Behave.Runtime.TickForward ATFJump;
    private Behave.Runtime.ResetForward ARFJump;
    private Behave.Runtime.TickForward AIFFly;
    private Behave.Runtime.TickForward ATFFly;
    private Behave.Runtime.ResetForward ARFFly;
    private Behave.Runtime.TickForward AIFDragonSeekPlayer;
    private Behave.Runtime.TickForward ATFDragonSeekPlayer;
    private Behave.Runtime.ResetForward ARFDragonSeekPlayer;

    /// <summary>
    /// Replaces any init handler for the id; the decorator id is matched through the same
    /// ActionType cast as in TickAgent.
    /// </summary>
    public override bool SetInitForward(int id, Behave.Runtime.TickForward init)
    {
        switch ((BLBehaviourLibraryPets.ActionType)id)
        {
            case BLBehaviourLibraryPets.ActionType.StartAnimation:
                AIFStartAnimation = init;
                break;
            case BLBehaviourLibraryPets.ActionType.Jump:
                AIFJump = init;
                break;
            case BLBehaviourLibraryPets.ActionType.Fly:
                AIFFly = init;
                break;
            case BLBehaviourLibraryPets.ActionType.DragonSeekPlayer:
                AIFDragonSeekPlayer = init;
                break;
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfPlayerHigh:
                DIFIfPlayerHigh = init;
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Replaces the tick handler; binding one stops TickAgent from calling sender.ActiveAgent.Tick
    /// for that id.
    /// </summary>
    public override bool SetTickForward(int id, Behave.Runtime.TickForward tick)
    {
        switch ((BLBehaviourLibraryPets.ActionType)id)
        {
            case BLBehaviourLibraryPets.ActionType.StartAnimation:
                ATFStartAnimation = tick;
                break;
            case BLBehaviourLibraryPets.ActionType.Jump:
                ATFJump = tick;
                break;
            case BLBehaviourLibraryPets.ActionType.Fly:
                ATFFly = tick;
                break;
            case BLBehaviourLibraryPets.ActionType.DragonSeekPlayer:
                ATFDragonSeekPlayer = tick;
                break;
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfPlayerHigh:
                DTFIfPlayerHigh = tick;
                break;
            default:
                return false;
        }

        return true;
    }
    
    /// <summary>
    /// Replaces the reset handler; once bound, ResetAgent calls it instead of
    /// sender.ActiveAgent.Reset for that id.
    /// </summary>
    public override bool SetResetForward(int id, Behave.Runtime.ResetForward reset)
    {
        switch ((BLBehaviourLibraryPets.ActionType)id)
        {
            case BLBehaviourLibraryPets.ActionType.StartAnimation:
                ARFStartAnimation = reset;
                break;
            case BLBehaviourLibraryPets.ActionType.Jump:
                ARFJump = reset;
                break;
            case BLBehaviourLibraryPets.ActionType.Fly:
                ARFFly = reset;
                break;
            case BLBehaviourLibraryPets.ActionType.DragonSeekPlayer:
                ARFDragonSeekPlayer = reset;
                break;
            case (BLBehaviourLibraryPets.ActionType)BLBehaviourLibraryPets.DecoratorType.IfPlayerHigh:
                DRFIfPlayerHigh = reset;
                break;
            default:
                return false;
        }

        return true;
    }
}
