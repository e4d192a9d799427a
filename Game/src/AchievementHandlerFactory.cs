/// <summary>
/// The Steam handler when Steam is running, else none.
/// </summary>
public static class AchievementHandlerFactory
{
	public static IAchievementHandler Instantiate()
	{
		if (Steamworks.SteamManager.Initialized)
			return new SteamAchievements();

		return null;
	}
}
