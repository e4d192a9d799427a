/*
 * Provides the tree's own agent entry points and the binding and unbinding of handler delegates.
 * As an agent, Tick reports Failure and Reset does nothing. ReflectForwards offers the base class
 * one method name per action or decorator id, and ResetForwards clears all fifteen handler fields
 * for a target.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPetsT73
{
    /// <summary>
    /// Failure is returned whenever this tree itself is ticked as an agent.
    /// </summary>
    public override Behave.Runtime.BehaveResult Tick(Behave.Runtime.Tree sender)
    {
        return Behave.Runtime.BehaveResult.Failure;
    }

    public override void Reset(Behave.Runtime.Tree sender)
    {
        
    }

    public override void ReflectForwards(object target)
    {
        // A null target binds nothing and leaves any existing handlers in place.
        if (target != null)
        {
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.StartAnimation, "StartAnimationAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Jump, "JumpAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.Fly, "FlyAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.ActionType.DragonSeekPlayer, "DragonSeekPlayerAction");
            base.ReflectForwards(target, (int)BLBehaviourLibraryPets.DecoratorType.IfPlayerHigh, "IfPlayerHighDecorator");
        }
    }

    public override void ResetForwards(object target)
    {
        // Every forward field is passed by ref so it can be rewritten in place, including the
        // three decorator fields.
        Behave.Runtime.Resources.ClearDelegate(ref AIFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFStartAnimation, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFJump, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFFly, target);
        Behave.Runtime.Resources.ClearDelegate(ref AIFDragonSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ATFDragonSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref ARFDragonSeekPlayer, target);
        Behave.Runtime.Resources.ClearDelegate(ref DIFIfPlayerHigh, target);
        Behave.Runtime.Resources.ClearDelegate(ref DTFIfPlayerHigh, target);
        Behave.Runtime.Resources.ClearDelegate(ref DRFIfPlayerHigh, target);
    }
}
