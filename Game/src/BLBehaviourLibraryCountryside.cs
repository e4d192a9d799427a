// Stand-in for the Behave behaviour library BLBehaviourLibraryCountryside, which has no trees in the
// repository: it builds none.
using Behave.Runtime;

public class BLBehaviourLibraryCountryside
{
    #region InstantiateTree
    /// <summary>
    /// No tree of this library is in the repository, so every type gives null.
    /// </summary>
    public static Tree InstantiateTree(TreeType treeType, IAgent agent)
    {
        return null;
    }
    #endregion

    #region Type Enums
    public enum TreeType
    {
        Unknown = 0,
    }
    #endregion
}
