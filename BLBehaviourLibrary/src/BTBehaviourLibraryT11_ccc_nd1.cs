/// <summary>
/// Custom code for decorator death
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
