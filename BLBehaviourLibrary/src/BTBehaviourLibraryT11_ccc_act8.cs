/// <summary>
/// Custom code for action AdjustExperience
/// </summary>
public partial class BTBehaviourLibraryT11
{
}
