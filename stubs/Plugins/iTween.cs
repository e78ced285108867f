// Replacement for the iTween tweening library: a small working version written from this game's
// calls. Each tween is a component on its target that moves one value over the engine's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tweens a target's scale, position, euler rotation or renderer alpha: each call adds an iTween
/// component that waits out its delay, reads the start value, moves it toward the hash's x, y, z or
/// alpha over the given time, then swaps ends for pingPong or removes itself.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInBack, easeInElastic, easeInOutCubic }
	public enum LoopType { none, pingPong }

	static readonly List<iTween> running = new List<iTween> ();
	static GameObject cameraFade;

	string kind;
	Hashtable args;
	float delay, time, elapsed;
	bool begun;
	Vector3 from, to;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, "scale", args);
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, "move", args);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, "rotate", args);
	}

	public static void FadeTo (GameObject target, Hashtable args)
	{
		Launch (target, "fade", args);
	}

	// A full-screen fade, kept as one object with a renderer whose alpha is the fade's.
	public static void CameraFadeAdd ()
	{
		if (!cameraFade) {
			cameraFade = new GameObject ("iTween Camera Fade");
			cameraFade.AddComponent<Renderer> ().material = new Material { color = new Color (0, 0, 0, 0) };
		}
	}

	public static void CameraFadeFrom (float amount, float time)
	{
		CameraFadeAdd ();
		Material m = cameraFade.GetComponent<Renderer> ().material;
		m.color = new Color (m.color.r, m.color.g, m.color.b, amount);
		FadeTo (cameraFade, Hash ("alpha", 0, "time", time));
	}

	// A new tween of the same kind on an object replaces the running one.
	static void Launch (GameObject target, string kind, Hashtable args)
	{
		running.RemoveAll (t => !t);
		foreach (iTween old in running.FindAll (t => t.gameObject == target && t.kind == kind)) {
			running.Remove (old);
			Destroy (old);
		}
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.delay = tween.Number ("delay", 0);
		tween.time = tween.Number ("time", 1);
		running.Add (tween);
	}

	// The key's value, or the given one when the call leaves the key out.
	float Number (string key, float otherwise)
	{
		return args.Contains (key) ? Convert.ToSingle (args[key]) : otherwise;
	}

	bool IsLocal { get { return args.Contains ("islocal") && (bool)args["islocal"]; } }

	Vector3 Value {
		get {
			switch (kind) {
			case "scale": return transform.localScale;
			case "move": return IsLocal ? transform.localPosition : transform.position;
			case "rotate": return transform.eulerAngles;
			default: return new Vector3 (GetComponent<Renderer> ().material.color.a, 0, 0);
			}
		}
		set {
			switch (kind) {
			case "scale": transform.localScale = value; break;
			case "move": if (IsLocal) transform.localPosition = value; else transform.position = value; break;
			case "rotate": transform.eulerAngles = value; break;
			default:
				Material m = GetComponent<Renderer> ().material;
				m.color = new Color (m.color.r, m.color.g, m.color.b, value.x);
				break;
			}
		}
	}

	void Update ()
	{
		if (!running.Contains (this))
			return;
		elapsed += Time.deltaTime;
		if (!begun) {
			if (elapsed < delay)
				return;
			elapsed -= delay;
			begun = true;
			from = Value;
			to = kind == "fade" ? new Vector3 (Number ("alpha", from.x), 0, 0) : new Vector3 (Number ("x", from.x), Number ("y", from.y), Number ("z", from.z));
		}
		float t = time <= 0 ? 1 : Mathf.Clamp (elapsed / time, 0, 1);
		// A call that leaves out easetype eases linearly in this stub, whereas iTween's default
		// ease is easeOutExpo.
		Value = from + (to - from) * Ease (args.Contains ("easetype") ? (EaseType)args["easetype"] : EaseType.linear, t);
		if (t < 1)
			return;
		if (args.Contains ("looptype") && (LoopType)args["looptype"] == LoopType.pingPong) {
			Vector3 end = to;
			to = from;
			from = end;
			elapsed = time <= 0 ? 0 : elapsed - time;
		} else {
			running.Remove (this);
			Destroy (this);
		}
	}

	static float Ease (EaseType ease, float t)
	{
		switch (ease) {
		case EaseType.spring:
			// Overshoots and settles, swinging less as it nears the end.
			return 1 - (1 - t) * (1 - t) * (float)Math.Cos (3 * Math.PI * t);
		case EaseType.easeInBack:
			return t * t * (2.70158f * t - 1.70158f);
		case EaseType.easeInElastic:
			return t <= 0 || t >= 1 ? t : -(float)(Math.Pow (2, 10 * t - 10) * Math.Sin ((10 * t - 10.75) * 2 * Math.PI / 3));
		case EaseType.easeInOutCubic:
			return t < 0.5f ? 4 * t * t * t : 1 - (float)Math.Pow (2 - 2 * t, 3) / 2;
		default:
			return t;
		}
	}
}
