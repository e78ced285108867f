// Plain stand-in for the ads and remote-settings service: prints the ad calls and toasts, and
// holds the settings that the game reads.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;

	public static string INGAME_page = "INGAME";
	public static string LEVELFAIL_page = "LEVELFAIL";
	public static string LEVELCOMPLETE_page = "LEVELCOMPLETE";
	// Seconds from a UI action to its ad call.
	public static float LcAdDelay = 1;
	public static string Rate_text = "Enjoying the drums? Rate us and unlock a new tabla set.";
	public static string Share_text = "Share the game with your friends.";
	public static int Rate_Coins = 100;

	void Awake ()
	{
		mee = this;
	}

	public void runActions (string page, int count)
	{
		Debug.Log ("[ads] runActions " + page + " " + count);
	}

	public static void moreGames ()
	{
		Application.OpenURL ("https://example.com/more-games");
	}

	public void jarToast (string text)
	{
		Debug.Log ("[toast] " + text);
	}
}
