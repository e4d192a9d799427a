// Plain stand-ins for Stan's Assets (mobile notifications and sharing), the Standard Assets
// image effects, the RAIN AI activation manager and the line-wave effect: they keep what the
// game hands them and show nothing.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SA.Common.Pattern
{
	public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null) instance = new GameObject (typeof (T).Name).AddComponent<T> ();
				return instance;
			}
		}
	}
}

// Keeps the local notifications the game schedules; nothing is shown.
public class UM_NotificationController : SA.Common.Pattern.Singleton<UM_NotificationController>
{
	public class Notification { public int id; public string title; public string message; public DateTime fireTime; }

	public readonly List<Notification> scheduled = new List<Notification> ();

	public int ScheduleLocalNotification (string title, string message, int seconds)
	{
		Notification notification = new Notification { id = scheduled.Count + 1, title = title, message = message, fireTime = DateTime.Now.AddSeconds (seconds) };
		scheduled.Add (notification);
		return notification.id;
	}

	public void CancelAllLocalNotifications () { scheduled.Clear (); }
}

// Records what the game shares; no share sheet opens.
public static class UM_ShareUtility
{
	public static readonly List<string> shared = new List<string> ();

	public static void ShareMedia (string caption, string message, Texture2D texture)
	{
		shared.Add (caption + ": " + message);
		Debug.Log ("Share: " + caption + " - " + message);
	}
}

namespace UnityStandardAssets.ImageEffects
{
	public class Antialiasing : MonoBehaviour {}
	public class BlurOptimized : MonoBehaviour {}
}

namespace RAIN.Core
{
	public class Agent {}
}

namespace RAIN.BehaviorTrees
{
	public class BTActivationManager : MonoBehaviour
	{
		public virtual void InitBehavior (RAIN.Core.Agent agent) {}
		protected virtual void PreAction (RAIN.Core.Agent agent, float deltaTime) {}
	}
}

public class LineWave : MonoBehaviour
{
	public float lengh;
	public bool spiral;
}
