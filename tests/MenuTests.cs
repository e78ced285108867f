/*
 * Checks the menu's music and animations, the settings panel, the loading screen and
 * push-notification handling. Each test loads a scene, runs player commands and reads component
 * state by object name. It also reads the lines printed with tags such as "[scene]", "[url]",
 * "[share]", "[push]" and "[toast]".
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : PlayerTest
{
	[Fact]
	public void MenuPlaysMusicAndAnimates ()
	{
		Engine.Load ("Menu");
		Run ("wait 1.9");
		AudioSource music = Get<AudioSource> ("MenuSound");
		Assert.True (music.isPlaying);
		Assert.StartsWith ("menu_music_", music.clip.name);
		Assert.NotEqual (1, Get<Transform> ("Play").localScale.x);
		Assert.NotEqual (1, Get<Transform> ("MenuDrum1").localScale.x);
		// Image.alpha is the CrossFadeAlpha value, apart from the colour, so a value between 0.1
		// and 0.9 means the fade is still running at 1.9 s.
		float fade = Get<Image> ("FadeImage").alpha;
		Assert.InRange (fade, 0.1f, 0.9f);
		// GameObject.Find skips inactive and destroyed objects, so a hit means the symbol clone is
		// live and shown.
		GameObject symbol = GameObject.Find ("MusicSymbol(Clone)");
		Assert.Equal (0, symbol.GetComponent<Renderer> ().material.color.a);
		Assert.True (symbol.transform.position.x < 0);
		Run ("wait 0.2");
		Assert.True (Get<Image> ("FadeImage").alpha > fade);
		// The implicit bool of a destroyed Object is false, so this checks that the symbol was
		// destroyed within the next 0.2 s.
		Assert.False (symbol);
	}

	[Fact]
	public void SettingsOpenInStagesAndClose ()
	{
		Engine.Load ("Menu");
		Run ("click SettingsBtn", "wait 0.6");
		Assert.True (Active ("SettingPanel"));
		Assert.Equal (0, Get<Transform> ("SettingClose").localScale.x);
		Assert.False (Active ("SettingParticles"));
		Run ("wait 2");
		// The third argument compares to two decimals, so the close button's scale only needs to
		// land near 1.
		Assert.Equal (1, Get<Transform> ("SettingClose").localScale.x, 2);
		Assert.Equal (1, Get<Image> ("SettingTitle").alpha);
		Assert.True (Active ("SettingParticles"));
		Run ("click SettingRate", "click SettingShare", "click SettingMoreGames", "click SettingClose");
		// Only the store prefix is checked, not the id that follows it.
		Assert.Contains ("[url] https://play.google.com/store/apps/details?id=", Printed);
		Assert.Contains ("[share] ShareLevelCompleteNormal", Printed);
		Assert.Contains ("[url] https://example.com/more-games", Printed);
		Assert.False (Active ("Setting"));
	}

	[Fact]
	public void PlayLeadsThroughTheLoadingScreenIntoTheGame ()
	{
		Engine.Load ("Menu");
		Run ("click Play", "wait 0.1");
		Text loading = Get<Text> ("LoadingText");
		Assert.Equal ("0 %", loading.text);
		Run ("wait 2.4");
		Assert.NotEqual ("0 %", loading.text);
		Run ("wait 1");
		Assert.NotNull (Engine.Named ("ThemeSelection"));
	}

	[Fact]
	public void LoadingStaysAtZeroWithoutALevelName ()
	{
		// PlayerTest sets LoadGameScript.levelName empty, so the loading screen has no target and
		// no "[scene] Game" line from Engine.Load appears.
		Engine.Load ("Loading");
		Run ("wait 5");
		Assert.Equal ("0 %", Get<Text> ("LoadingText").text);
		Assert.DoesNotContain ("[scene] Game", Printed);
	}

	[Fact]
	public void PushesGrantCoinsAndTrainsAndTesterTagIsSent ()
	{
		Engine.Load ("Menu");
		// The two coin pushes add up to 75. The train push sets a '1' at index 3 of the
		// ten-character unlock string, next to the one already at index 0.
		Run ("wait 0.1", "tester yes", "push Gift coins=50", "push Gift coins=25", "push Train train=3");
		Assert.Contains ("[push] Init", Printed);
		Assert.Contains ("[push] SendTag testertimuz=1", Printed);
		Assert.Contains ("[toast] 25 Coins added successfully..", Printed);
		Assert.Equal (75, PlayerPrefs.GetInt (GlobalVariables.sTotalCoinsAvaliable));
		Assert.Equal ("1001000000", PlayerPrefs.GetString (GlobalVariables.sTrainsUnlockedString));
	}

	[Theory]
	[InlineData ("push Gift coins=many train=x")]
	[InlineData ("push Gift train=10")]
	[InlineData ("push Gift train=-1")]
	[InlineData ("push Gift coins=50 train=3 active")]
	[InlineData ("push Gift")]
	public void BadOrForegroundPushesGrantNothing (string push)
	{
		Engine.Load ("Menu");
		Run ("wait 0.1", push);
		// The prefs file is new for each test, so HasKey false means the push wrote nothing at
		// all.
		Assert.False (PlayerPrefs.HasKey (GlobalVariables.sTotalCoinsAvaliable));
		Assert.False (PlayerPrefs.HasKey (GlobalVariables.sTrainsUnlockedString));
		Assert.DoesNotContain ("[toast]", Printed);
	}
}
