using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Game.Tests")]

/// <summary>
/// In-app purchases owned. No store is reached, so nothing is bought; only a test sets it.
/// </summary>
public static class IAPInventory
{
	public static bool hasCreative { get; internal set; }
}
