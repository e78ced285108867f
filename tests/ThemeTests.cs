/*
 * Each test loads the Game scene, drives it with scripted wait and click commands, then checks
 * which objects are active, what was printed and what ended up in PlayerPrefs. The carousel tests
 * wait 1.1 seconds between Next or Previous clicks, because a click too soon after the last one is
 * refused. Popup tests seed the visit count and flags before loading so the scene starts from a
 * chosen state.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ThemeTests : PlayerTest
{
	[Fact]
	public void CarouselStepsThroughFourSetsAndBackReturnsToTheMenu ()
	{
		Engine.Load ("Game");
		Run ("wait 0.1", "click Next");
		Assert.True (Active ("TablaSet2"));
		Assert.False (Active ("TablaSet1"));
		Assert.Equal ("dress_2", Get<Renderer> ("Dress").material.mainTexture.name);
		// No wait follows the previous click, so this one is rejected and leaves the carousel on
		// set 2.
		Run ("click Next");
		Assert.Contains ("is not interactable", Printed);
		Run ("wait 1.1", "click Next", "wait 1.1", "click Next");
		Assert.True (Active ("TablaSet4"));
		Assert.True (Active ("Lock4"));
		Assert.False (Active ("Next"));
		// Three Previous clicks from set 4 reach set 1, where Previous is hidden and Select shows
		// for the unlocked first theme.
		Run ("wait 1.1", "click Previous", "wait 1.1", "click Previous", "wait 1.1", "click Previous");
		Assert.True (Active ("TablaSet1"));
		Assert.True (Active ("Select"));
		Assert.False (Active ("Previous"));
		Run ("click Back", "wait 0.1");
		Assert.NotNull (Engine.Named ("MainMenu"));
	}

	[Theory]
	[InlineData ("false", false)]
	[InlineData ("true", true)]
	public void ThemeStaysLockedUntilItsFlagIsTrue (string flag, bool unlocked)
	{
		// The flag is stored as the string "true" or "false", not as a bool, and Lock2 and Select
		// track it in opposite ways.
		PlayerPrefs.SetString (GameEnums.Tabla2, flag);
		Engine.Load ("Game");
		Run ("wait 0.1", "click Next");
		Assert.Equal (!unlocked, Active ("Lock2"));
		Assert.Equal (unlocked, Active ("Select"));
	}

	[Fact]
	public void FourthThemeShowsComingSoonWithoutRateCoins ()
	{
		// Rate_Coins lives on shared configuration, so the finally block puts back 100 even when
		// an assertion fails.
		gameConfigs.Rate_Coins = 0;
		try {
			Engine.Load ("Game");
			Run ("click Next", "wait 1.1", "click Next", "wait 1.1", "click Next");
			Assert.True (Active ("ComingSoon"));
			Assert.False (Active ("Lock4"));
		} finally {
			gameConfigs.Rate_Coins = 100;
		}
	}

	[Fact]
	public void RateAndSharePopupsOnTheThirdAndSixthVisit ()
	{
		PlayerPrefs.SetString (GameEnums.isTutorialStr, "true");
		PlayerPrefs.SetString (GameEnums.Rateme, "false");
		PlayerPrefs.SetString (GameEnums.Fshare, "false");
		// A stored count of 2 makes this load the third visit, which shows the rate popup only.
		PlayerPrefs.SetInt (GameEnums.pagecount, 2);
		Engine.Load ("Game");
		Run ("wait 0.1");
		Assert.True (Get<Canvas> ("RatePopup").enabled);
		Assert.False (Get<Canvas> ("SharePopup").enabled);
		Assert.Equal (gameConfigs.Rate_text, Get<Text> ("RateText").text);
		Run ("click YesRate");
		Assert.False (Get<Canvas> ("RatePopup").enabled);
		Assert.Contains ("[url] https://play.google.com/store/apps/details?id=com.example.drumapp", Printed);
		// Accepting the rate prompt also unlocks the fourth theme.
		Assert.Equal ("true", PlayerPrefs.GetString (GameEnums.Tabla4));
		// A count of 5 makes the next load the sixth visit; the share popup opens and the count
		// drops back to 0.
		PlayerPrefs.SetInt (GameEnums.pagecount, 5);
		Engine.Load ("Game");
		Run ("wait 0.1");
		Assert.True (Get<Canvas> ("SharePopup").enabled);
		Assert.Equal (gameConfigs.Share_text, Get<Text> ("ShareText").text);
		Assert.Equal (0, PlayerPrefs.GetInt (GameEnums.pagecount));
		Run ("click YesShare");
		Assert.False (Get<Canvas> ("SharePopup").enabled);
		Assert.Contains ("[share] ShareLevelCompleteNormal", Printed);
	}

	[Fact]
	public void RateButtonOnTheLockUnlocksTheFourthTheme ()
	{
		PlayerPrefs.SetString (GameEnums.Rateme, "false");
		Engine.Load ("Game");
		Run ("click Next", "wait 1.1", "click Next", "wait 1.1", "click Next", "click RateUnlock");
		Assert.False (Active ("Lock4"));
		Assert.True (Active ("Select"));
	}

	[Fact]
	public void NoPopupAndNoCountBeforeTheTutorialIsDone ()
	{
		PlayerPrefs.SetString (GameEnums.isTutorialStr, "false");
		PlayerPrefs.SetString (GameEnums.Rateme, "false");
		// Before the tutorial is done the stored 2 is not kept: no popup appears and the count
		// reads 0 after loading.
		PlayerPrefs.SetInt (GameEnums.pagecount, 2);
		Engine.Load ("Game");
		Run ("wait 0.1");
		Assert.False (Get<Canvas> ("RatePopup").enabled);
		Assert.Equal (0, PlayerPrefs.GetInt (GameEnums.pagecount));
	}

	[Fact]
	public void SelectBringsTheGameUiAndMenuClickedReturnsToThemes ()
	{
		PlayerPrefs.SetString (GameEnums.Tabla2, "true");
		Engine.Load ("Game");
		Run ("wait 0.5");
		Vector3 turning = Get<Transform> ("Main Camera").position;
		Assert.NotEqual (-2f, turning.z);
		Run ("click Next", "wait 1.1", "click Select", "wait 2.5");
		Assert.True (Active ("UI"));
		Assert.False (Active ("LevelSelection_Sound"));
		Assert.False (Get<MenuCamera> ("Main Camera").enabled);
		// Once Select finishes, the menu camera script is off and the camera rests near a y of
		// 6.39 to two decimals.
		Assert.Equal (6.39f, Get<Transform> ("Main Camera").position.y, 2);
		Run ("click ThemesBtn", "wait 0.5");
		Assert.False (Active ("UI"));
		Assert.True (Get<AudioSource> ("LevelSelection_Sound").isPlaying);
		Assert.True (MenuCamera.mee._rotateAround);
		// The carousel is back at theme 1 with its buttons grown in and Select on screen.
		Assert.Equal (new Vector3 (1, 1, 1).ToString (), Get<Transform> ("Select").localScale.ToString ());
		// After ThemesBtn the scene is in theme mode again: menu music plays and the menu camera
		// turns once more.
		Assert.Equal (0f, Get<Transform> ("Select").position.y);
		Assert.Equal (new Vector3 (1, 1, 1).ToString (), Get<Transform> ("Next").localScale.ToString ());
		Assert.False (Active ("Previous"));
		Run ("click Select", "wait 2.5");
		Assert.True (Active ("UI"));
	}
}
