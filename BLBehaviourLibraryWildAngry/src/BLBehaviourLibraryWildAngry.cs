/*
 * Maps between the TreeType enum and the generated tree classes BTBehaviourLibraryWildAngryT0 to
 * T21 in both directions, and defines the id enums for actions, decorators, contexts and
 * priorities. InstantiateTree builds a tree from a TreeType, and Type recovers the TreeType from
 * an existing tree. The two tables must stay in step, pairing TreeType value N with class suffix
 * TN in both. Action and decorator ids share one integer space, which IsAction and IsDecorator
 * split by range. No state is kept between calls.
 */
using Behave.Runtime;

public class BLBehaviourLibraryWildAngry
{
    #region InstantiateTree
    /// <summary>
    /// Returns a new tree bound to agent on each call. TreeType.Unknown, or any cast integer
    /// outside 0 to 21, matches no case and yields null, so callers must check the result. A new
    /// TreeType needs a case here and a matching test in Type.
    /// </summary>
    public static Tree InstantiateTree(TreeType treeType, IAgent agent)
    {
        switch (treeType)
        {
            case TreeType.WILD_BearBehaviour: return new BTBehaviourLibraryWildAngryT0(agent);
            case TreeType.WILD_BearChase: return new BTBehaviourLibraryWildAngryT1(agent);
            case TreeType.WILD_BearDeath: return new BTBehaviourLibraryWildAngryT2(agent);
            case TreeType.WILD_BearEvade: return new BTBehaviourLibraryWildAngryT3(agent);
            case TreeType.WILD_BearWander: return new BTBehaviourLibraryWildAngryT4(agent);
            case TreeType.WILD_FeralPigAgressive: return new BTBehaviourLibraryWildAngryT5(agent);
            case TreeType.WILD_FeralPigBehaviour: return new BTBehaviourLibraryWildAngryT6(agent);
            case TreeType.WILD_FeralPigChase: return new BTBehaviourLibraryWildAngryT7(agent);
            case TreeType.WILD_FeralPigDeath: return new BTBehaviourLibraryWildAngryT8(agent);
            case TreeType.WILD_FeralPigEvade: return new BTBehaviourLibraryWildAngryT9(agent);
            case TreeType.WILD_FeralPigWander: return new BTBehaviourLibraryWildAngryT10(agent);
            case TreeType.WILD_PantherBehaviour: return new BTBehaviourLibraryWildAngryT11(agent);
            case TreeType.WILD_PantherChase: return new BTBehaviourLibraryWildAngryT12(agent);
            case TreeType.WILD_PantherDeath: return new BTBehaviourLibraryWildAngryT13(agent);
            case TreeType.WILD_PantherEvade: return new BTBehaviourLibraryWildAngryT14(agent);
            case TreeType.WILD_PantherWander: return new BTBehaviourLibraryWildAngryT15(agent);
            case TreeType.WILD_PantherWanderClose: return new BTBehaviourLibraryWildAngryT16(agent);
            case TreeType.WILD_TigerBehaviour: return new BTBehaviourLibraryWildAngryT17(agent);
            case TreeType.WILD_TigerChase: return new BTBehaviourLibraryWildAngryT18(agent);
            case TreeType.WILD_TigerDeath: return new BTBehaviourLibraryWildAngryT19(agent);
            case TreeType.WILD_TigerEvade: return new BTBehaviourLibraryWildAngryT20(agent);
            case TreeType.WILD_TigerWander: return new BTBehaviourLibraryWildAngryT21(agent);
        }
        return null;
    }
    #endregion

    #region Type
    /// <summary>
    /// Tests the runtime class of tree against each generated class in turn and returns the first
    /// match. A null tree fails every is test, as does a tree of any unlisted class, so both give
    /// TreeType.Unknown instead of throwing. Example: a tree built from WILD_PantherWanderClose is
    /// a T16 and maps back to value 16.
    /// </summary>
    public static TreeType Type(Tree tree)
    {
        if (tree is BTBehaviourLibraryWildAngryT0) { return TreeType.WILD_BearBehaviour; }
        if (tree is BTBehaviourLibraryWildAngryT1) { return TreeType.WILD_BearChase; }
        if (tree is BTBehaviourLibraryWildAngryT2) { return TreeType.WILD_BearDeath; }
        if (tree is BTBehaviourLibraryWildAngryT3) { return TreeType.WILD_BearEvade; }
        if (tree is BTBehaviourLibraryWildAngryT4) { return TreeType.WILD_BearWander; }
        if (tree is BTBehaviourLibraryWildAngryT5) { return TreeType.WILD_FeralPigAgressive; }
        if (tree is BTBehaviourLibraryWildAngryT6) { return TreeType.WILD_FeralPigBehaviour; }
        if (tree is BTBehaviourLibraryWildAngryT7) { return TreeType.WILD_FeralPigChase; }
        if (tree is BTBehaviourLibraryWildAngryT8) { return TreeType.WILD_FeralPigDeath; }
        if (tree is BTBehaviourLibraryWildAngryT9) { return TreeType.WILD_FeralPigEvade; }
        if (tree is BTBehaviourLibraryWildAngryT10) { return TreeType.WILD_FeralPigWander; }
        if (tree is BTBehaviourLibraryWildAngryT11) { return TreeType.WILD_PantherBehaviour; }
        if (tree is BTBehaviourLibraryWildAngryT12) { return TreeType.WILD_PantherChase; }
        if (tree is BTBehaviourLibraryWildAngryT13) { return TreeType.WILD_PantherDeath; }
        if (tree is BTBehaviourLibraryWildAngryT14) { return TreeType.WILD_PantherEvade; }
        if (tree is BTBehaviourLibraryWildAngryT15) { return TreeType.WILD_PantherWander; }
        if (tree is BTBehaviourLibraryWildAngryT16) { return TreeType.WILD_PantherWanderClose; }
        if (tree is BTBehaviourLibraryWildAngryT17) { return TreeType.WILD_TigerBehaviour; }
        if (tree is BTBehaviourLibraryWildAngryT18) { return TreeType.WILD_TigerChase; }
        if (tree is BTBehaviourLibraryWildAngryT19) { return TreeType.WILD_TigerDeath; }
        if (tree is BTBehaviourLibraryWildAngryT20) { return TreeType.WILD_TigerEvade; }
        if (tree is BTBehaviourLibraryWildAngryT21) { return TreeType.WILD_TigerWander; }
        return TreeType.Unknown;
    }
    #endregion

    #region Type Enums
    /// <summary>
    /// Action ids run from 1 to 15, Unknown included, just below the decorator ids, so a single int
    /// can name either kind of node.
    /// </summary>
    public enum ActionType
    {
        AdjustExperience = 1,
        Attack = 2,
        Destroy = 3,
        DieEffect = 4,
        EvadeTarget = 5,
        NotifyDeath = 6,
        RandomRotate = 7,
        SeekTarget = 8,
        SendMessage = 9,
        StartAnimation = 10,
        Stop = 11,
        Taunt = 12,
        Wait = 13,
        WalkRandomDir = 14,
        Unknown = 15,
    }
    /// <summary>
    /// Context ids start at 1 and so share numbers with the action range; IsAction and IsDecorator
    /// read only the number and cannot tell a context id from an action id.
    /// </summary>
    public enum ContextType
    {
        WhileNotHitSeq = 1,
        Unknown = 2,
    }
    /// <summary>
    /// Decorator ids continue from 16, right after the last action id, up to Unknown at 27.
    /// </summary>
    public enum DecoratorType
    {
        Duration = 16,
        WhileAlive = 17,
        WhileAngry = 18,
        WhileHealth = 19,
        WhileNotAngry = 20,
        WhileNotCreative = 21,
        WhileNotHealth = 22,
        WhileTargetInRange = 23,
        WhileTargetIsMob = 24,
        WhileTargetIsPlayer = 25,
        WhileTargetNotInRange = 26,
        Unknown = 27,
    }
    /// <summary>
    /// Priority ids start at 0, unlike the action and decorator enums, with Unknown at 5.
    /// </summary>
    public enum PriorityType
    {
        PriorityOutput1 = 0,
        PriorityOutput2 = 1,
        PriorityOutput3 = 2,
        PriorityOutput4 = 3,
        PriorityOutput5 = 4,
        Unknown = 5,
    }
    /// <summary>
    /// Each value equals the suffix of the tree class paired with it in InstantiateTree and Type;
    /// Unknown (22) has no class.
    /// </summary>
    public enum TreeType
    {
        WILD_BearBehaviour = 0,
        WILD_BearChase = 1,
        WILD_BearDeath = 2,
        WILD_BearEvade = 3,
        WILD_BearWander = 4,
        WILD_FeralPigAgressive = 5,
        WILD_FeralPigBehaviour = 6,
        WILD_FeralPigChase = 7,
        WILD_FeralPigDeath = 8,
        WILD_FeralPigEvade = 9,
        WILD_FeralPigWander = 10,
        WILD_PantherBehaviour = 11,
        WILD_PantherChase = 12,
        WILD_PantherDeath = 13,
        WILD_PantherEvade = 14,
        WILD_PantherWander = 15,
        WILD_PantherWanderClose = 16,
        WILD_TigerBehaviour = 17,
        WILD_TigerChase = 18,
        WILD_TigerDeath = 19,
        WILD_TigerEvade = 20,
        WILD_TigerWander = 21,
        Unknown = 22,
    }

    #endregion

    #region IsActions,Decorator
    /// <summary>
    /// Bounds are inclusive and cover ActionType.Unknown, so IsAction(15) is true, while
    /// IsAction(16) is false because 16 is DecoratorType.Duration.
    /// </summary>
    public static bool IsAction(int id) { return id >= 1 && id <= 15; }
    /// <summary>
    /// Inclusive range covering every DecoratorType value, Unknown (27) included; anything below 16
    /// or above 27 gives false.
    /// </summary>
    public static bool IsDecorator(int id) { return id >= 16 && id <= 27; }
    #endregion
}
