/*
 * Connects the achievement handler interface to Steamworks user stats. Init requires the Steam
 * manager to be initialized; it records this app's game ID and registers three callbacks. Load and
 * Save only send requests. Their results arrive later through OnStatsReceived and OnStatsStored,
 * which raise the load or save events. Unlock and lookup use the achievement title as the Steam
 * achievement name. Every public call returns false while Steam is not initialized.
 */
using UnityEngine;
using System;
using Steamworks;

/// <summary>
/// Integrates Steamworks API.
/// </summary>
class SteamAchievements : IAchievementHandler
{
	CGameID gameID;

	/// <summary>
	/// These are kept in fields so the callback objects stay referenced after Init returns.
	/// </summary>
	Callback<UserStatsReceived_t>	StatsReceived;
	Callback<UserStatsStored_t>	StatsStored;
	Callback<UserAchievementStored_t> AchievementStored;

	#region IAchievementHandler Members

	public event Action OnLoadSuccessful;
	public event Action OnLoadFailed;

	public event Action OnSaveSuccessful;
	public event Action OnSaveFailed;

	public bool Init()
	{
		if (!SteamManager.Initialized)
		{
			return false;
		}

		// The app's game ID is used to ignore callbacks that belong to other games.
		gameID = new CGameID(SteamUtils.GetAppID());

		StatsReceived = Callback<UserStatsReceived_t>.Create (OnStatsReceived);
		StatsStored = Callback<UserStatsStored_t>.Create (OnStatsStored);
		AchievementStored = Callback<UserAchievementStored_t>.Create (OnAchievementStored);

		return true;
	}

	public bool Load()
	{
		if (!SteamManager.Initialized)
		{
			return false;
		}

		// The return value only says whether the request was sent. The stats themselves arrive in
		// OnStatsReceived.
		return (SteamUserStats.RequestCurrentStats ());
	}

	public bool Save()
	{
		if (!SteamManager.Initialized)
		{
			return false;
		}

		// This starts an upload of the current stats and achievements. Success or failure is
		// reported later in OnStatsStored.
		return (SteamUserStats.StoreStats ());
	}

	public bool UnlockAchievement(Achievement achievement)
	{
		if (!SteamManager.Initialized)
		{
			return false;
		}
		// This marks the achievement unlocked in local stats. Save has to run afterward for the
		// change to be uploaded.
		return SteamUserStats.SetAchievement (achievement.title);
	}

	public bool IsAchievementUnlocked(Achievement achievement)
	{
		if (!SteamManager.Initialized)
		{
			return false;
		}

		bool achieved = false;
		// If the lookup itself fails, for example for an unknown name, the achievement is reported
		// as locked.
		if (SteamUserStats.GetAchievement (achievement.title, out achieved))
		{
			return achieved;
		}

		return false;
	}

	void OnStatsReceived(UserStatsReceived_t callback)
	{
		// Callbacks whose game ID differs from this app's are ignored.
		if (callback.m_nGameID == (ulong)gameID)
		{
			if (callback.m_eResult == EResult.k_EResultOK)
			{
				Debug.Log("STEAM ACHIEVEMENTS: stats received successfully");
				if (OnLoadSuccessful != null)
				{
					OnLoadSuccessful();
				}
			}
			else
			{
				Debug.LogWarning("STEAM ACHIEVEMENTS: failed to receive stats");
				if (OnLoadFailed != null)
				{
					OnLoadFailed();
				}
			}
		}
	}

	void OnStatsStored(UserStatsStored_t callback)
	{
		if (callback.m_nGameID == (ulong)gameID)
		{
			if (callback.m_eResult == EResult.k_EResultOK)
			{
				Debug.Log("STEAM ACHIEVEMENTS: stats stored successfully");
				if (OnSaveSuccessful != null)
				{
					OnSaveSuccessful();
				}
			}
			else
			{
				Debug.LogWarning("STEAM ACHIEVEMENTS: failed to store stats");
				if (OnSaveFailed != null)
				{
					OnSaveFailed();
				}
			}
		}
	}

	void OnAchievementStored(UserAchievementStored_t callback)
	{
		if (callback.m_nGameID == (ulong)gameID)
		{
			// A maximum progress of zero means a full unlock rather than a progress update.
			if( 0 == callback.m_nMaxProgress )
			{
				Debug.Log("Achievement '" + callback.m_rgchAchievementName + "' unlocked!");
			}
			else
			{
				Debug.Log("Achievement '" + callback.m_rgchAchievementName + "' progress callback, (" + callback.m_nCurProgress + "," + callback.m_nMaxProgress + ")");
			}
		}
	}


	#endregion

}
