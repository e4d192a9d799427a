/*
 * Schedules device notifications for crafting that finishes after the game closes. When the worlds
 * folder exists, Awake cancels pending local notifications. OnDestroy goes through each world
 * subfolder. For the furnace and the cauldron, it reads a finish time stored in PlayerPrefs under
 * the folder name joined with the type.
 */
using System;
using System.IO;
using UnityEngine;

using SA.Common.Pattern;

public class DeviceNotificationManager : MonoBehaviour
{

	void Awake()
	{
		string path = Path.Combine(Application.persistentDataPath, "worlds");
		if (!Directory.Exists(path))
		{
			return;
		}

		UM_NotificationController nativePopUps =  Singleton<UM_NotificationController>.Instance;
		nativePopUps.CancelAllLocalNotifications();
	}

	void OnDestroy()
	{
		string path = Path.Combine(Application.persistentDataPath, "worlds");
		DateTime currDate = DateTime.Now;
		if (!Directory.Exists(path))
		{
			return;
		}

		string[] subDirs = Directory.GetDirectories(path);
		
		foreach (string dir in subDirs)
		{
			string subdir = Path.GetFileName(dir);
			AddNotification(subdir, "Furnace");
			AddNotification(subdir, "Cauldron");
		}
	}

	void AddNotification(string subdir, string type)
	{
		// The key is the subfolder name followed directly by the type, with no separator.
		string time = PlayerPrefs.GetString(subdir+type, string.Empty);
		if (!string.IsNullOrEmpty(time))
		{
			// If a stored value cannot be parsed, DateTime.Parse throws.
			DateTime timeOfFinish = DateTime.Parse(time);
			if (timeOfFinish > DateTime.Now)
			{
				// A finish 90.7 seconds ahead schedules after 90 seconds, because the int cast
				// drops the fraction.
				TimeSpan timespan = timeOfFinish - DateTime.Now;
				Debug.Log("NOTIFICATION: Add "+subdir+type);
				int id = Singleton<UM_NotificationController>.Instance.ScheduleLocalNotification("Block Story", type+" crafting complete in "+subdir+"!", (int)timespan.TotalSeconds);
			}
			else
			{
				// Finish times that have already passed, or are empty, are removed so they are not
				// checked again.
				PlayerPrefs.DeleteKey(subdir+type);
			}
		}
		else
		{
			PlayerPrefs.DeleteKey(subdir+type);
		}
	}
}
