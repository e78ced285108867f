using System;
using UnityEngine;

/// <summary>
/// Plays Unity's part: loads the scene "Menu", then reads commands from standard input, one a line.
/// PlayerPrefs are saved on quit or at the end of input.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Scenes.Register ();
		Engine.Boot ();
		Engine.Load ("Menu");
		string line;
		while ((line = Console.ReadLine ()) != null)
			if (!Commands.Run (line))
				return;
		PlayerPrefs.Save ();
	}
}
