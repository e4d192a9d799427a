/// <summary>
/// Custom code for decorator Destroy
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
