// Stand-in for the Steamworks.NET SDK: there is no Steam client here, so SteamManager is never
// initialised; the user stats API keeps achievements in memory and answers through its callbacks.
using System;
using System.Collections.Generic;

namespace Steamworks
{
	public static class SteamManager
	{
		public static bool Initialized { get { return false; } }
	}

	public struct AppId_t { public uint m_AppId; }

	public struct CGameID
	{
		ulong id;
		public CGameID (AppId_t app) { id = app.m_AppId; }
		public static explicit operator ulong (CGameID gameID) { return gameID.id; }
	}

	public enum EResult { k_EResultOK = 1, k_EResultFail = 2 }

	public struct UserStatsReceived_t { public ulong m_nGameID; public EResult m_eResult; }
	public struct UserStatsStored_t { public ulong m_nGameID; public EResult m_eResult; }
	public struct UserAchievementStored_t
	{
		public ulong m_nGameID;
		public string m_rgchAchievementName;
		public uint m_nCurProgress;
		public uint m_nMaxProgress;
	}

	public class Callback<T>
	{
		internal static readonly List<Callback<T>> registered = new List<Callback<T>> ();
		readonly Action<T> handler;

		Callback (Action<T> handler) { this.handler = handler; }

		public static Callback<T> Create (Action<T> handler)
		{
			Callback<T> callback = new Callback<T> (handler);
			registered.Add (callback);
			return callback;
		}

		/// <summary>
		/// Handlers run at once, inside the API call that posts them, unlike Steamworks.NET, where
		/// callbacks wait for SteamAPI.RunCallbacks.
		/// </summary>
		internal static void Post (T value) { foreach (Callback<T> c in registered.ToArray ()) c.handler (value); }
	}

	public static class SteamUtils
	{
		public static AppId_t GetAppID () { return new AppId_t (); }
	}

	public static class SteamUserStats
	{
		static readonly HashSet<string> achieved = new HashSet<string> ();
		static ulong GameID { get { return (ulong)new CGameID (SteamUtils.GetAppID ()); } }

		public static bool RequestCurrentStats ()
		{
			Callback<UserStatsReceived_t>.Post (new UserStatsReceived_t { m_nGameID = GameID, m_eResult = EResult.k_EResultOK });
			return true;
		}

		public static bool StoreStats ()
		{
			Callback<UserStatsStored_t>.Post (new UserStatsStored_t { m_nGameID = GameID, m_eResult = EResult.k_EResultOK });
			return true;
		}

		public static bool SetAchievement (string name)
		{
			if (!achieved.Add (name)) return true;
			// The stored callback is posted on the first set. In Steam it follows StoreStats.
			Callback<UserAchievementStored_t>.Post (new UserAchievementStored_t { m_nGameID = GameID, m_rgchAchievementName = name });
			return true;
		}

		public static bool GetAchievement (string name, out bool isAchieved)
		{
			isAchieved = achieved.Contains (name);
			return true;
		}
	}
}
