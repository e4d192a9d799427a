/// <summary>
/// Whether this is the paid edition. Answers "not bought"; only a test sets it.
/// </summary>
public static class IfPremium
{
	internal static bool premium;

	public static bool Enabled()
	{
		return premium;
	}
}
