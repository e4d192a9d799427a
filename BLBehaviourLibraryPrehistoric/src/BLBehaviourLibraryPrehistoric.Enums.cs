/// <summary>
/// Holds the numeric IDs that the tree dispatches on. ActionType and DecoratorType give each action
/// and decorator the value that TickAgent, ResetAgent and the Set*Forward methods switch on, so the
/// two enums must not share a value. ContextType defines only Unknown (0), which is the value
/// ActiveContext returns to on every reset.
/// </summary>
public class BLBehaviourLibraryPrehistoric
{
    public enum ContextType : int
    {
        Unknown,
    }

    public enum ActionType : int
    {
        Unknown,
        AdjustExperienceAction = 1,
        AttackAction = 2,
        DestroyAction = 3,
        DieEffectAction = 4,
        EvadeTargetAction = 7,
        FlyAction = 8,
        FlyRandomDirAction = 9,
        NotifyDeathAction = 13,
        SeekTargetAction = 15,
        StartAnimationAction = 17,
        StopAction = 18,
        StopFlyingAction = 19,
        WaitAction = 20,
    }

    public enum DecoratorType : int
    {
        Unknown,
        DurationDecorator = 23,
        WhileAliveDecorator = 29,
        WhileHealthDecorator = 30,
        WhileNotCreativeDecorator = 31,
        WhileNotHealthDecorator = 32,
        WhileTargetInRangeDecorator = 33,
        WhileTargetNotInRangeDecorator = 34,
    }
}
