/*
 * Reports no embedded asset data and that debugging is unavailable for this tree.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPetsT73
{
    public override byte[] AssetData
    {
        get
        {
            return null;
        }
    }
    
    public override bool DebugAvailable
    {
        get
        {
            return false;
        }
    }
}
