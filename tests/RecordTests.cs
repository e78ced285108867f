/*
 * Checks recording a performance and replaying it, the ten rotating save slots, song previews and
 * the options panel. Recording and playback are driven by player commands. Replay timing is
 * measured in frames with FramesUntil against the printed "[sound]" lines, and saved songs are
 * read from PlayerPrefs as comma lists under "SaveN" and "SavedelayN".
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RecordTests : PlayerTest
{
	// Records an outer-head stroke, the red pad a quarter second later, then the orange pad.
	static void Record ()
	{
		Run ("click RecordBtn", "wait 0.5", "tap 300 275", "wait 0.25", "press Red", "press Orange");
	}

	[Fact]
	public void RecordingIsSavedAndReplayedWithItsDelaysThenTheViewComesBack ()
	{
		InGame ();
		Record ();
		// The record button stays disabled for as long as a recording or replay is under way.
		Assert.False (Get<Button> ("RecordBtn").interactable);
		Run ("click PlayBtn");
		// PlayMethod saves and starts the replay 1.2 s (72 frames) on; the first stroke waits its 31.
		Assert.InRange (FramesUntil ("[sound] TablaController plays ExternalClip", 200), 102, 106);
		Assert.False (Get<Canvas> ("UI").enabled);
		// Red and Orange are saved as 7 and 11. The delays follow the waits in Record: 31 after
		// the 0.5 s wait, 16 after the 0.25 s wait, and 0 between the back-to-back presses.
		Assert.Equal ("1,7,11", PlayerPrefs.GetString ("Save1"));
		Assert.Equal ("31,16,0", PlayerPrefs.GetString ("Savedelay1"));
		// Red follows the stroke by its saved 16 frames, give or take one.
		Assert.InRange (FramesUntil ("[sound] Red plays pad_red", 40), 16, 17);
		Assert.InRange (FramesUntil ("[sound] Orange plays pad_orange", 40), 0, 2);
		// While the replay runs, the menu camera circles the drums.
		Assert.True (MenuCamera.mee._rotateAround);
		Run ("wait 3.1");
		Assert.False (Get<MenuCamera> ("Main Camera").enabled);
		Assert.True (Get<Canvas> ("UI").enabled);
		// Once the replay ends, Skip is moved back off screen and the record button can be used
		// again.
		Assert.Equal (-1081, Get<Transform> ("Skip").localPosition.x);
		Assert.True (Get<Button> ("RecordBtn").interactable);
	}

	[Fact]
	public void SkipEndsTheReplay ()
	{
		InGame ();
		// The 4 s gap puts Red about 5.2 s after the Play click (1.2 s to start plus 4 s), so it
		// is still pending when Skip is clicked 3 s in.
		Run ("click RecordBtn", "tap 300 275", "wait 4", "press Red", "click PlayBtn", "wait 3");
		Assert.Equal (-450, Get<Transform> ("Skip").localPosition.x);
		ClearPrinted ();
		Run ("click Skip", "wait 3.1");
		Assert.False (Get<TablaController> ("TablaController").iPlay);
		Assert.True (Get<Canvas> ("UI").enabled);
		Assert.DoesNotContain ("Red plays", Printed);
	}

	[Fact]
	public void PlayBeforeRecordShowsThePromptAndOk ()
	{
		InGame ();
		Run ("click PlayBtn");
		Assert.Contains ("Error: You Need to record something before you can play", Printed);
		Assert.False (Active ("OK"));
		// Until OK is clicked the pads are blocked, and the prompt shows fully, with an alpha of
		// 1.
		Run ("press Red", "wait 1.1");
		Assert.False (Get<AudioSource> ("Red").isPlaying);
		Assert.True (Active ("OK"));
		Assert.Equal (1, Get<Image> ("RecordFirst").alpha);
		Run ("click OK", "press Red");
		Assert.True (Get<AudioSource> ("Red").isPlaying);
		Assert.False (Active ("OK"));
	}

	[Fact]
	public void TenSavedSongsRotateAndAreListedAfterARestart ()
	{
		InGame ();
		TablaController tabla = TablaController.mee;
		// Each savedata call stores the recording made so far in the next slot. The 11th save
		// wraps around, so slot 1 holds "11", slot 10 holds "10" and unitIndex is back at 1.
		for (int i = 1; i <= 11; i++) {
			tabla.adclip.Add (i);
			tabla.adclipdelay.Add (0);
			tabla.savedata ();
		}
		Assert.Equal (1, TablaController.unitIndex);
		Assert.Equal ("11", PlayerPrefs.GetString ("Save1"));
		Assert.Equal ("10", PlayerPrefs.GetString ("Save10"));
		Assert.Equal ("1) Saved Song_1", Get<Text> ("SavedSong1").text);
		// Boot reloads prefs from this test's file, so all ten labels after the restart come from
		// what the saves wrote there.
		Engine.Boot ();
		Engine.Load ("Game");
		Run ("wait 0.1");
		for (int i = 1; i <= 10; i++)
			Assert.Equal (i + ") Saved Song_" + i, Get<Text> ("SavedSong" + i).text);
	}

	[Fact]
	public void SavedSongsPanelReplaysASlotAndCloseShowsItsButtonAgain ()
	{
		// Slot 2 is seeded with the ids for Red (7) and Orange (11) that the first test saw
		// recorded, each with a delay of 5.
		PlayerPrefs.SetString ("Save2", "7,11");
		PlayerPrefs.SetString ("Savedelay2", "5,5");
		InGame ();
		Run ("click SavedBtn", "wait 0.2");
		Assert.Equal (1, Get<Transform> ("SavedSoundsHolder").localScale.x);
		Run ("click SlotPlay2", "wait 0.5");
		// While the slot replays, its play button is hidden, and closing the panel shows it again
		// and gives taps back to the drums.
		Assert.False (Active ("SlotPlay2"));
		Assert.True (Get<AudioSource> ("Red").isPlaying);
		Assert.True (Get<AudioSource> ("Orange").isPlaying);
		Run ("click SavedClose");
		Assert.True (Active ("SlotPlay2"));
		Assert.True (Get<TablaController> ("TablaController").clickOnDrums);
	}

	[Fact]
	public void SongPreviewsPlayAndPauseAndCloseStopsThem ()
	{
		InGame ();
		// Play3 loads song_3 into the holder's AudioSource and swaps itself for its pause button.
		Run ("click SongsBtn", "click Play3");
		AudioSource preview = Get<AudioSource> ("SongsSelectionHolder");
		Assert.Equal ("song_3", preview.clip.name);
		Assert.True (preview.isPlaying);
		Assert.False (Active ("Play3"));
		Run ("click Pause3");
		Assert.False (preview.isPlaying);
		Assert.True (Active ("Play3"));
		// Closing the panel stops a running preview and shows its play button again.
		Run ("click Play10", "click SongsClose");
		Assert.False (preview.isPlaying);
		Assert.True (Active ("Play10"));
	}

	[Fact]
	public void OptionsPanelSlidesClosesAndLeadsBackToTheMenu ()
	{
		InGame ();
		Run ("click OptionsBtn", "wait 1.6");
		Assert.Equal (1, Get<Transform> ("OptionHolder").localScale.x);
		Assert.Equal (1, Get<Transform> ("MenuBtn").localScale.x, 2);
		Run ("click MoreGamesBtn", "click ShareBtn");
		Assert.Contains ("[url] https://example.com/more-games", Printed);
		Assert.Contains ("[share] ShareLevelCompleteNormal", Printed);
		// Close scales the options panel back to 0. The other-options holder toggles between x -82
		// and -185, one state per click.
		Run ("click CloseBtn", "click OtherOptionsBtn", "wait 0.3");
		Assert.Equal (0, Get<Transform> ("OptionHolder").localScale.x);
		Assert.Equal (-82, Get<Transform> ("OtherOptionHolder").localPosition.x);
		Run ("click OtherOptionsBtn", "wait 0.3");
		Assert.Equal (-185, Get<Transform> ("OtherOptionHolder").localPosition.x);
		Run ("click MenuBtn", "wait 0.1");
		Assert.NotNull (Engine.Named ("MainMenu"));
	}
}
