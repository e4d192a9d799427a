/*
 * Nested enums give each action, decorator, priority output and context a fixed numeric id, with
 * -1 as Unknown in every enum.
 */
using System.Runtime.InteropServices;
using Behave.Runtime;

[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Ansi)]
public class BLBehaviourLibraryByrds
{
    public enum ActionType
    {
        Unknown = -1,
        StopFlyingAction = 14,  // 0x0000000E
        StartAnimationAction = 12,  // 0x0000000C
        FlyRandomDirAction = 7,
    }

    public enum DecoratorType
    {
        Unknown = -1,
        DurationDecorator = 18,  // 0x00000012
        IfGroundedDecorator = 20,  // 0x00000014
    }

    public enum PriorityType
    {
        Unknown = -1,
        /// <summary>
        /// Priority selector results are cast straight to these values, so 0 and 1 must stay fixed.
        /// </summary>
        PriorityOutput1 = 0,
        PriorityOutput2 = 1,
    }

    public enum ContextType
    {
        Unknown = -1,
        Unlinked = 0,
    }

    public enum ResultType
    {
        Unknown = -1,
    }
}
