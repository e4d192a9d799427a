/// <summary>
/// Something a recipe waits for before it can be crafted.
/// </summary>
public abstract class RecipeLocked
{
}

/// <summary>
/// Unlocked by a quest of the named NPC.
/// </summary>
public class RecipeLockedQuest : RecipeLocked
{
	public string npc;

	public RecipeLockedQuest(string npc)
	{
		this.npc = npc;
	}
}

/// <summary>
/// Unlocked by the achievement with this title.
/// </summary>
public class RecipeLockedAchieve : RecipeLocked
{
	public string title;

	public RecipeLockedAchieve(string title)
	{
		this.title = title;
	}
}
