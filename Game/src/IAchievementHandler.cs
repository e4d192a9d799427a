using System;

/// <summary>
/// An outside achievements service. Load and Save answer later through the events.
/// </summary>
public interface IAchievementHandler
{
	event Action OnLoadSuccessful;
	event Action OnLoadFailed;
	event Action OnSaveSuccessful;
	event Action OnSaveFailed;

	bool Init();
	bool Load();
	bool Save();
	bool UnlockAchievement(Achievement achievement);
	bool IsAchievementUnlocked(Achievement achievement);
}
