/// <summary>
/// Custom code for action Stop
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
