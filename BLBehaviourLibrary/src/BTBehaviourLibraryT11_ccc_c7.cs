/// <summary>
/// Custom code for component 7 of type Action
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
