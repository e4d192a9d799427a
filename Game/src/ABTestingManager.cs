using System;

/// <summary>
/// The A/B testing service. It is not reached, so testing stays disabled: OnInit is never raised
/// and every experiment keeps its defaults.
/// </summary>
public static class ABTestingManager
{
	public static event Action OnInit;

	public static bool StatusDisabled
	{
		get { return true; }
	}

	public static bool StatusEnabled
	{
		get { return false; }
	}
}
