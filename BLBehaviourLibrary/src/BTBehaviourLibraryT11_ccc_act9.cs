/// <summary>
/// Custom code for action DieEffect
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
