/*
 * Maps behaviour-tree kinds to their tree classes and back, and classifies numeric node ids.
 * InstantiateTree turns a TreeType into a new tree built for a given IAgent, and Type recovers the
 * TreeType from an existing Tree by testing its runtime class. Both methods use one fixed pairing:
 * enum value N goes with class BTBehaviourLibraryDragonLordTN. ActionType and DecoratorType lay
 * out adjacent numeric id ranges, which IsAction and IsDecorator test with literal bounds. Every
 * member is static and no state is kept, so calls need no particular order.
 */
using System;
using Behave.Runtime;

/// <summary>
/// Has no instance fields; everything it offers is a static method or a nested enum.
/// </summary>
public class BLBehaviourLibraryDragonLord
{
    #region Enums
    /// <summary>
    /// Values run implicitly from 0 (FLYING_DragonAttack) to 40 (PHOENIX_PhoenixWanderFly): 15
    /// FLYING, 7 MATI and 19 PHOENIX entries. Unknown is set explicitly to 41, one past the last
    /// real tree. Inserting a member before it without moving Unknown would make two names share
    /// the value 41.
    /// </summary>
    public enum TreeType
    {
        FLYING_DragonAttack,
        FLYING_DragonAttackFly,
        FLYING_DragonBehaviour,
        FLYING_DragonChase,
        FLYING_DragonChaseFly,
        FLYING_DragonDeath,
        FLYING_DragonSpecialAction,
        FLYING_DragonSpecialActionFly,
        FLYING_DragonTargetNotInRange,
        FLYING_DragonWander,
        FLYING_DragonWanderFly,
        FLYING_SpawnDragons,
        FLYING_WizardHeal1000,
        FLYING_WizardHeal50,
        FLYING_WizardHunt,
        MATI_Behaviour,
        MATI_Blast,
        MATI_Death,
        MATI_TeleportFrom,
        MATI_TeleportTo,
        MATI_Wander,
        MATI_WanderMain,
        PHOENIX_ChooseAttack,
        PHOENIX_ChooseAttackFly,
        PHOENIX_PhoenixAttack,
        PHOENIX_PhoenixAttackFly,
        PHOENIX_PhoenixBehaviour,
        PHOENIX_PhoenixBlast,
        PHOENIX_PhoenixBlastFly,
        PHOENIX_PhoenixChase,
        PHOENIX_PhoenixChaseFly,
        PHOENIX_PhoenixDeath,
        PHOENIX_PhoenixFireballs,
        PHOENIX_PhoenixFireballsFly,
        PHOENIX_PhoenixHeal,
        PHOENIX_PhoenixSpecialAction,
        PHOENIX_PhoenixSpecialActionFly,
        PHOENIX_PhoenixTargetInRange,
        PHOENIX_PhoenixTargetNotInRange,
        PHOENIX_PhoenixWander,
        PHOENIX_PhoenixWanderFly,
        Unknown = 41
    }

    /// <summary>
    /// Numbering starts at 1, so ids 1 through 22 name actions. Unknown is pinned at 23, which is
    /// also the upper bound that IsAction accepts.
    /// </summary>
    public enum ActionType
    {
        AdjustExperience = 1,
        AnimateWizard,
        Attack,
        AttackWizard,
        Destroy,
        DieEffect,
        DragonSeekTarget,
        EnableBreath,
        EvadeTarget,
        Fly,
        FlyRandomDir,
        FlyRandomDirHorisontal,
        Jump,
        NotifyDeath,
        SeekTarget,
        SpawnChild,
        StartAnimation,
        Stop,
        StopFlying,
        TeleportToTarget,
        Wait,
        WalkRandomDir,
        Unknown = 23
    }

    /// <summary>
    /// Numbering continues where ActionType stops: Duration is 24 and the twelve decorators reach
    /// 35, with Unknown pinned at 36. IsAction and IsDecorator use literal bounds and do not read
    /// either enum, so renumbering one means editing those bounds too.
    /// </summary>
    public enum DecoratorType
    {
        Duration = 24,
        IfFlying,
        IfGrounded,
        IfNotFlying,
        IfRandom,
        IfTargetHigh,
        WhileAlive,
        WhileHealth,
        WhileNotCreative,
        WhileNotHealth,
        WhileTargetInRange,
        WhileTargetNotInRange,
        Unknown = 36
    }

    /// <summary>
    /// Values run from 0 to 13 in declaration order. This puts p1 at 3 and p2 at 4, between
    /// PriorityOutput3 (2) and PriorityOutput4 (5). Unknown is pinned at 14.
    /// </summary>
    public enum PriorityType
    {
        PriorityOutput1,
        PriorityOutput2,
        PriorityOutput3,
        p1,
        p2,
        PriorityOutput4,
        PriorityOutput5,
        PriorityOutput6,
        PriorityOutput7,
        PriorityOutput8,
        PriorityOutput9,
        PriorityOutput10,
        PriorityOutput11,
        PriorityOutput12,
        Unknown = 14
    }

    /// <summary>
    /// Declares no named context; the single member is Unknown, with value 1.
    /// </summary>
    public enum ContextType
    {
        Unknown = 1
    }
    #endregion // Enums

    #region Class Methods
    /// <summary>
    /// Builds a new tree on every call by passing agent to the constructor of the class whose
    /// suffix equals the enum value. For example, TreeType.MATI_Blast (16) builds
    /// BTBehaviourLibraryDragonLordT16. TreeType.Unknown, or any integer cast to TreeType outside 0
    /// to 40, matches no case and yields null, so callers must check the result.
    /// </summary>
    public static Tree InstantiateTree(TreeType treeType, IAgent agent)
    {
        // Every case returns directly, so there is no fall-through between cases. A new TreeType
        // member needs its own case here, or it silently produces null.
        switch (treeType)
        {
            case TreeType.FLYING_DragonAttack:
                return new BTBehaviourLibraryDragonLordT0(agent);

            case TreeType.FLYING_DragonAttackFly:
                return new BTBehaviourLibraryDragonLordT1(agent);

            case TreeType.FLYING_DragonBehaviour:
                return new BTBehaviourLibraryDragonLordT2(agent);

            case TreeType.FLYING_DragonChase:
                return new BTBehaviourLibraryDragonLordT3(agent);

            case TreeType.FLYING_DragonChaseFly:
                return new BTBehaviourLibraryDragonLordT4(agent);

            case TreeType.FLYING_DragonDeath:
                return new BTBehaviourLibraryDragonLordT5(agent);

            case TreeType.FLYING_DragonSpecialAction:
                return new BTBehaviourLibraryDragonLordT6(agent);

            case TreeType.FLYING_DragonSpecialActionFly:
                return new BTBehaviourLibraryDragonLordT7(agent);

            case TreeType.FLYING_DragonTargetNotInRange:
                return new BTBehaviourLibraryDragonLordT8(agent);

            case TreeType.FLYING_DragonWander:
                return new BTBehaviourLibraryDragonLordT9(agent);

            case TreeType.FLYING_DragonWanderFly:
                return new BTBehaviourLibraryDragonLordT10(agent);

            case TreeType.FLYING_SpawnDragons:
                return new BTBehaviourLibraryDragonLordT11(agent);

            case TreeType.FLYING_WizardHeal1000:
                return new BTBehaviourLibraryDragonLordT12(agent);

            case TreeType.FLYING_WizardHeal50:
                return new BTBehaviourLibraryDragonLordT13(agent);

            case TreeType.FLYING_WizardHunt:
                return new BTBehaviourLibraryDragonLordT14(agent);

            case TreeType.MATI_Behaviour:
                return new BTBehaviourLibraryDragonLordT15(agent);

            case TreeType.MATI_Blast:
                return new BTBehaviourLibraryDragonLordT16(agent);

            case TreeType.MATI_Death:
                return new BTBehaviourLibraryDragonLordT17(agent);

            case TreeType.MATI_TeleportFrom:
                return new BTBehaviourLibraryDragonLordT18(agent);

            case TreeType.MATI_TeleportTo:
                return new BTBehaviourLibraryDragonLordT19(agent);

            case TreeType.MATI_Wander:
                return new BTBehaviourLibraryDragonLordT20(agent);

            case TreeType.MATI_WanderMain:
                return new BTBehaviourLibraryDragonLordT21(agent);

            case TreeType.PHOENIX_ChooseAttack:
                return new BTBehaviourLibraryDragonLordT22(agent);

            case TreeType.PHOENIX_ChooseAttackFly:
                return new BTBehaviourLibraryDragonLordT23(agent);

            case TreeType.PHOENIX_PhoenixAttack:
                return new BTBehaviourLibraryDragonLordT24(agent);

            case TreeType.PHOENIX_PhoenixAttackFly:
                return new BTBehaviourLibraryDragonLordT25(agent);

            case TreeType.PHOENIX_PhoenixBehaviour:
                return new BTBehaviourLibraryDragonLordT26(agent);

            case TreeType.PHOENIX_PhoenixBlast:
                return new BTBehaviourLibraryDragonLordT27(agent);

            case TreeType.PHOENIX_PhoenixBlastFly:
                return new BTBehaviourLibraryDragonLordT28(agent);

            case TreeType.PHOENIX_PhoenixChase:
                return new BTBehaviourLibraryDragonLordT29(agent);

            case TreeType.PHOENIX_PhoenixChaseFly:
                return new BTBehaviourLibraryDragonLordT30(agent);

            case TreeType.PHOENIX_PhoenixDeath:
                return new BTBehaviourLibraryDragonLordT31(agent);

            case TreeType.PHOENIX_PhoenixFireballs:
                return new BTBehaviourLibraryDragonLordT32(agent);

            case TreeType.PHOENIX_PhoenixFireballsFly:
                return new BTBehaviourLibraryDragonLordT33(agent);

            case TreeType.PHOENIX_PhoenixHeal:
                return new BTBehaviourLibraryDragonLordT34(agent);

            case TreeType.PHOENIX_PhoenixSpecialAction:
                return new BTBehaviourLibraryDragonLordT35(agent);

            case TreeType.PHOENIX_PhoenixSpecialActionFly:
                return new BTBehaviourLibraryDragonLordT36(agent);

            case TreeType.PHOENIX_PhoenixTargetInRange:
                return new BTBehaviourLibraryDragonLordT37(agent);

            case TreeType.PHOENIX_PhoenixTargetNotInRange:
                return new BTBehaviourLibraryDragonLordT38(agent);

            case TreeType.PHOENIX_PhoenixWander:
                return new BTBehaviourLibraryDragonLordT39(agent);

            case TreeType.PHOENIX_PhoenixWanderFly:
                return new BTBehaviourLibraryDragonLordT40(agent);

        }

        // Reached only when no case matched. The switch has no default label, so this null is the
        // only signal of an unmapped type.
        return null;
    }

    /// <summary>
    /// Works as the inverse of InstantiateTree. It tests the tree's runtime class against each
    /// class in suffix order and returns the first match. A null tree fails every is test and
    /// yields Unknown, as does a tree whose class is none of T0 to T40 and derives from none of
    /// them.
    /// </summary>
    public static TreeType Type(Tree tree)
    {
        // Blocks follow the enum's order, so each one pairs class TN with TreeType value N, the
        // same pairing the switch above uses. A class added to InstantiateTree needs a matching
        // block here, or Type reports its trees as Unknown.
        if (tree is BTBehaviourLibraryDragonLordT0)
        {
            return TreeType.FLYING_DragonAttack;
        }

        if (tree is BTBehaviourLibraryDragonLordT1)
        {
            return TreeType.FLYING_DragonAttackFly;
        }

        if (tree is BTBehaviourLibraryDragonLordT2)
        {
            return TreeType.FLYING_DragonBehaviour;
        }

        if (tree is BTBehaviourLibraryDragonLordT3)
        {
            return TreeType.FLYING_DragonChase;
        }

        if (tree is BTBehaviourLibraryDragonLordT4)
        {
            return TreeType.FLYING_DragonChaseFly;
        }

        if (tree is BTBehaviourLibraryDragonLordT5)
        {
            return TreeType.FLYING_DragonDeath;
        }

        if (tree is BTBehaviourLibraryDragonLordT6)
        {
            return TreeType.FLYING_DragonSpecialAction;
        }

        if (tree is BTBehaviourLibraryDragonLordT7)
        {
            return TreeType.FLYING_DragonSpecialActionFly;
        }

        if (tree is BTBehaviourLibraryDragonLordT8)
        {
            return TreeType.FLYING_DragonTargetNotInRange;
        }

        if (tree is BTBehaviourLibraryDragonLordT9)
        {
            return TreeType.FLYING_DragonWander;
        }

        if (tree is BTBehaviourLibraryDragonLordT10)
        {
            return TreeType.FLYING_DragonWanderFly;
        }

        if (tree is BTBehaviourLibraryDragonLordT11)
        {
            return TreeType.FLYING_SpawnDragons;
        }

        if (tree is BTBehaviourLibraryDragonLordT12)
        {
            return TreeType.FLYING_WizardHeal1000;
        }

        if (tree is BTBehaviourLibraryDragonLordT13)
        {
            return TreeType.FLYING_WizardHeal50;
        }

        if (tree is BTBehaviourLibraryDragonLordT14)
        {
            return TreeType.FLYING_WizardHunt;
        }

        if (tree is BTBehaviourLibraryDragonLordT15)
        {
            return TreeType.MATI_Behaviour;
        }

        if (tree is BTBehaviourLibraryDragonLordT16)
        {
            return TreeType.MATI_Blast;
        }

        if (tree is BTBehaviourLibraryDragonLordT17)
        {
            return TreeType.MATI_Death;
        }

        if (tree is BTBehaviourLibraryDragonLordT18)
        {
            return TreeType.MATI_TeleportFrom;
        }

        if (tree is BTBehaviourLibraryDragonLordT19)
        {
            return TreeType.MATI_TeleportTo;
        }

        if (tree is BTBehaviourLibraryDragonLordT20)
        {
            return TreeType.MATI_Wander;
        }

        if (tree is BTBehaviourLibraryDragonLordT21)
        {
            return TreeType.MATI_WanderMain;
        }

        if (tree is BTBehaviourLibraryDragonLordT22)
        {
            return TreeType.PHOENIX_ChooseAttack;
        }

        if (tree is BTBehaviourLibraryDragonLordT23)
        {
            return TreeType.PHOENIX_ChooseAttackFly;
        }

        if (tree is BTBehaviourLibraryDragonLordT24)
        {
            return TreeType.PHOENIX_PhoenixAttack;
        }

        if (tree is BTBehaviourLibraryDragonLordT25)
        {
            return TreeType.PHOENIX_PhoenixAttackFly;
        }

        if (tree is BTBehaviourLibraryDragonLordT26)
        {
            return TreeType.PHOENIX_PhoenixBehaviour;
        }

        if (tree is BTBehaviourLibraryDragonLordT27)
        {
            return TreeType.PHOENIX_PhoenixBlast;
        }

        if (tree is BTBehaviourLibraryDragonLordT28)
        {
            return TreeType.PHOENIX_PhoenixBlastFly;
        }

        if (tree is BTBehaviourLibraryDragonLordT29)
        {
            return TreeType.PHOENIX_PhoenixChase;
        }

        if (tree is BTBehaviourLibraryDragonLordT30)
        {
            return TreeType.PHOENIX_PhoenixChaseFly;
        }

        if (tree is BTBehaviourLibraryDragonLordT31)
        {
            return TreeType.PHOENIX_PhoenixDeath;
        }

        if (tree is BTBehaviourLibraryDragonLordT32)
        {
            return TreeType.PHOENIX_PhoenixFireballs;
        }

        if (tree is BTBehaviourLibraryDragonLordT33)
        {
            return TreeType.PHOENIX_PhoenixFireballsFly;
        }

        if (tree is BTBehaviourLibraryDragonLordT34)
        {
            return TreeType.PHOENIX_PhoenixHeal;
        }

        if (tree is BTBehaviourLibraryDragonLordT35)
        {
            return TreeType.PHOENIX_PhoenixSpecialAction;
        }

        if (tree is BTBehaviourLibraryDragonLordT36)
        {
            return TreeType.PHOENIX_PhoenixSpecialActionFly;
        }

        if (tree is BTBehaviourLibraryDragonLordT37)
        {
            return TreeType.PHOENIX_PhoenixTargetInRange;
        }

        if (tree is BTBehaviourLibraryDragonLordT38)
        {
            return TreeType.PHOENIX_PhoenixTargetNotInRange;
        }

        if (tree is BTBehaviourLibraryDragonLordT39)
        {
            return TreeType.PHOENIX_PhoenixWander;
        }

        if (tree is BTBehaviourLibraryDragonLordT40)
        {
            return TreeType.PHOENIX_PhoenixWanderFly;
        }

        // Returned both for null and for unrecognised trees, so callers cannot tell those two
        // cases apart from the result.
        return TreeType.Unknown;
    }

    /// <summary>
    /// Tests the literal range 1 to 23 inclusive rather than consulting ActionType. It therefore
    /// accepts every named action and also ActionType.Unknown (23). For example, 22 (WalkRandomDir)
    /// and 23 give true, while 0 and 24 give false.
    /// </summary>
    public static bool IsAction(int id)
    {
        return ((id >= 1) && (id <= 23));
    }

    /// <summary>
    /// Tests 24 to 36 inclusive, covering Duration through WhileTargetNotInRange plus
    /// DecoratorType.Unknown (36). The range begins right after IsAction's ends, so no id passes
    /// both checks. For example, 24 (Duration) is a decorator but not an action, and 0 or 37 passes
    /// neither.
    /// </summary>
    public static bool IsDecorator(int id)
    {
        return ((id >= 24) && (id <= 36));
    }
    #endregion // Class Methods
}
