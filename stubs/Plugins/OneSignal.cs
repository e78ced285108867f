// Plain stand-in for the OneSignal push service: prints what it is asked, keeps the handler, and
// lets the player deliver a push to it.
using System.Collections.Generic;
using UnityEngine;

public class OneSignal
{
	public delegate void NotificationReceived (string message, Dictionary<string, object> additionalData, bool isActive);

	static NotificationReceived handler;

	public static void Init (string appId, string googleProjectNumber, NotificationReceived notificationDelegate)
	{
		handler = notificationDelegate;
		Debug.Log ("[push] Init " + appId);
	}

	public static void EnableVibrate (bool enable)
	{
		Debug.Log ("[push] EnableVibrate " + enable);
	}

	public static void EnableInAppAlertNotification (bool enable)
	{
		Debug.Log ("[push] EnableInAppAlertNotification " + enable);
	}

	public static void SendTag (string tagName, string tagValue)
	{
		Debug.Log ("[push] SendTag " + tagName + "=" + tagValue);
	}

	// The player's way in: a push arrives as the service would hand it to the game.
	public static void Deliver (string message, Dictionary<string, object> additionalData, bool isActive)
	{
		if (handler == null)
			Debug.Log ("[push] no handler: Init was not called");
		else
			handler (message, additionalData, isActive);
	}
}
