/*
 * Maps behaviour-tree identifiers to tree objects and back, and sorts raw node ids into actions
 * and decorators. InstantiateTree turns a TreeType value into a new tree object built around the
 * given agent. Type does the reverse: it recovers the TreeType value from an existing tree by
 * testing its runtime class, so the two methods pair up over the values 0 through 145. IsAction
 * and IsDecorator split node ids by range alone, 1–31 for ActionType and 32–52 for DecoratorType.
 * Nothing here holds state, since every method is static, so calls may come in any order and from
 * any number of callers.
 */
using Behave.Runtime;
using System;

/// <summary>
/// Groups the id enums and the lookups for one library of behaviour trees. Every method is static
/// and the rest are nested enums, so an instance of this class carries no data of its own.
/// </summary>
public class BLBehaviourLibraryPets
{
    /// <summary>
    /// Action node ids run from 1 through 31 with no gaps, Unknown included as 31, and IsAction
    /// tests exactly this range. A new member here pushes into 32, which DecoratorType already
    /// uses, unless the decorator ids and both range checks move with it.
    /// </summary>
    public enum ActionType
    {
        /// <summary>
        /// Numbering starts at 1, not 0, so the default value of an ActionType field is 0, which
        /// names no member, and IsAction(0) returns false.
        /// </summary>
        Attack = 1,
        AttackMechRocket = 2,
        AttackSnowballs = 3,
        AttackWizard = 4,
        Destroy = 5,
        DieEffect = 6,
        DragonSeekPlayer = 7,
        DragonSeekTarget = 8,
        EnableBreath = 9,
        EvadeTarget = 10,
        FacePlayer = 11,
        Fly = 12,
        FlyRandomDir = 13,
        FlyRandomDirHorisontal = 14,
        Glow = 15,
        Jump = 16,
        Landing = 17,
        LookAtTarget = 18,
        NotifyDeath = 19,
        PetLoseExperience = 20,
        SeekPlayer = 21,
        SeekTarget = 22,
        StartAnimation = 23,
        /// <summary>
        /// stop and Stop are two separate members with the values 24 and 25, because C# names are
        /// case-sensitive. Any lookup or parse by name has to keep the case to tell them apart.
        /// </summary>
        stop = 24,
        Stop = 25,
        StopFlying = 26,
        TeleportToPlayer = 27,
        TeleportToTarget = 28,
        Wait = 29,
        WalkRandomDir = 30,
        /// <summary>
        /// Unknown takes the last action id, 31, so it still passes IsAction. Code that must
        /// exclude it has to compare against the member itself, not the range.
        /// </summary>
        Unknown = 31
    }

    /// <summary>
    /// ContextType has a single member, and its value 1 is the same number as ActionType.Attack. A
    /// bare int therefore shows which enum it came from only through IsAction and IsDecorator, and
    /// neither of them covers context ids.
    /// </summary>
    public enum ContextType
    {
        Unknown = 1
    }

    /// <summary>
    /// Decorator ids continue right after the action ids, from 32 through 52. One int space can
    /// then hold both kinds of node, and IsDecorator can tell them apart by range alone.
    /// </summary>
    public enum DecoratorType
    {
        /// <summary>
        /// Duration = 32 is the lowest decorator id and the first value IsDecorator accepts.
        /// IsAction(32) is false, so no id falls in both ranges.
        /// </summary>
        Duration = 32,
        IfFlying = 33,
        IfGrounded = 34,
        IfNotFlying = 35,
        IfNotGrounded = 36,
        IfPlayerHigh = 37,
        IfRandom = 38,
        IfTargetHigh = 39,
        WhileAlive = 40,
        WhileHaveRockets = 41,
        WhileHaveSnowballs = 42,
        WhileHealth = 43,
        WhileNotCreative = 44,
        WhileNotHealth = 45,
        WhilePlayerInRange = 46,
        WhilePlayerNotInRange = 47,
        WhileTargetInRange = 48,
        WhileTargetIsLoot = 49,
        WhileTargetIsMob = 50,
        WhileTargetNotInRange = 51,
        /// <summary>
        /// Unknown = 52 is the upper bound IsDecorator checks, so it counts as a decorator id. Ids
        /// of 53 and above fall outside both ranges.
        /// </summary>
        Unknown = 52
    }


    /// <summary>
    /// PriorityType starts at 0, one below the number in each member name: PriorityOutput1 is 0 and
    /// PriorityOutput17 is 16. To turn a 1-based output number n into this enum, cast n - 1. For
    /// example, output 5 gives (PriorityType)4, which is PriorityOutput5.
    /// </summary>
    public enum PriorityType
    {
        /// <summary>
        /// Because PriorityOutput1 is 0, it is also the default of an uninitialised PriorityType
        /// field. An unset priority therefore reads as the first output, not as Unknown.
        /// </summary>
        PriorityOutput1 = 0,
        PriorityOutput2 = 1,
        PriorityOutput3 = 2,
        PriorityOutput4 = 3,
        PriorityOutput5 = 4,
        PriorityOutput6 = 5,
        PriorityOutput7 = 6,
        PriorityOutput8 = 7,
        PriorityOutput9 = 8,
        PriorityOutput10 = 9,
        PriorityOutput11 = 10,
        PriorityOutput12 = 11,
        PriorityOutput13 = 12,
        PriorityOutput14 = 13,
        PriorityOutput15 = 14,
        PriorityOutput16 = 15,
        PriorityOutput17 = 16,
        /// <summary>
        /// Unknown = 17 sits right after the seventeen outputs, so a valid output is any value from
        /// 0 to 16. IsAction and IsDecorator know nothing of this enum: (int)PriorityOutput2 is 1
        /// and passes IsAction, so feeding priority values to them gives answers with no meaning.
        /// </summary>
        Unknown = 17
    }

    /// <summary>
    /// Numbers each tree 0 through 145 with no gaps, grouped by the prefix before the underscore,
    /// and Unknown takes 146. Each value N pairs with class BTBehaviourLibraryPetsTN in both
    /// InstantiateTree and Type. Inserting a member anywhere but at the end renumbers everything
    /// after it and breaks that pairing unless both methods change with it. Any int already taken
    /// from this enum would then name a different tree.
    /// </summary>
    public enum TreeType
    {
        /// <summary>
        /// ALIENDOG trees take 0 through 9, ten members. Because it is the zero value,
        /// ALIENDOG_AlienDogBehaviour is also the default of any uninitialised TreeType field, so
        /// an unset field builds this tree rather than failing.
        /// </summary>
        ALIENDOG_AlienDogBehaviour = 0,
        ALIENDOG_AlienDogCoolectLoot = 1,
        ALIENDOG_Attack = 2,
        ALIENDOG_ChaseEnemy = 3,
        ALIENDOG_Death = 4,
        ALIENDOG_EvadeEnemy = 5,
        ALIENDOG_FollowPlayer = 6,
        ALIENDOG_SpecialAction = 7,
        ALIENDOG_TeleportToPlayer = 8,
        ALIENDOG_Wander = 9,
        /// <summary>
        /// BASILISK trees take 10 through 19, ten members. Like ALIENDOG, the group has its own
        /// Attack and ChaseEnemy trees.
        /// </summary>
        BASILISK_BasiliskAttack = 10,
        BASILISK_BasiliskBehaviour = 11,
        BASILISK_BasiliskChaseEnemy = 12,
        BASILISK_BasiliskCollectLoot = 13,
        BASILISK_BasiliskDeath = 14,
        BASILISK_BasiliskEvadeEnemy = 15,
        BASILISK_BasiliskFollowPlayer = 16,
        BASILISK_BasiliskSpecialAction = 17,
        BASILISK_BasiliskWander = 18,
        BASILISK_TeleportToPlayer = 19,
        /// <summary>
        /// CAT has seven trees, 20 through 26, and DOG has another seven, 27 through 33. Unlike
        /// ALIENDOG and BASILISK, neither group has an Attack or a ChaseEnemy member.
        /// </summary>
        CAT_CatBehaviour = 20,
        CAT_CatCollectLoot = 21,
        CAT_Death = 22,
        CAT_EvadeEnemy = 23,
        CAT_FollowPlayer = 24,
        CAT_TeleportToPlayer = 25,
        CAT_Wander = 26,
        DOG_CollectLoot = 27,
        DOG_Death = 28,
        DOG_DogBehaviour = 29,
        DOG_EvadeEnemy = 30,
        DOG_FollowPlayer = 31,
        DOG_TeleportToPlayer = 32,
        DOG_Wander = 33,
        /// <summary>
        /// ELDRIAR is the largest group, with twenty-nine trees from 34 through 62. Many behaviours
        /// come in a ground value and a Fly value, such as Attack (34) and AttackFly (38). These
        /// are separate trees, so switching between them means building a different tree.
        /// </summary>
        ELDRIAR_Attack = 34,
        ELDRIAR_Attack1 = 35,
        ELDRIAR_Attack2 = 36,
        ELDRIAR_Attack3 = 37,
        ELDRIAR_AttackFly = 38,
        ELDRIAR_AttackFly1 = 39,
        ELDRIAR_AttackFly2 = 40,
        ELDRIAR_Behaviour = 41,
        ELDRIAR_BreathAttack = 42,
        ELDRIAR_BreathAttackFly = 43,
        ELDRIAR_BreathWander = 44,
        ELDRIAR_BreathWanderFly = 45,
        ELDRIAR_ChaseEnemy = 46,
        ELDRIAR_ChaseEnemyFly = 47,
        ELDRIAR_CollectLoot = 48,
        ELDRIAR_CollectLootFly = 49,
        ELDRIAR_Death = 50,
        ELDRIAR_EvadeEnemy = 51,
        ELDRIAR_EvadeEnemyFly = 52,
        ELDRIAR_FollowPlayer = 53,
        ELDRIAR_FollowPlayerFly = 54,
        ELDRIAR_MobInRange = 55,
        ELDRIAR_PlayerInRange = 56,
        ELDRIAR_SpecialAction = 57,
        ELDRIAR_StartFlying = 58,
        ELDRIAR_StopFlying = 59,
        ELDRIAR_TeleportToPlayer = 60,
        ELDRIAR_Wander = 61,
        ELDRIAR_WanderFly = 62,
        /// <summary>
        /// FLYING takes 63 through 81, nineteen trees. Most of its Dragon behaviours again come as
        /// a ground and a Fly pair, for example DragonWander (77) and DragonWanderFly (78).
        /// </summary>
        FLYING_DragonAttack = 63,
        FLYING_DragonAttackFly = 64,
        FLYING_DragonBehaviour = 65,
        FLYING_DragonChaseEnemy = 66,
        FLYING_DragonChaseEnemyFly = 67,
        FLYING_DragonCollectLoot = 68,
        FLYING_DragonCollectLootFly = 69,
        FLYING_DragonDeath = 70,
        FLYING_DragonEvadeEnemy = 71,
        FLYING_DragonEvadeEnemyFly = 72,
        FLYING_DragonFollowPlayer = 73,
        FLYING_DragonFollowPlayerFly = 74,
        FLYING_DragonSpecialAction = 75,
        FLYING_DragonSpecialActionFly = 76,
        FLYING_DragonWander = 77,
        FLYING_DragonWanderFly = 78,
        FLYING_MobInRange = 79,
        FLYING_PlayerInRange = 80,
        FLYING_TeleportToPlayer = 81,
        /// <summary>
        /// MATI takes 82 through 92, eleven trees. TeleportFrom, TeleportTo and TeleportToplayer
        /// are three distinct values, 89, 90 and 91.
        /// </summary>
        MATI_Blast = 82,
        MATI_ChaseEnemy = 83,
        MATI_CollectLoot = 84,
        MATI_Death = 85,
        MATI_EvadeEnemy = 86,
        MATI_FollowPlayer = 87,
        MATI_MatiBehaviour = 88,
        MATI_TeleportFrom = 89,
        MATI_TeleportTo = 90,
        MATI_TeleportToplayer = 91,
        MATI_Wander = 92,
        /// <summary>
        /// MECH takes the ten values 93 through 102, with MECH_Rockets at 100, the first tree whose
        /// class suffix has three digits.
        /// </summary>
        MECH_Attack = 93,
        MECH_ChaseEnemy = 94,
        MECH_CollectLoot = 95,
        MECH_Death = 96,
        MECH_EvadeEnemy = 97,
        MECH_FollowPlayer = 98,
        MECH_MechBehaviour = 99,
        MECH_Rockets = 100,
        MECH_TeleportToPlayer = 101,
        MECH_Wander = 102,
        /// <summary>
        /// PHOENIX takes 103 through 125, twenty-three trees. Nine behaviours have both a ground
        /// and a Fly value, for example Fireballs (115) and FireballsFly (116).
        /// </summary>
        PHOENIX_Attack = 103,
        PHOENIX_AttackFly = 104,
        PHOENIX_Behaviour = 105,
        PHOENIX_Blast = 106,
        PHOENIX_BlastFly = 107,
        PHOENIX_ChaseEnemy = 108,
        PHOENIX_ChaseEnemyFly = 109,
        PHOENIX_CollectLoot = 110,
        PHOENIX_CollectLootFly = 111,
        PHOENIX_Death = 112,
        PHOENIX_EvadeEnemy = 113,
        PHOENIX_EvadeEnemyFly = 114,
        PHOENIX_Fireballs = 115,
        PHOENIX_FireballsFly = 116,
        PHOENIX_FollowPlayer = 117,
        PHOENIX_FollowPlayerFly = 118,
        PHOENIX_MobInRange = 119,
        PHOENIX_PlayerInRange = 120,
        PHOENIX_SpecialAction = 121,
        PHOENIX_SpecialActionFly = 122,
        PHOENIX_TeleportToPlayer = 123,
        PHOENIX_Wander = 124,
        PHOENIX_WanderFly = 125,
        /// <summary>
        /// SNOWMAN takes 126 through 135, ten trees, with SNOWMAN_Snowballs at 132.
        /// </summary>
        SNOWMAN_Attack = 126,
        SNOWMAN_ChaseEnemy = 127,
        SNOWMAN_CollectLoot = 128,
        SNOWMAN_Death = 129,
        SNOWMAN_EvadeEnemy = 130,
        SNOWMAN_FollowPlayer = 131,
        SNOWMAN_Snowballs = 132,
        SNOWMAN_SnowmanBehaviour = 133,
        SNOWMAN_TeleportToPlayer = 134,
        SNOWMAN_Wander = 135,
        /// <summary>
        /// SPIDER takes 136 through 145, ten trees. SPIDER_TeleportToPlayer at 145 is the highest
        /// value that builds a tree.
        /// </summary>
        SPIDER_SpiderAttack = 136,
        SPIDER_SpiderBehaviour = 137,
        SPIDER_SpiderChaseEnemy = 138,
        SPIDER_SpiderCollectLoot = 139,
        SPIDER_SpiderDeath = 140,
        SPIDER_SpiderEvadeEnemy = 141,
        SPIDER_SpiderFollowPlayer = 142,
        SPIDER_SpiderSpecialAction = 143,
        SPIDER_SpiderWander = 144,
        SPIDER_TeleportToPlayer = 145,
        /// <summary>
        /// Unknown = 146 has no case in InstantiateTree, so it yields null there. It is also what
        /// Type returns for any tree it does not recognise, including a null tree.
        /// </summary>
        Unknown = 146
    }

    /// <summary>
    /// Builds a new tree for treeType by passing agent straight to the constructor of the class
    /// whose suffix equals the enum value. Every call therefore returns a fresh instance, and
    /// nothing is cached or shared between calls. TreeType.Unknown, or any int cast to TreeType
    /// outside 0–145, reaches the default branch and gets null back, so callers must check the
    /// result. agent is handed on without any check here.
    /// </summary>
    public static Tree InstantiateTree(TreeType treeType, IAgent agent)
    {
        // The switch matches on the numeric enum value. For example, (TreeType)100 is MECH_Rockets
        // and builds T100, while (TreeType)146 or (TreeType)-1 matches no case and falls to
        // default.
        switch (treeType)
        {
            // From here on, each case pairs value N with class TN. A new tree needs a case here
            // and a matching test in Type; without the test, Type reports the new tree as Unknown.
            case TreeType.ALIENDOG_AlienDogBehaviour:
                return new BTBehaviourLibraryPetsT0(agent);
            case TreeType.ALIENDOG_AlienDogCoolectLoot:
                return new BTBehaviourLibraryPetsT1(agent);
            case TreeType.ALIENDOG_Attack:
                return new BTBehaviourLibraryPetsT2(agent);
            case TreeType.ALIENDOG_ChaseEnemy:
                return new BTBehaviourLibraryPetsT3(agent);
            case TreeType.ALIENDOG_Death:
                return new BTBehaviourLibraryPetsT4(agent);
            case TreeType.ALIENDOG_EvadeEnemy:
                return new BTBehaviourLibraryPetsT5(agent);
            case TreeType.ALIENDOG_FollowPlayer:
                return new BTBehaviourLibraryPetsT6(agent);
            case TreeType.ALIENDOG_SpecialAction:
                return new BTBehaviourLibraryPetsT7(agent);
            case TreeType.ALIENDOG_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT8(agent);
            case TreeType.ALIENDOG_Wander:
                return new BTBehaviourLibraryPetsT9(agent);
            case TreeType.BASILISK_BasiliskAttack:
                return new BTBehaviourLibraryPetsT10(agent);
            case TreeType.BASILISK_BasiliskBehaviour:
                return new BTBehaviourLibraryPetsT11(agent);
            case TreeType.BASILISK_BasiliskChaseEnemy:
                return new BTBehaviourLibraryPetsT12(agent);
            case TreeType.BASILISK_BasiliskCollectLoot:
                return new BTBehaviourLibraryPetsT13(agent);
            case TreeType.BASILISK_BasiliskDeath:
                return new BTBehaviourLibraryPetsT14(agent);
            case TreeType.BASILISK_BasiliskEvadeEnemy:
                return new BTBehaviourLibraryPetsT15(agent);
            case TreeType.BASILISK_BasiliskFollowPlayer:
                return new BTBehaviourLibraryPetsT16(agent);
            case TreeType.BASILISK_BasiliskSpecialAction:
                return new BTBehaviourLibraryPetsT17(agent);
            case TreeType.BASILISK_BasiliskWander:
                return new BTBehaviourLibraryPetsT18(agent);
            case TreeType.BASILISK_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT19(agent);
            // The CAT and DOG cases cover fourteen consecutive values, 20 through 33, and build
            // classes T20 to T33 in the same order.
            case TreeType.CAT_CatBehaviour:
                return new BTBehaviourLibraryPetsT20(agent);
            case TreeType.CAT_CatCollectLoot:
                return new BTBehaviourLibraryPetsT21(agent);
            case TreeType.CAT_Death:
                return new BTBehaviourLibraryPetsT22(agent);
            case TreeType.CAT_EvadeEnemy:
                return new BTBehaviourLibraryPetsT23(agent);
            case TreeType.CAT_FollowPlayer:
                return new BTBehaviourLibraryPetsT24(agent);
            case TreeType.CAT_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT25(agent);
            case TreeType.CAT_Wander:
                return new BTBehaviourLibraryPetsT26(agent);
            case TreeType.DOG_CollectLoot:
                return new BTBehaviourLibraryPetsT27(agent);
            case TreeType.DOG_Death:
                return new BTBehaviourLibraryPetsT28(agent);
            case TreeType.DOG_DogBehaviour:
                return new BTBehaviourLibraryPetsT29(agent);
            case TreeType.DOG_EvadeEnemy:
                return new BTBehaviourLibraryPetsT30(agent);
            case TreeType.DOG_FollowPlayer:
                return new BTBehaviourLibraryPetsT31(agent);
            case TreeType.DOG_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT32(agent);
            case TreeType.DOG_Wander:
                return new BTBehaviourLibraryPetsT33(agent);
            // The ELDRIAR ground and Fly trees are separate cases, so choosing between
            // ELDRIAR_Attack (34) and ELDRIAR_AttackFly (38) is left to the caller. Nothing in
            // this method looks at the agent to decide.
            case TreeType.ELDRIAR_Attack:
                return new BTBehaviourLibraryPetsT34(agent);
            case TreeType.ELDRIAR_Attack1:
                return new BTBehaviourLibraryPetsT35(agent);
            case TreeType.ELDRIAR_Attack2:
                return new BTBehaviourLibraryPetsT36(agent);
            case TreeType.ELDRIAR_Attack3:
                return new BTBehaviourLibraryPetsT37(agent);
            case TreeType.ELDRIAR_AttackFly:
                return new BTBehaviourLibraryPetsT38(agent);
            case TreeType.ELDRIAR_AttackFly1:
                return new BTBehaviourLibraryPetsT39(agent);
            case TreeType.ELDRIAR_AttackFly2:
                return new BTBehaviourLibraryPetsT40(agent);
            case TreeType.ELDRIAR_Behaviour:
                return new BTBehaviourLibraryPetsT41(agent);
            case TreeType.ELDRIAR_BreathAttack:
                return new BTBehaviourLibraryPetsT42(agent);
            case TreeType.ELDRIAR_BreathAttackFly:
                return new BTBehaviourLibraryPetsT43(agent);
            case TreeType.ELDRIAR_BreathWander:
                return new BTBehaviourLibraryPetsT44(agent);
            case TreeType.ELDRIAR_BreathWanderFly:
                return new BTBehaviourLibraryPetsT45(agent);
            case TreeType.ELDRIAR_ChaseEnemy:
                return new BTBehaviourLibraryPetsT46(agent);
            case TreeType.ELDRIAR_ChaseEnemyFly:
                return new BTBehaviourLibraryPetsT47(agent);
            case TreeType.ELDRIAR_CollectLoot:
                return new BTBehaviourLibraryPetsT48(agent);
            case TreeType.ELDRIAR_CollectLootFly:
                return new BTBehaviourLibraryPetsT49(agent);
            case TreeType.ELDRIAR_Death:
                return new BTBehaviourLibraryPetsT50(agent);
            case TreeType.ELDRIAR_EvadeEnemy:
                return new BTBehaviourLibraryPetsT51(agent);
            case TreeType.ELDRIAR_EvadeEnemyFly:
                return new BTBehaviourLibraryPetsT52(agent);
            case TreeType.ELDRIAR_FollowPlayer:
                return new BTBehaviourLibraryPetsT53(agent);
            case TreeType.ELDRIAR_FollowPlayerFly:
                return new BTBehaviourLibraryPetsT54(agent);
            case TreeType.ELDRIAR_MobInRange:
                return new BTBehaviourLibraryPetsT55(agent);
            case TreeType.ELDRIAR_PlayerInRange:
                return new BTBehaviourLibraryPetsT56(agent);
            case TreeType.ELDRIAR_SpecialAction:
                return new BTBehaviourLibraryPetsT57(agent);
            case TreeType.ELDRIAR_StartFlying:
                return new BTBehaviourLibraryPetsT58(agent);
            case TreeType.ELDRIAR_StopFlying:
                return new BTBehaviourLibraryPetsT59(agent);
            case TreeType.ELDRIAR_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT60(agent);
            case TreeType.ELDRIAR_Wander:
                return new BTBehaviourLibraryPetsT61(agent);
            case TreeType.ELDRIAR_WanderFly:
                return new BTBehaviourLibraryPetsT62(agent);
            case TreeType.FLYING_DragonAttack:
                return new BTBehaviourLibraryPetsT63(agent);
            case TreeType.FLYING_DragonAttackFly:
                return new BTBehaviourLibraryPetsT64(agent);
            case TreeType.FLYING_DragonBehaviour:
                return new BTBehaviourLibraryPetsT65(agent);
            case TreeType.FLYING_DragonChaseEnemy:
                return new BTBehaviourLibraryPetsT66(agent);
            case TreeType.FLYING_DragonChaseEnemyFly:
                return new BTBehaviourLibraryPetsT67(agent);
            case TreeType.FLYING_DragonCollectLoot:
                return new BTBehaviourLibraryPetsT68(agent);
            case TreeType.FLYING_DragonCollectLootFly:
                return new BTBehaviourLibraryPetsT69(agent);
            case TreeType.FLYING_DragonDeath:
                return new BTBehaviourLibraryPetsT70(agent);
            case TreeType.FLYING_DragonEvadeEnemy:
                return new BTBehaviourLibraryPetsT71(agent);
            case TreeType.FLYING_DragonEvadeEnemyFly:
                return new BTBehaviourLibraryPetsT72(agent);
            case TreeType.FLYING_DragonFollowPlayer:
                return new BTBehaviourLibraryPetsT73(agent);
            case TreeType.FLYING_DragonFollowPlayerFly:
                return new BTBehaviourLibraryPetsT74(agent);
            case TreeType.FLYING_DragonSpecialAction:
                return new BTBehaviourLibraryPetsT75(agent);
            case TreeType.FLYING_DragonSpecialActionFly:
                return new BTBehaviourLibraryPetsT76(agent);
            case TreeType.FLYING_DragonWander:
                return new BTBehaviourLibraryPetsT77(agent);
            case TreeType.FLYING_DragonWanderFly:
                return new BTBehaviourLibraryPetsT78(agent);
            case TreeType.FLYING_MobInRange:
                return new BTBehaviourLibraryPetsT79(agent);
            case TreeType.FLYING_PlayerInRange:
                return new BTBehaviourLibraryPetsT80(agent);
            case TreeType.FLYING_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT81(agent);
            // MATI values 82 through 92 build T82 to T92. The three teleport trees each have their
            // own case, so each must be requested by its own value.
            case TreeType.MATI_Blast:
                return new BTBehaviourLibraryPetsT82(agent);
            case TreeType.MATI_ChaseEnemy:
                return new BTBehaviourLibraryPetsT83(agent);
            case TreeType.MATI_CollectLoot:
                return new BTBehaviourLibraryPetsT84(agent);
            case TreeType.MATI_Death:
                return new BTBehaviourLibraryPetsT85(agent);
            case TreeType.MATI_EvadeEnemy:
                return new BTBehaviourLibraryPetsT86(agent);
            case TreeType.MATI_FollowPlayer:
                return new BTBehaviourLibraryPetsT87(agent);
            case TreeType.MATI_MatiBehaviour:
                return new BTBehaviourLibraryPetsT88(agent);
            case TreeType.MATI_TeleportFrom:
                return new BTBehaviourLibraryPetsT89(agent);
            case TreeType.MATI_TeleportTo:
                return new BTBehaviourLibraryPetsT90(agent);
            case TreeType.MATI_TeleportToplayer:
                return new BTBehaviourLibraryPetsT91(agent);
            case TreeType.MATI_Wander:
                return new BTBehaviourLibraryPetsT92(agent);
            case TreeType.MECH_Attack:
                return new BTBehaviourLibraryPetsT93(agent);
            case TreeType.MECH_ChaseEnemy:
                return new BTBehaviourLibraryPetsT94(agent);
            case TreeType.MECH_CollectLoot:
                return new BTBehaviourLibraryPetsT95(agent);
            case TreeType.MECH_Death:
                return new BTBehaviourLibraryPetsT96(agent);
            case TreeType.MECH_EvadeEnemy:
                return new BTBehaviourLibraryPetsT97(agent);
            case TreeType.MECH_FollowPlayer:
                return new BTBehaviourLibraryPetsT98(agent);
            case TreeType.MECH_MechBehaviour:
                return new BTBehaviourLibraryPetsT99(agent);
            case TreeType.MECH_Rockets:
                return new BTBehaviourLibraryPetsT100(agent);
            case TreeType.MECH_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT101(agent);
            case TreeType.MECH_Wander:
                return new BTBehaviourLibraryPetsT102(agent);
            case TreeType.PHOENIX_Attack:
                return new BTBehaviourLibraryPetsT103(agent);
            case TreeType.PHOENIX_AttackFly:
                return new BTBehaviourLibraryPetsT104(agent);
            case TreeType.PHOENIX_Behaviour:
                return new BTBehaviourLibraryPetsT105(agent);
            case TreeType.PHOENIX_Blast:
                return new BTBehaviourLibraryPetsT106(agent);
            case TreeType.PHOENIX_BlastFly:
                return new BTBehaviourLibraryPetsT107(agent);
            case TreeType.PHOENIX_ChaseEnemy:
                return new BTBehaviourLibraryPetsT108(agent);
            case TreeType.PHOENIX_ChaseEnemyFly:
                return new BTBehaviourLibraryPetsT109(agent);
            case TreeType.PHOENIX_CollectLoot:
                return new BTBehaviourLibraryPetsT110(agent);
            case TreeType.PHOENIX_CollectLootFly:
                return new BTBehaviourLibraryPetsT111(agent);
            case TreeType.PHOENIX_Death:
                return new BTBehaviourLibraryPetsT112(agent);
            case TreeType.PHOENIX_EvadeEnemy:
                return new BTBehaviourLibraryPetsT113(agent);
            case TreeType.PHOENIX_EvadeEnemyFly:
                return new BTBehaviourLibraryPetsT114(agent);
            case TreeType.PHOENIX_Fireballs:
                return new BTBehaviourLibraryPetsT115(agent);
            case TreeType.PHOENIX_FireballsFly:
                return new BTBehaviourLibraryPetsT116(agent);
            case TreeType.PHOENIX_FollowPlayer:
                return new BTBehaviourLibraryPetsT117(agent);
            case TreeType.PHOENIX_FollowPlayerFly:
                return new BTBehaviourLibraryPetsT118(agent);
            case TreeType.PHOENIX_MobInRange:
                return new BTBehaviourLibraryPetsT119(agent);
            case TreeType.PHOENIX_PlayerInRange:
                return new BTBehaviourLibraryPetsT120(agent);
            case TreeType.PHOENIX_SpecialAction:
                return new BTBehaviourLibraryPetsT121(agent);
            case TreeType.PHOENIX_SpecialActionFly:
                return new BTBehaviourLibraryPetsT122(agent);
            case TreeType.PHOENIX_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT123(agent);
            case TreeType.PHOENIX_Wander:
                return new BTBehaviourLibraryPetsT124(agent);
            case TreeType.PHOENIX_WanderFly:
                return new BTBehaviourLibraryPetsT125(agent);
            case TreeType.SNOWMAN_Attack:
                return new BTBehaviourLibraryPetsT126(agent);
            case TreeType.SNOWMAN_ChaseEnemy:
                return new BTBehaviourLibraryPetsT127(agent);
            case TreeType.SNOWMAN_CollectLoot:
                return new BTBehaviourLibraryPetsT128(agent);
            case TreeType.SNOWMAN_Death:
                return new BTBehaviourLibraryPetsT129(agent);
            case TreeType.SNOWMAN_EvadeEnemy:
                return new BTBehaviourLibraryPetsT130(agent);
            case TreeType.SNOWMAN_FollowPlayer:
                return new BTBehaviourLibraryPetsT131(agent);
            case TreeType.SNOWMAN_Snowballs:
                return new BTBehaviourLibraryPetsT132(agent);
            case TreeType.SNOWMAN_SnowmanBehaviour:
                return new BTBehaviourLibraryPetsT133(agent);
            case TreeType.SNOWMAN_TeleportToPlayer:
                return new BTBehaviourLibraryPetsT134(agent);
            case TreeType.SNOWMAN_Wander:
                return new BTBehaviourLibraryPetsT135(agent);
            case TreeType.SPIDER_SpiderAttack:
                return new BTBehaviourLibraryPetsT136(agent);
            case TreeType.SPIDER_SpiderBehaviour:
                return new BTBehaviourLibraryPetsT137(agent);
            case TreeType.SPIDER_SpiderChaseEnemy:
                return new BTBehaviourLibraryPetsT138(agent);
            case TreeType.SPIDER_SpiderCollectLoot:
                return new BTBehaviourLibraryPetsT139(agent);
            case TreeType.SPIDER_SpiderDeath:
                return new BTBehaviourLibraryPetsT140(agent);
            case TreeType.SPIDER_SpiderEvadeEnemy:
                return new BTBehaviourLibraryPetsT141(agent);
            case TreeType.SPIDER_SpiderFollowPlayer:
                return new BTBehaviourLibraryPetsT142(agent);
            case TreeType.SPIDER_SpiderSpecialAction:
                return new BTBehaviourLibraryPetsT143(agent);
            case TreeType.SPIDER_SpiderWander:
                return new BTBehaviourLibraryPetsT144(agent);
            case TreeType.SPIDER_TeleportToPlayer:
                // T145 is the last class built here. A tree added after SPIDER_TeleportToPlayer
                // can take 146 only if Unknown moves up, because Unknown holds 146 now.
                return new BTBehaviourLibraryPetsT145(agent);
            // Reached for TreeType.Unknown and for any out-of-range cast. A null result is not
            // reported here, so a caller that skips the check fails later, at the first use of the
            // result.
            default:
                return null;
        }
    }

    /// <summary>
    /// Recovers the TreeType of an existing tree by testing its runtime class against each library
    /// class in value order and returning the first match. A tree built by InstantiateTree(t,
    /// agent) gives back t. Because `is` also accepts subclasses, an instance of a class derived
    /// from TN is reported as N unless an earlier test matches first.
    /// </summary>
    public static TreeType Type(Tree tree)
    {
        // The tests run top to bottom, so the cost grows with the value. A T0 tree needs one test
        // and a T145 tree needs 146, while an unrecognised or null tree runs through all 146
        // before getting Unknown.
        if (tree is BTBehaviourLibraryPetsT0) { return TreeType.ALIENDOG_AlienDogBehaviour; }
        if (tree is BTBehaviourLibraryPetsT1) { return TreeType.ALIENDOG_AlienDogCoolectLoot; }
        if (tree is BTBehaviourLibraryPetsT2) { return TreeType.ALIENDOG_Attack; }
        if (tree is BTBehaviourLibraryPetsT3) { return TreeType.ALIENDOG_ChaseEnemy; }
        if (tree is BTBehaviourLibraryPetsT4) { return TreeType.ALIENDOG_Death; }
        if (tree is BTBehaviourLibraryPetsT5) { return TreeType.ALIENDOG_EvadeEnemy; }
        if (tree is BTBehaviourLibraryPetsT6) { return TreeType.ALIENDOG_FollowPlayer; }
        if (tree is BTBehaviourLibraryPetsT7) { return TreeType.ALIENDOG_SpecialAction; }
        if (tree is BTBehaviourLibraryPetsT8) { return TreeType.ALIENDOG_TeleportToPlayer; }
        if (tree is BTBehaviourLibraryPetsT9) { return TreeType.ALIENDOG_Wander; }
        if (tree is BTBehaviourLibraryPetsT10) { return TreeType.BASILISK_BasiliskAttack; }
        if (tree is BTBehaviourLibraryPetsT11) { return TreeType.BASILISK_BasiliskBehaviour; }
        if (tree is BTBehaviourLibraryPetsT12) { return TreeType.BASILISK_BasiliskChaseEnemy; }
        if (tree is BTBehaviourLibraryPetsT13) { return TreeType.BASILISK_BasiliskCollectLoot; }
        if (tree is BTBehaviourLibraryPetsT14) { return TreeType.BASILISK_BasiliskDeath; }
        if (tree is BTBehaviourLibraryPetsT15) { return TreeType.BASILISK_BasiliskEvadeEnemy; }
        if (tree is BTBehaviourLibraryPetsT16) { return TreeType.BASILISK_BasiliskFollowPlayer; }
        if (tree is BTBehaviourLibraryPetsT17) { return TreeType.BASILISK_BasiliskSpecialAction; }
        if (tree is BTBehaviourLibraryPetsT18) { return TreeType.BASILISK_BasiliskWander; }
        if (tree is BTBehaviourLibraryPetsT19) { return TreeType.BASILISK_TeleportToPlayer; }
        if (tree is BTBehaviourLibraryPetsT20) { return TreeType.CAT_CatBehaviour; }
        if (tree is BTBehaviourLibraryPetsT21) { return TreeType.CAT_CatCollectLoot; }
        if (tree is BTBehaviourLibraryPetsT22) { return TreeType.CAT_Death; }
        if (tree is BTBehaviourLibraryPetsT23) { return TreeType.CAT_EvadeEnemy; }
        if (tree is BTBehaviourLibraryPetsT24) { return TreeType.CAT_FollowPlayer; }
        if (tree is BTBehaviourLibraryPetsT25) { return TreeType.CAT_TeleportToPlayer; }
        if (tree is BTBehaviourLibraryPetsT26) { return TreeType.CAT_Wander; }
        if (tree is BTBehaviourLibraryPetsT27) { return TreeType.DOG_CollectLoot; }
        if (tree is BTBehaviourLibraryPetsT28) { return TreeType.DOG_Death; }
        if (tree is BTBehaviourLibraryPetsT29) { return TreeType.DOG_DogBehaviour; }
        if (tree is BTBehaviourLibraryPetsT30) { return TreeType.DOG_EvadeEnemy; }
        if (tree is BTBehaviourLibraryPetsT31) { return TreeType.DOG_FollowPlayer; }
        if (tree is BTBehaviourLibraryPetsT32) { return TreeType.DOG_TeleportToPlayer; }
        if (tree is BTBehaviourLibraryPetsT33) { return TreeType.DOG_Wander; }
        // If none of the listed classes derives from another, the order of these tests changes
        // only how many of them run, not which value comes back.
        if (tree is BTBehaviourLibraryPetsT34) { return TreeType.ELDRIAR_Attack; }
        if (tree is BTBehaviourLibraryPetsT35) { return TreeType.ELDRIAR_Attack1; }
        if (tree is BTBehaviourLibraryPetsT36) { return TreeType.ELDRIAR_Attack2; }
        if (tree is BTBehaviourLibraryPetsT37) { return TreeType.ELDRIAR_Attack3; }
        if (tree is BTBehaviourLibraryPetsT38) { return TreeType.ELDRIAR_AttackFly; }
        if (tree is BTBehaviourLibraryPetsT39) { return TreeType.ELDRIAR_AttackFly1; }
        if (tree is BTBehaviourLibraryPetsT40) { return TreeType.ELDRIAR_AttackFly2; }
        if (tree is BTBehaviourLibraryPetsT41) { return TreeType.ELDRIAR_Behaviour; }
        if (tree is BTBehaviourLibraryPetsT42) { return TreeType.ELDRIAR_BreathAttack; }
        if (tree is BTBehaviourLibraryPetsT43) { return TreeType.ELDRIAR_BreathAttackFly; }
        if (tree is BTBehaviourLibraryPetsT44) { return TreeType.ELDRIAR_BreathWander; }
        if (tree is BTBehaviourLibraryPetsT45) { return TreeType.ELDRIAR_BreathWanderFly; }
        if (tree is BTBehaviourLibraryPetsT46) { return TreeType.ELDRIAR_ChaseEnemy; }
        if (tree is BTBehaviourLibraryPetsT47) { return TreeType.ELDRIAR_ChaseEnemyFly; }
        if (tree is BTBehaviourLibraryPetsT48) { return TreeType.ELDRIAR_CollectLoot; }
        if (tree is BTBehaviourLibraryPetsT49) { return TreeType.ELDRIAR_CollectLootFly; }
        if (tree is BTBehaviourLibraryPetsT50) { return TreeType.ELDRIAR_Death; }
        if (tree is BTBehaviourLibraryPetsT51) { return TreeType.ELDRIAR_EvadeEnemy; }
        if (tree is BTBehaviourLibraryPetsT52) { return TreeType.ELDRIAR_EvadeEnemyFly; }
        if (tree is BTBehaviourLibraryPetsT53) { return TreeType.ELDRIAR_FollowPlayer; }
        if (tree is BTBehaviourLibraryPetsT54) { return TreeType.ELDRIAR_FollowPlayerFly; }
        if (tree is BTBehaviourLibraryPetsT55) { return TreeType.ELDRIAR_MobInRange; }
        if (tree is BTBehaviourLibraryPetsT56) { return TreeType.ELDRIAR_PlayerInRange; }
        if (tree is BTBehaviourLibraryPetsT57) { return TreeType.ELDRIAR_SpecialAction; }
        if (tree is BTBehaviourLibraryPetsT58) { return TreeType.ELDRIAR_StartFlying; }
        if (tree is BTBehaviourLibraryPetsT59) { return TreeType.ELDRIAR_StopFlying; }
        if (tree is BTBehaviourLibraryPetsT60) { return TreeType.ELDRIAR_TeleportToPlayer; }
        if (tree is BTBehaviourLibraryPetsT61) { return TreeType.ELDRIAR_Wander; }
        if (tree is BTBehaviourLibraryPetsT62) { return TreeType.ELDRIAR_WanderFly; }
        if (tree is BTBehaviourLibraryPetsT63) { return TreeType.FLYING_DragonAttack; }
        if (tree is BTBehaviourLibraryPetsT64) { return TreeType.FLYING_DragonAttackFly; }
        if (tree is BTBehaviourLibraryPetsT65) { return TreeType.FLYING_DragonBehaviour; }
        if (tree is BTBehaviourLibraryPetsT66) { return TreeType.FLYING_DragonChaseEnemy; }
        if (tree is BTBehaviourLibraryPetsT67) { return TreeType.FLYING_DragonChaseEnemyFly; }
        if (tree is BTBehaviourLibraryPetsT68) { return TreeType.FLYING_DragonCollectLoot; }
        if (tree is BTBehaviourLibraryPetsT69) { return TreeType.FLYING_DragonCollectLootFly; }
        if (tree is BTBehaviourLibraryPetsT70) { return TreeType.FLYING_DragonDeath; }
        if (tree is BTBehaviourLibraryPetsT71) { return TreeType.FLYING_DragonEvadeEnemy; }
        if (tree is BTBehaviourLibraryPetsT72) { return TreeType.FLYING_DragonEvadeEnemyFly; }
        if (tree is BTBehaviourLibraryPetsT73) { return TreeType.FLYING_DragonFollowPlayer; }
        if (tree is BTBehaviourLibraryPetsT74) { return TreeType.FLYING_DragonFollowPlayerFly; }
        if (tree is BTBehaviourLibraryPetsT75) { return TreeType.FLYING_DragonSpecialAction; }
        if (tree is BTBehaviourLibraryPetsT76) { return TreeType.FLYING_DragonSpecialActionFly; }
        if (tree is BTBehaviourLibraryPetsT77) { return TreeType.FLYING_DragonWander; }
        if (tree is BTBehaviourLibraryPetsT78) { return TreeType.FLYING_DragonWanderFly; }
        if (tree is BTBehaviourLibraryPetsT79) { return TreeType.FLYING_MobInRange; }
        if (tree is BTBehaviourLibraryPetsT80) { return TreeType.FLYING_PlayerInRange; }
        if (tree is BTBehaviourLibraryPetsT81) { return TreeType.FLYING_TeleportToPlayer; }
        // MATI tests cover 82 through 92. As in the switch, each teleport tree is matched by its
        // own class and reports its own value.
        if (tree is BTBehaviourLibraryPetsT82) { return TreeType.MATI_Blast; }
        if (tree is BTBehaviourLibraryPetsT83) { return TreeType.MATI_ChaseEnemy; }
        if (tree is BTBehaviourLibraryPetsT84) { return TreeType.MATI_CollectLoot; }
        if (tree is BTBehaviourLibraryPetsT85) { return TreeType.MATI_Death; }
        if (tree is BTBehaviourLibraryPetsT86) { return TreeType.MATI_EvadeEnemy; }
        if (tree is BTBehaviourLibraryPetsT87) { return TreeType.MATI_FollowPlayer; }
        if (tree is BTBehaviourLibraryPetsT88) { return TreeType.MATI_MatiBehaviour; }
        if (tree is BTBehaviourLibraryPetsT89) { return TreeType.MATI_TeleportFrom; }
        if (tree is BTBehaviourLibraryPetsT90) { return TreeType.MATI_TeleportTo; }
        if (tree is BTBehaviourLibraryPetsT91) { return TreeType.MATI_TeleportToplayer; }
        if (tree is BTBehaviourLibraryPetsT92) { return TreeType.MATI_Wander; }
        if (tree is BTBehaviourLibraryPetsT93) { return TreeType.MECH_Attack; }
        if (tree is BTBehaviourLibraryPetsT94) { return TreeType.MECH_ChaseEnemy; }
        if (tree is BTBehaviourLibraryPetsT95) { return TreeType.MECH_CollectLoot; }
        if (tree is BTBehaviourLibraryPetsT96) { return TreeType.MECH_Death; }
        if (tree is BTBehaviourLibraryPetsT97) { return TreeType.MECH_EvadeEnemy; }
        if (tree is BTBehaviourLibraryPetsT98) { return TreeType.MECH_FollowPlayer; }
        if (tree is BTBehaviourLibraryPetsT99) { return TreeType.MECH_MechBehaviour; }
        if (tree is BTBehaviourLibraryPetsT100) { return TreeType.MECH_Rockets; }
        if (tree is BTBehaviourLibraryPetsT101) { return TreeType.MECH_TeleportToPlayer; }
        if (tree is BTBehaviourLibraryPetsT102) { return TreeType.MECH_Wander; }
        if (tree is BTBehaviourLibraryPetsT103) { return TreeType.PHOENIX_Attack; }
        if (tree is BTBehaviourLibraryPetsT104) { return TreeType.PHOENIX_AttackFly; }
        if (tree is BTBehaviourLibraryPetsT105) { return TreeType.PHOENIX_Behaviour; }
        if (tree is BTBehaviourLibraryPetsT106) { return TreeType.PHOENIX_Blast; }
        if (tree is BTBehaviourLibraryPetsT107) { return TreeType.PHOENIX_BlastFly; }
        if (tree is BTBehaviourLibraryPetsT108) { return TreeType.PHOENIX_ChaseEnemy; }
        if (tree is BTBehaviourLibraryPetsT109) { return TreeType.PHOENIX_ChaseEnemyFly; }
        if (tree is BTBehaviourLibraryPetsT110) { return TreeType.PHOENIX_CollectLoot; }
        if (tree is BTBehaviourLibraryPetsT111) { return TreeType.PHOENIX_CollectLootFly; }
        if (tree is BTBehaviourLibraryPetsT112) { return TreeType.PHOENIX_Death; }
        if (tree is BTBehaviourLibraryPetsT113) { return TreeType.PHOENIX_EvadeEnemy; }
        if (tree is BTBehaviourLibraryPetsT114) { return TreeType.PHOENIX_EvadeEnemyFly; }
        if (tree is BTBehaviourLibraryPetsT115) { return TreeType.PHOENIX_Fireballs; }
        if (tree is BTBehaviourLibraryPetsT116) { return TreeType.PHOENIX_FireballsFly; }
        if (tree is BTBehaviourLibraryPetsT117) { return TreeType.PHOENIX_FollowPlayer; }
        if (tree is BTBehaviourLibraryPetsT118) { return TreeType.PHOENIX_FollowPlayerFly; }
        if (tree is BTBehaviourLibraryPetsT119) { return TreeType.PHOENIX_MobInRange; }
        if (tree is BTBehaviourLibraryPetsT120) { return TreeType.PHOENIX_PlayerInRange; }
        if (tree is BTBehaviourLibraryPetsT121) { return TreeType.PHOENIX_SpecialAction; }
        if (tree is BTBehaviourLibraryPetsT122) { return TreeType.PHOENIX_SpecialActionFly; }
        if (tree is BTBehaviourLibraryPetsT123) { return TreeType.PHOENIX_TeleportToPlayer; }
        if (tree is BTBehaviourLibraryPetsT124) { return TreeType.PHOENIX_Wander; }
        if (tree is BTBehaviourLibraryPetsT125) { return TreeType.PHOENIX_WanderFly; }
        // Each test here must name the same class that the switch builds for that value. A
        // mismatch breaks the round trip silently, because a wrong class still returns a
        // valid-looking value.
        if (tree is BTBehaviourLibraryPetsT126) { return TreeType.SNOWMAN_Attack; }
        if (tree is BTBehaviourLibraryPetsT127) { return TreeType.SNOWMAN_ChaseEnemy; }
        if (tree is BTBehaviourLibraryPetsT128) { return TreeType.SNOWMAN_CollectLoot; }
        if (tree is BTBehaviourLibraryPetsT129) { return TreeType.SNOWMAN_Death; }
        if (tree is BTBehaviourLibraryPetsT130) { return TreeType.SNOWMAN_EvadeEnemy; }
        if (tree is BTBehaviourLibraryPetsT131) { return TreeType.SNOWMAN_FollowPlayer; }
        if (tree is BTBehaviourLibraryPetsT132) { return TreeType.SNOWMAN_Snowballs; }
        if (tree is BTBehaviourLibraryPetsT133) { return TreeType.SNOWMAN_SnowmanBehaviour; }
        if (tree is BTBehaviourLibraryPetsT134) { return TreeType.SNOWMAN_TeleportToPlayer; }
        if (tree is BTBehaviourLibraryPetsT135) { return TreeType.SNOWMAN_Wander; }
        if (tree is BTBehaviourLibraryPetsT136) { return TreeType.SPIDER_SpiderAttack; }
        if (tree is BTBehaviourLibraryPetsT137) { return TreeType.SPIDER_SpiderBehaviour; }
        if (tree is BTBehaviourLibraryPetsT138) { return TreeType.SPIDER_SpiderChaseEnemy; }
        if (tree is BTBehaviourLibraryPetsT139) { return TreeType.SPIDER_SpiderCollectLoot; }
        if (tree is BTBehaviourLibraryPetsT140) { return TreeType.SPIDER_SpiderDeath; }
        if (tree is BTBehaviourLibraryPetsT141) { return TreeType.SPIDER_SpiderEvadeEnemy; }
        if (tree is BTBehaviourLibraryPetsT142) { return TreeType.SPIDER_SpiderFollowPlayer; }
        if (tree is BTBehaviourLibraryPetsT143) { return TreeType.SPIDER_SpiderSpecialAction; }
        if (tree is BTBehaviourLibraryPetsT144) { return TreeType.SPIDER_SpiderWander; }
        if (tree is BTBehaviourLibraryPetsT145) { return TreeType.SPIDER_TeleportToPlayer; }
        // Reached for null, because an `is` test is false for null, and for trees of classes not
        // listed above. It is never reached for a TN instance. The caller gets Unknown, which
        // InstantiateTree in turn maps to null.
        return TreeType.Unknown;
    }

    /// <summary>
    /// Classifies a raw node id by range alone: 1 through 31 inclusive, which matches ActionType
    /// from Attack to Unknown. For example, 1 and 31 give true, while 0 and 32 give false. It does
    /// not check whether the id is a defined member, and it knows nothing of ContextType or
    /// PriorityType, whose small values also land in this range.
    /// </summary>
    public static bool IsAction(int id)
    {
        // Both bounds are inclusive. Negative ids fail the first comparison and int.MaxValue fails
        // the second, with no arithmetic that could overflow.
        return id >= 1 && id <= 31;
    }

    /// <summary>
    /// Applies the same range test to decorator ids, 32 through 52 inclusive, from Duration to
    /// Unknown. For example, 32 and 52 give true, while 31 and 53 give false. Together with
    /// IsAction, it splits 1–52 with no overlap and no gap: for any id in that span exactly one of
    /// the two returns true, and for any id outside it both return false.
    /// </summary>
    public static bool IsDecorator(int id)
    {
        // The lower bound 32 is one past IsAction's upper bound of 31. If either enum grows, the
        // constants here and in IsAction have to move together, or some id would be claimed by
        // both methods or by neither.
        return id >= 32 && id <= 52;
    }

}
