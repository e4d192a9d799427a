using Behave.Runtime;

public partial class BTBehaviourLibraryPetsT73
{
}
