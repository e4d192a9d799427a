/*
 * Declares the integer-backed enums that pet behaviour trees use to report action, decorator and
 * context kinds, plus a set of condition kinds. Each enum has Unknown as member zero, and trees
 * use it as the cleared value after a reset. A tree reads and writes ActiveContext and its
 * last-ticked action or decorator by casting to and from these types.
 */
namespace BLBehaviourLibraryPets {
    public enum ActionType {
        Unknown,
        LookAt,
        SeePlayer,
        CurrentTarget,
        FindNewTargetAndMoveToIt,
        WalkPath,
        DragonSeekPlayer,
        FollowPlayerFast,
        MoveToCurrentTarget,
        Sleep,
        StopAndEmote,
        TaskHunting,
        FlyAround,
        FlyTowardsTarget,
        Jump,
        PlayerClose,
        ResetCurrentTarget,
        StartAnimation,
        StopAISystem,
        EmoteAndWait,
        IsDragonSummoned,
        SummonDragon,
        UnsummonDragon,
        Fly,
        HoverForSeconds,
        StartAnimationSimple,
        StopDragonMovement,
        InitializeDragon
    }

    public enum ConditionType {
        Unknown,
        SeePlayer,
        CurrentTarget,
        PlayerClose,
        IsDragonSummoned,
        DragonHasSeenPlayer
    }

    public enum DecoratorType {
        Unknown,
        Inverter,
        Duration,
        Limiter,
        Latch,
        IfPlayerHigh
    }

    public enum ContextType {
        Unknown,
        RandomBehaviours,
        Seek,
        Travel
    }
}
