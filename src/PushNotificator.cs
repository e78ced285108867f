/*
 * Initializes OneSignal at start and tags the device as tester or not when the tester event fires.
 * Notifications opened while the app is inactive can add coins to the saved total or unlock one
 * train in a saved flag string. Static helpers send tags and bump a stored weekly notification ID.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class PushNotificator : MonoBehaviour
{
	static int wklyNotificationID;
	public static string PushTag=string.Empty;
	string notificationText = "Pushwoosh is not initialized";
	static string localNotifText = "Lives full - Come back to Pastry Mania..!";
	static string[] localNotifList = new string[]{
		"Yummy, Tasty, Delicious Pastries awaits you!",
		"Come back to Pastry Mania and play the next level!",
		"We miss you @ Pastry Mania",
		"Get ready to conquer Pastry World! Play Now!",
	};


	void Start()
	{
		OneSignal.Init ("YOUR_ONESIGNAL_APP_ID","YOUR_GOOGLE_PROJECT_NUMBER", HandleNotification);

		OneSignal.EnableVibrate (false);
		OneSignal.EnableInAppAlertNotification (false);
		// Each tester event after Start sends tag value "1" or "0".
		GameConfigs2015.TesterEventIm+=imtester;
	}

	void imtester(bool iam){
		if (iam) {

			Debug.Log ("I'm tester..");
				
			setPushTag ("testertimuz","1");
			

		} else {
			
			Debug.Log ("I'm Not tester..");
			setPushTag ("testertimuz","0");
		
		}
	}

	private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive) {
		print ("GameControllerExample:HandleNotification:message" + message);

		// Rewards apply only when data is present and the app is not active; otherwise the call is
		// just logged.
		if (additionalData != null && !isActive) {
				if (additionalData.ContainsKey ("coins")) {
				int coins;
				// Non-integer coin values are skipped; 5 coins on a stored 100 saves 105.
				if (additionalData ["coins"] != null && int.TryParse (additionalData ["coins"].ToString (), out coins)) {
					int prevCoins = PlayerPrefs.GetInt (GlobalVariables.sTotalCoinsAvaliable);
					prevCoins = prevCoins + coins;
					PlayerPrefs.SetInt (GlobalVariables.sTotalCoinsAvaliable, prevCoins);
						gameConfigs.mee.jarToast (additionalData ["coins"].ToString () + " Coins added successfully..");
				}
					
				}

				if (additionalData.ContainsKey ("train")) {
				int train;
				string prevTrains = PlayerPrefs.GetString (GlobalVariables.sTrainsUnlockedString, "1000000000");
				if (additionalData ["train"] != null && int.TryParse (additionalData ["train"].ToString (), out train)
					&& train >= 0 && train < prevTrains.Length) {
				// Sets the flag at that index to '1', so index 2 turns "1000000000" into
				// "1010000000"; out-of-range indices are rejected above.
				string newTrains = prevTrains.Remove (train, 1).Insert (train, "1");
				PlayerPrefs.SetString (GlobalVariables.sTrainsUnlockedString, newTrains);
				string trainUpdated = PlayerPrefs.GetString (GlobalVariables.sTrainsUnlockedString);
				Debug.Log ("trains push data "+trainUpdated);
				}
				}
		} else {
			Debug.Log("Push Opened=additiondataw="+additionalData+" isActive="+isActive);
		}
	}


	public static void setPushTag(string key,string value){

		OneSignal.SendTag(key, value );
	}

	public static void ShowLocalNotification(int seconds){

		ClearLocalNotifications ();
		// Runs i = 1..5, passing offsets of 3, 6, 9, 12 and 15 days in seconds, e.g. 259200 for i
		// = 1.
		for (int i = 1; i <6; i++) {
			ShowwklylNotification((i*3*24*60*60));
		}

	}
	
	public static void ClearLocalNotifications()
	{
		
	}

	public static void ShowwklylNotification(int seconds){

		int notificationIndex=UnityEngine.Random.Range (0, localNotifList.Length);
		Debug.Log ("----wklyNotification rnd::" +notificationIndex);

		// Reloading the saved ID before incrementing keeps the counter rising across launches.
		if (PlayerPrefs.HasKey ("wklyNotificationID")) {
			wklyNotificationID=PlayerPrefs.GetInt ("wklyNotificationID");
		} 
			PlayerPrefs.SetInt ("wklyNotificationID",++wklyNotificationID);

	}

}
