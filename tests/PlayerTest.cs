using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the engine afresh with a PlayerPrefs file of its own, builds the player's
/// scenes and drives them with the player's commands; what they print is kept.
/// </summary>
public abstract class PlayerTest : IDisposable
{
	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;
	protected readonly string prefsFile = Path.Combine (Path.GetTempPath (), "prefs-" + Guid.NewGuid () + ".txt");

	protected PlayerTest ()
	{
		Environment.SetEnvironmentVariable ("PLAYERPREFS", prefsFile);
		Console.SetOut (output);
		Scenes.Register ();
		Engine.Boot ();
		LoadGameScript.levelName = string.Empty;
	}

	public void Dispose ()
	{
		Console.SetOut (console);
		File.Delete (prefsFile);
	}

	protected string Printed { get { return output.ToString (); } }

	protected void ClearPrinted ()
	{
		output.GetStringBuilder ().Clear ();
	}

	protected static void Run (params string[] commands)
	{
		foreach (string command in commands)
			Commands.Run (command);
	}

	protected static T Get<T> (string name) where T : class
	{
		return Engine.Named (name).GetComponent<T> ();
	}

	protected static bool Active (string name)
	{
		return Engine.Named (name).activeInHierarchy;
	}

	// The game scene after the tutorial, with the drums selected and the game UI up.
	protected static void InGame (bool tutorialDone = true)
	{
		if (tutorialDone)
			PlayerPrefs.SetString (GameEnums.isTutorialStr, "true");
		Engine.Load ("Game");
		Run ("click Select", "wait 2.5");
	}

	// Runs frames one at a time until the text is printed; the frame's number, or -1.
	protected int FramesUntil (string text, int most)
	{
		ClearPrinted ();
		for (int frame = 1; frame <= most; frame++) {
			Commands.Frames (1);
			if (Printed.Contains (text))
				return frame;
		}
		return -1;
	}
}
