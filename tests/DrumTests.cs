/*
 * Each test starts from PlayerTest's fresh engine and PlayerPrefs file, loads the Menu or Game
 * scene, and drives it with the player's command strings through Run or single Commands.Frames
 * calls. It then checks the result through components found by object name, PlayerPrefs values and
 * the printed log. The strokes are screen points, which the Physics stub maps straight to world
 * points and tests against SphereColliders.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DrumTests : PlayerTest
{
	// Screen points on the rings of the first and second collider heads.
	static readonly string[] Strokes = { "tap 300 275", "tap 300 245", "tap 300 200", "tap 700 275", "tap 700 245", "tap 700 200" };

	[Fact]
	public void TutorialGuidesSixStrokesAndHidesTheHandForGood ()
	{
		Engine.Load ("Menu");
		Run ("click Play", "wait 4", "click Select", "wait 2.5");
		Run (Strokes[0], "wait 0.6");
		// Both sides go through Vector3.ToString, so the comparison is made at two decimals and
		// small float drift in the hand's position does not fail it.
		Assert.Equal (new Vector3 (-281, -300, 0).ToString (), Get<Transform> ("Hand").localPosition.ToString ());
		Run (Strokes.Skip (1).ToArray ());
		Assert.Equal ("true", PlayerPrefs.GetString (GameEnums.isTutorialStr));
		Assert.False (Active ("Hand"));
		Run ("wait 1.2");
		Assert.True (Active ("TutorialComplete"));
		Run ("wait 3");
		Assert.False (Active ("TutorialComplete"));
		Run ("quit");
		// Boot clears the prefs held in memory and reads them again from this test's file, so a
		// hand that stays hidden shows that the tutorial flag reached the file.
		Engine.Boot ();
		Engine.Load ("Game");
		Run ("wait 0.1");
		Assert.False (Active ("Hand"));
	}

	[Fact]
	public void TutorialStrokeOutOfTurnDoesNotAdvance ()
	{
		// Seeds an unfinished tutorial waiting on its first step, so only Strokes[0] should count.
		PlayerPrefs.SetString (GameEnums.isTutorialStr, "false");
		PlayerPrefs.SetInt (GameEnums.IsTutorialInt, 1);
		InGame (false);
		// Strokes out of turn leave the step at 1 and set no clip on the controller's AudioSource.
		Run (Strokes[1], Strokes[2], Strokes[5]);
		Assert.Equal (1, PlayerPrefs.GetInt (GameEnums.IsTutorialInt));
		Assert.Null (Get<AudioSource> ("TablaController").clip);
		// Two taps of the expected stroke still leave the step at 2.
		Run (Strokes[0], Strokes[0]);
		Assert.Equal (2, PlayerPrefs.GetInt (GameEnums.IsTutorialInt));
	}

	[Fact]
	public void FreePlaySoundsEachAreaWithParticleAndCap ()
	{
		InGame ();
		// Ordered like Strokes: the three rings of the first head, then the same three on the
		// second head with a 1 suffix.
		string[] clips = { "ExternalClip", "OuterClip", "MidClip", "ExternalClip1", "OuterClip1", "MidClip1" };
		for (int i = 0; i < 6; i++) {
			Run (Strokes[i]);
			Assert.Equal (clips[i], Get<AudioSource> ("TablaController").clip.name);
			// Engine.Named also finds inactive objects, so the clone only has to exist, not be
			// shown.
			Assert.NotNull (Engine.Named ("Particle" + (i + 1) + "(Clone)"));
		}
		// Right after six strokes the cap's x scale reads 103, and 0.2 s later it has reached 105.
		Assert.Equal (103, Get<Transform> ("TablaCap2").localScale.x);
		Run ("wait 0.2");
		Assert.Equal (105, Get<Transform> ("TablaCap2").localScale.x);
	}

	[Fact]
	public void SecondHeadPlaysByDistanceFromItsCentreOnly ()
	{
		InGame ();
		// The head's AudioSources in component order, so index 0 to 2 follow the order in which
		// they were added.
		AudioSource[] head = Engine.ComponentsOf (Engine.Named ("Tabla2Head")).OfType<AudioSource> ().ToArray ();
		// The three taps share y and move outward in x, and each picks a different source, from
		// head[2] for the nearest to head[0] for the farthest, while the shared controller source
		// stays silent.
		Run ("tap 520 500");
		Assert.True (head[2].isPlaying);
		Run ("tap 545 500");
		Assert.True (head[1].isPlaying);
		Run ("tap 575 500");
		Assert.True (head[0].isPlaying);
		Assert.False (Get<AudioSource> ("TablaController").isPlaying);
		Assert.Contains ("MID", Printed);
	}

	[Fact]
	public void ColourPadsSoundOnPointerDownWhileDrumsTakeTaps ()
	{
		InGame ();
		// While the songs panel is open, a pad press gives no sound, and each pad plays again once
		// the panel is closed.
		Run ("click SongsBtn", "press Red");
		Assert.False (Get<AudioSource> ("Red").isPlaying);
		Run ("click SongsClose");
		foreach (string pad in new[] { "Red", "White", "Blue", "Yellow", "Orange", "Green" }) {
			Run ("press " + pad);
			Assert.True (Get<AudioSource> (pad).isPlaying);
		}
	}

	[Fact]
	public void TamburaDroneTurnsOnAndOff ()
	{
		InGame ();
		Run ("click TamburaBtn");
		Assert.True (Get<AudioSource> ("TamburaBtn").isPlaying);
		Assert.Equal (Color.gray.ToString (), Get<Image> ("TamburaBtn").color.ToString ());
		Run ("click TamburaBtn");
		Assert.False (Get<AudioSource> ("TamburaBtn").isPlaying);
	}

	[Fact]
	public void AdCallsOnStartAfterASecondOnTapsAndAfterUiActionsButNotWhileRecording ()
	{
		InGame ();
		// One second in, the start-up calls for both ad places are printed once.
		Run ("wait 1");
		Assert.Contains ("[ads] runActions INGAME 1", Printed);
		Assert.Contains ("[ads] runActions LEVELFAIL 1", Printed);
		ClearPrinted ();
		Run ("tap 300 200");
		Assert.Contains ("[ads] runActions LEVELCOMPLETE 1", Printed);
		Run ("wait 2", "click TamburaBtn");
		// The ad call follows the UI click between 55 and 65 frames later, not at once.
		Assert.InRange (FramesUntil ("[ads] runActions LEVELCOMPLETE 1", 70), 55, 65);
		ClearPrinted ();
		// With recording on, neither a UI click nor a tap leads to the completion ad call.
		Run ("click RecordBtn", "click TamburaBtn", "wait 1.5", "tap 300 200");
		Assert.DoesNotContain ("LEVELCOMPLETE", Printed);
	}

	[Fact]
	public void SongListScrollsByADragOverItsBoardWithinItsLimits ()
	{
		InGame ();
		// The waits let the list settle. The first drag takes the list to its upper limit between
		// 4.5 and 5, the second leaves it there, and the third brings it back to its lower end
		// near 0.
		Run ("drag 200 120 450", "wait 3");
		Assert.InRange (Get<Transform> ("SongList").position.y, 4.5f, 5f);
		Run ("drag 20 30 -300", "wait 3");
		Assert.InRange (Get<Transform> ("SongList").position.y, 4.5f, 5f);
		Run ("drag 200 550 -400", "wait 3");
		Assert.InRange (Get<Transform> ("SongList").position.y, 0f, 0.5f);
	}

	[Fact]
	public void HorizontalSwipeSnapsToAWholeUnitOnRelease ()
	{
		Engine.Load ("Game");
		// The object is built after the scene load, while Engine.building is false, so its
		// components join the live behaviours.
		GameObject pages = new GameObject ("Pages");
		// The script is added while the object is inactive, so its fields are set before
		// SetActive(true) sends Awake and OnEnable through Refresh.
		pages.SetActive (false);
		SwipeScript swipe = pages.AddComponent<SwipeScript> ();
		swipe.xDir = true;
		swipe._max = 3;
		pages.SetActive (true);
		Run ("wait 2.1");
		foreach (TouchPhase phase in new[] { TouchPhase.Moved, TouchPhase.Ended }) {
			// One frame with a Moved touch and then one with an Ended touch, each 96 pixels along
			// x, make a single swipe and its release.
			Input.touches = new[] { new Touch { phase = phase, deltaPosition = new Vector2 (96, 0) } };
			Commands.Frames (1);
		}
		// With the touches cleared, the following frames see no input and only the snap moves the
		// pages.
		Input.touches = new Touch[0];
		Run ("wait 3");
		Assert.InRange (pages.transform.position.x, 1.9f, 2f);
	}
}
