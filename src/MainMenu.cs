using UnityEngine;

/// <summary>
/// The menu's start. On the first run only it sets the values that the game compares: the tutorial
/// at its first step and the rate and share popups not yet used. Play opens the game scene through
/// the loading screen.
/// </summary>
public class MainMenu : MonoBehaviour {

	void Start () {
		if (!PlayerPrefs.HasKey (GameEnums.isTutorialStr)) {
			PlayerPrefs.SetString (GameEnums.isTutorialStr, "false");
			PlayerPrefs.SetInt (GameEnums.IsTutorialInt, 1);
			PlayerPrefs.SetString (GameEnums.Rateme, "false");
			PlayerPrefs.SetString (GameEnums.Fshare, "false");
		}
	}

	public void PlayClick () {
		LoadGameScript.levelName = "Game";
		Application.LoadLevel ("Loading");
	}
}
