/*
 * Turns each typed line into actions on the running scene. Run splits the line on spaces and picks
 * a command by its first word. Some commands call game handlers directly (click, press, push,
 * tester). Others set the Input fields and advance Engine by fixed 1/60 s frames (tap, drag,
 * wait). Handler exceptions go to Engine.Report through Safely, and a missing or unparsable
 * argument prints the usage line, so a bad argument does not end the loop. Only quit returns
 * false, after saving PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The player's typed commands, one a line. Frames last 1/60 s and run only as commands ask.
/// </summary>
public static class Commands
{
	const float FrameTime = 1f / 60;

	/// <summary>
	/// Runs count frames back to back, each with the same 1/60 s step, so game time advances by
	/// count/60 s whatever the wall-clock time; zero or a negative count runs none.
	/// </summary>
	public static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame (FrameTime);
	}

	static float Number (string text)
	{
		// InvariantCulture makes "0.5" parse the same under every system locale; text that is not
		// a number throws FormatException, which Run turns into the usage line.
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	// Echoes and runs one command; false once the player should end.
	public static bool Run (string line)
	{
		Console.WriteLine ("> " + line);
		// RemoveEmptyEntries drops repeated spaces, so "tap  10 20" still gives the words tap, 10
		// and 20, and a blank line gives no words.
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		// The words after the first are rejoined with single spaces and used as an object name by
		// click, press and show, so a name such as "Main Camera" works, but double spaces inside a
		// name collapse to one.
		string rest = string.Join (" ", words.Skip (1));
		try {
			switch (words[0]) {
			case "click": Click (rest); break;
			case "press": Press (rest); break;
			// Arguments past those named are ignored; fewer throw IndexOutOfRangeException and
			// print the usage.
			case "tap": Tap (Number (words[1]), Number (words[2])); break;
			case "drag": Drag (Number (words[1]), Number (words[2]), Number (words[3])); break;
			// Seconds become a whole number of frames: wait 2 runs 120 frames, wait 0.5 runs 30.
			case "wait": Frames ((int)Math.Round (Number (words[1]) * 60)); break;
			case "show": Show (rest); break;
			case "prefs": foreach (string pref in Engine.Prefs ()) Console.WriteLine (pref); break;
			case "push": Push (words.Skip (1).ToList ()); break;
			// Only the exact word yes raises true; any other word raises false.
			case "tester": GameConfigs2015.RaiseTester (words[1] == "yes"); break;
			// Returns before the final return true, which tells the caller to stop reading.
			case "quit": PlayerPrefs.Save (); return false;
			default: Console.WriteLine ("unknown command: " + words[0]); break;
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			Console.WriteLine ("usage: click NAME | press NAME | tap X Y | drag X Y DY | wait SECONDS | show NAME | prefs | push TEXT key=value ... [active] | tester yes|no | quit");
		}
		return true;
	}

	static GameObject Active (string name)
	{
		// When nothing matches, the message is printed here, so callers only need to test the
		// result.
		GameObject o = GameObject.Find (name);
		if (!o)
			Console.WriteLine ("no active object " + name);
		return o;
	}

	static void Click (string name)
	{
		GameObject o = Active (name);
		// The implicit bool test on o skips GetComponent when nothing was found; the chain then
		// reports a missing Button, reports a non-interactable one, or invokes onClick, and prints
		// nothing more for a missing object because Active already did.
		Button button = o ? o.GetComponent<Button> () : null;
		if (o && button == null)
			Console.WriteLine (name + " has no Button");
		else if (button != null && !button.interactable)
			Console.WriteLine (name + " is not interactable");
		else if (button != null)
			Safely (button.onClick.Invoke);
	}

	static void Press (string name)
	{
		GameObject o = Active (name);
		if (o)
			foreach (IPointerDownHandler handler in Engine.ComponentsOf (o).OfType<IPointerDownHandler> ().ToList ())
				Safely (() => handler.OnPointerDown (new PointerEventData ()));
	}

	static void Safely (Action call)
	{
		// Any exception from game code is reported and swallowed here, so the command still
		// completes and later commands run.
		try {
			call ();
		} catch (Exception e) {
			Engine.Report (e);
		}
	}

	// One finger: Began this frame, Ended the next.
	static void Tap (float x, float y)
	{
		foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended }) {
			// The touches array is replaced, not edited, and holds one finger at (x, y) with this
			// frame's phase.
			Input.touches = new[] { new Touch { position = new Vector2 (x, y), phase = phase } };
			Frames (1);
		}
		// Cleared without running a frame, so the next command starts with no touches.
		Input.touches = new Touch[0];
	}

	// Mouse down at (x, y), moved dy pixels up over eight frames, then released.
	static void Drag (float x, float y, float dy)
	{
		Input.mousePosition = new Vector3 (x, y, 0);
		// mouseDown is true only for the first frame, while mouseHeld stays true through the move.
		Input.mouseHeld = Input.mouseDown = true;
		Frames (1);
		Input.mouseDown = false;
		// Each of the eight frames moves y by dy/8 and reports that as mouseDelta: drag 100 200 80
		// passes through y 210, 220 and on up to 280.
		Input.mouseDelta = new Vector2 (0, dy / 8);
		for (int i = 0; i < 8; i++) {
			Input.mousePosition = new Vector3 (x, Input.mousePosition.y + dy / 8, 0);
			Frames (1);
		}
		Input.mouseDelta = new Vector2 (0, 0);
		Input.mouseHeld = false;
		// mouseUp is true for exactly one frame, then reset.
		Input.mouseUp = true;
		Frames (1);
		Input.mouseUp = false;
	}

	static void Show (string name)
	{
		GameObject o = Engine.Named (name);
		if (o == null) {
			Console.WriteLine ("no object " + name);
			return;
		}
		Console.WriteLine (name + ": active=" + o.activeInHierarchy + " position=" + o.transform.position + " angles=" + o.transform.eulerAngles + " scale=" + o.transform.localScale);
		// Transform is left out because its values are already on the line above.
		foreach (Component c in Engine.ComponentsOf (o).Where (c => !(c is Transform)))
			Console.WriteLine ("  " + Describe (c));
	}

	static string Describe (Component c)
	{
		string state = c is Image i ? "alpha=" + i.alpha.ToString ("0.##") + " colour=" + i.color + " sprite=" + (i.sprite ? i.sprite.name : "none")
			: c is Text t ? "text=\"" + t.text + "\""
			: c is Button b ? "interactable=" + b.interactable
			: c is AudioSource a ? "clip=" + (a.clip ? a.clip.name : "none") + " playing=" + a.isPlaying + " enabled=" + a.enabled
			: c is Renderer r ? "alpha=" + r.material.color.a.ToString ("0.##") + " texture=" + (r.material.mainTexture ? r.material.mainTexture.name : "none")
			: "";
		// Only Behaviours get the generic enabled field, and AudioSource is excluded because its
		// own state already prints enabled.
		return c.GetType ().Name + (c is Behaviour be && !(c is AudioSource) ? " enabled=" + be.enabled : "") + " " + state;
	}

	// push TEXT key=value ... [active]: the words without "=" are the message.
	static void Push (List<string> words)
	{
		// A trailing active marks the push as received while the app is open and is removed so it
		// is not read as message text; the word active anywhere else stays in the message.
		bool active = words.Count > 0 && words[words.Count - 1] == "active";
		if (active)
			words.RemoveAt (words.Count - 1);
		Dictionary<string, object> data = new Dictionary<string, object> ();
		// Each pair splits at its first =, so a=b=c gives key a and value b=c; a repeated key
		// keeps its last value, and values stay strings.
		foreach (string pair in words.Where (w => w.Contains ("=")))
			data[pair.Substring (0, pair.IndexOf ('='))] = pair.Substring (pair.IndexOf ('=') + 1);
		// For example, push Hi there coins=50 active delivers "Hi there" with {coins: "50"} and
		// isActive true; with no pairs, data is null rather than an empty dictionary.
		OneSignal.Deliver (string.Join (" ", words.Where (w => !w.Contains ("="))), data.Count > 0 ? data : null, active);
	}
}
