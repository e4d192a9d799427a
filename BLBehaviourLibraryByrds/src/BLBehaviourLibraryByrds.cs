/*
 * Maps a fixed set of behaviour-tree identifiers to the tree classes that implement them, and
 * sorts raw numeric ids into action or decorator ranges. InstantiateTree builds a tree for an
 * agent from a TreeType, and Type maps a tree instance back to its TreeType, so the two must stay
 * matched case for case. ActionType and DecoratorType share one integer id space, which IsAction
 * and IsDecorator split by range rather than by enum lookup.
 */
using System;
using Behave.Runtime;

public class BLBehaviourLibraryByrds {
    /// <summary>
    /// Values run from 0 to 18 in declaration order, and each position matches the numeric suffix
    /// of the class InstantiateTree builds for it; for example, FLYING_ManowarChase is 9 and yields
    /// BTBehaviourLibraryByrdsT9. Unknown, at 19, has no class.
    /// </summary>
    public enum TreeType {
        FLYING_Death = 0,
        FLYING_EagleBehaviour,
        FLYING_EagleEvadeFly,
        FLYING_EagleWander,
        FLYING_EagleWanderFly,
        FLYING_JellyfishBehaviour,
        FLYING_JellyfishEvadeFly,
        FLYING_JellyFishWanderFly,
        FLYING_ManowarBehaviour,
        FLYING_ManowarChase,
        FLYING_ManowarWanderFly,
        FLYING_RavenBehaviour,
        FLYING_RavenEvadeFly,
        FLYING_RavenWander,
        FLYING_RavenWanderFly,
        FLYING_WrenBehaviour,
        FLYING_WrenEvadeFly,
        FLYING_WrenWander,
        FLYING_WrenWanderFly,
        Unknown
    }

    /// <summary>
    /// Counting up from 1 puts Unknown at 17, so the range that IsAction tests covers every member,
    /// Unknown included.
    /// </summary>
    public enum ActionType {
        AdjustExperience = 1,
        Attack,
        Destroy,
        DieEffect,
        EvadeTarget,
        Fly,
        FlyRandomDir,
        FlyRandomDirHorisontal,
        NotifyDeath,
        SeekTarget,
        SendMessage,
        StartAnimation,
        Stop,
        StopFlying,
        Wait,
        WalkRandomDir,
        Unknown
    }

    public enum ContextType {
        Unknown = 1
    }

    /// <summary>
    /// Starting at 18 continues straight after ActionType's last value, so the two enums never
    /// overlap, and Unknown lands on 29, the top of IsDecorator's range.
    /// </summary>
    public enum DecoratorType {
        Duration = 18,
        IfFlying,
        IfGrounded,
        IfNotFlying,
        IfRandom,
        WhileAlive,
        WhileAngry,
        WhileNotAngry,
        WhileNotCreative,
        WhileTargetInRange,
        WhileTargetNotInRange,
        Unknown
    }

    /// <summary>
    /// Starts at 0 like TreeType, and neither range helper checks it.
    /// </summary>
    public enum PriorityType {
        PriorityOutput1 = 0,
        PriorityOutput2,
        PriorityOutput3,
        Unknown
    }

    /// <summary>
    /// Each call constructs a new tree bound to the given agent. TreeType.Unknown, or any int cast
    /// outside 0 to 18, falls to default and returns null, so callers must check the result.
    /// </summary>
    public static Tree InstantiateTree(TreeType treeType, IAgent agent) {
        switch (treeType) {
            case TreeType.FLYING_Death:
                return new BTBehaviourLibraryByrdsT0(agent);
            case TreeType.FLYING_EagleBehaviour:
                return new BTBehaviourLibraryByrdsT1(agent);
            case TreeType.FLYING_EagleEvadeFly:
                return new BTBehaviourLibraryByrdsT2(agent);
            case TreeType.FLYING_EagleWander:
                return new BTBehaviourLibraryByrdsT3(agent);
            case TreeType.FLYING_EagleWanderFly:
                return new BTBehaviourLibraryByrdsT4(agent);
            case TreeType.FLYING_JellyfishBehaviour:
                return new BTBehaviourLibraryByrdsT5(agent);
            case TreeType.FLYING_JellyfishEvadeFly:
                return new BTBehaviourLibraryByrdsT6(agent);
            case TreeType.FLYING_JellyFishWanderFly:
                return new BTBehaviourLibraryByrdsT7(agent);
            case TreeType.FLYING_ManowarBehaviour:
                return new BTBehaviourLibraryByrdsT8(agent);
            case TreeType.FLYING_ManowarChase:
                return new BTBehaviourLibraryByrdsT9(agent);
            case TreeType.FLYING_ManowarWanderFly:
                return new BTBehaviourLibraryByrdsT10(agent);
            case TreeType.FLYING_RavenBehaviour:
                return new BTBehaviourLibraryByrdsT11(agent);
            case TreeType.FLYING_RavenEvadeFly:
                return new BTBehaviourLibraryByrdsT12(agent);
            case TreeType.FLYING_RavenWander:
                return new BTBehaviourLibraryByrdsT13(agent);
            case TreeType.FLYING_RavenWanderFly:
                return new BTBehaviourLibraryByrdsT14(agent);
            case TreeType.FLYING_WrenBehaviour:
                return new BTBehaviourLibraryByrdsT15(agent);
            case TreeType.FLYING_WrenEvadeFly:
                return new BTBehaviourLibraryByrdsT16(agent);
            case TreeType.FLYING_WrenWander:
                return new BTBehaviourLibraryByrdsT17(agent);
            case TreeType.FLYING_WrenWanderFly:
                return new BTBehaviourLibraryByrdsT18(agent);
            default:
                return null;
        }
    }

    /// <summary>
    /// Reverses InstantiateTree with type tests in the same order. A null tree, or any Tree
    /// subclass not listed here, matches no test and returns Unknown. Adding a tree means adding a
    /// case both here and in InstantiateTree.
    /// </summary>
    public static TreeType Type(Tree tree) {
        if (tree is BTBehaviourLibraryByrdsT0)
            return TreeType.FLYING_Death;
        if (tree is BTBehaviourLibraryByrdsT1)
            return TreeType.FLYING_EagleBehaviour;
        if (tree is BTBehaviourLibraryByrdsT2)
            return TreeType.FLYING_EagleEvadeFly;
        if (tree is BTBehaviourLibraryByrdsT3)
            return TreeType.FLYING_EagleWander;
        if (tree is BTBehaviourLibraryByrdsT4)
            return TreeType.FLYING_EagleWanderFly;
        if (tree is BTBehaviourLibraryByrdsT5)
            return TreeType.FLYING_JellyfishBehaviour;
        if (tree is BTBehaviourLibraryByrdsT6)
            return TreeType.FLYING_JellyfishEvadeFly;
        if (tree is BTBehaviourLibraryByrdsT7)
            return TreeType.FLYING_JellyFishWanderFly;
        if (tree is BTBehaviourLibraryByrdsT8)
            return TreeType.FLYING_ManowarBehaviour;
        if (tree is BTBehaviourLibraryByrdsT9)
            return TreeType.FLYING_ManowarChase;
        if (tree is BTBehaviourLibraryByrdsT10)
            return TreeType.FLYING_ManowarWanderFly;
        if (tree is BTBehaviourLibraryByrdsT11)
            return TreeType.FLYING_RavenBehaviour;
        if (tree is BTBehaviourLibraryByrdsT12)
            return TreeType.FLYING_RavenEvadeFly;
        if (tree is BTBehaviourLibraryByrdsT13)
            return TreeType.FLYING_RavenWander;
        if (tree is BTBehaviourLibraryByrdsT14)
            return TreeType.FLYING_RavenWanderFly;
        if (tree is BTBehaviourLibraryByrdsT15)
            return TreeType.FLYING_WrenBehaviour;
        if (tree is BTBehaviourLibraryByrdsT16)
            return TreeType.FLYING_WrenEvadeFly;
        if (tree is BTBehaviourLibraryByrdsT17)
            return TreeType.FLYING_WrenWander;
        if (tree is BTBehaviourLibraryByrdsT18)
            return TreeType.FLYING_WrenWanderFly;
        return TreeType.Unknown;
    }

    /// <summary>
    /// Checks the numeric range only, not enum membership: 17 (ActionType.Unknown) returns true,
    /// while 0 and 18 return false.
    /// </summary>
    public static bool IsAction(int id) {
        return id >= 1 && id <= 17;
    }

    /// <summary>
    /// Accepts 18 through 29 inclusive; for example, 23 (WhileAlive) returns true and 17 returns
    /// false.
    /// </summary>
    public static bool IsDecorator(int id) {
        return id >= 18 && id <= 29;
    }
}
