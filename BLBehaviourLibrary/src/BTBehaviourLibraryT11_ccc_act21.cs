/// <summary>
/// Custom code for action Wait
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
