/// <summary>
/// Custom code for action Animation Play
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
