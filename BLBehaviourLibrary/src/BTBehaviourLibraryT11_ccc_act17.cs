/// <summary>
/// Custom code for action Destroy
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
