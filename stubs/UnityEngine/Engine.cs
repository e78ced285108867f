// The part of Unity that runs the game, for the player and the tests (not a Unity API): scene
// builders registered by name, scene loads, and frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Call
		{
			public MonoBehaviour owner;
			public string method;
			public float due, repeat;
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;

			// A step waits for the frame after a yield null, or for a yielded AsyncOperation to be done.
			public bool Ready { get { AsyncOperation op = steps.Current as AsyncOperation; return op == null || op.isDone; } }

			public bool Step ()
			{
				try {
					return steps.MoveNext ();
				} catch (Exception e) {
					Report (e);
					return false;
				}
			}
		}

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static readonly List<Call> invokes = new List<Call> ();
		internal static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation> ();
		internal static readonly List<Image> fades = new List<Image> ();
		internal static readonly Dictionary<Object, float> destroys = new Dictionary<Object, float> ();
		internal static float time;
		internal static bool building;
		internal static string pending;

		public static void Register (string scene, Action build)
		{
			scenes[scene] = build;
		}

		// A fresh start: no scene, no input, and PlayerPrefs read again from their file.
		public static void Boot ()
		{
			Clear ();
			time = 0;
			Input.touches = new Touch[0];
			Input.mouseHeld = Input.mouseDown = Input.mouseUp = false;
			PlayerPrefs.Load ();
		}

		static void Clear ()
		{
			foreach (GameObject o in objects.ToArray ())
				o.Remove ();
			objects.Clear ();
			behaviours.Clear ();
			invokes.Clear ();
			routines.Clear ();
			loads.Clear ();
			fades.Clear ();
			destroys.Clear ();
			pending = null;
		}

		// Replaces the whole scene; statics stay. Awake and OnEnable follow once it is built.
		public static void Load (string scene)
		{
			Clear ();
			Debug.Log ("[scene] " + scene);
			building = true;
			scenes[scene] ();
			building = false;
			foreach (GameObject o in objects.ToArray ())
				foreach (Component c in o.components.ToArray ())
					if (c is Behaviour b)
						b.Refresh ();
		}

		// Takes an object out of the scene, as a prefab that Instantiate copies.
		public static GameObject Asset (GameObject prefab)
		{
			prefab.inScene = false;
			objects.Remove (prefab);
			foreach (Component c in prefab.components)
				behaviours.Remove (c as MonoBehaviour);
			foreach (Transform child in prefab.transform.children)
				Asset (child.gameObject);
			return prefab;
		}

		// Any object of the scene by name, active or not.
		public static GameObject Named (string name)
		{
			return objects.Find (o => o.name == name);
		}

		public static IEnumerable<Component> ComponentsOf (GameObject o)
		{
			return o.components;
		}

		public static IEnumerable<string> Prefs ()
		{
			return PlayerPrefs.Lines ();
		}

		// Prints an exception as Unity's console does, and the frame goes on.
		public static void Report (Exception e)
		{
			string at = (e.StackTrace ?? "").Split ('\n')[0].Trim ();
			Debug.Log (e.GetType ().Name + ": " + e.Message + (at.Length > 0 ? "\n  " + at : ""));
		}

		public static void Frame (float dt)
		{
			Time.deltaTime = dt;
			time += dt;
			foreach (MonoBehaviour m in behaviours.ToArray ())
				if (m.on && !m.started && !m.destroyed) {
					m.started = true;
					m.Message ("Start");
				}
			Send ("Update");
			foreach (Call c in invokes.Where (c => c.due <= time).OrderBy (c => c.due).ToArray ()) {
				if (c.repeat > 0 && c.owner)
					c.due += c.repeat;
				else
					invokes.Remove (c);
				if (c.owner)
					c.owner.Message (c.method);
			}
			foreach (AsyncOperation op in loads.ToArray ()) {
				op.Tick (dt);
				if (op.isDone)
					loads.Remove (op);
			}
			foreach (Routine r in routines.ToArray ())
				if (!r.owner || (r.Ready && !r.Step ()))
					routines.Remove (r);
			foreach (Image i in fades.ToArray ())
				if (!i.Fade (dt))
					fades.Remove (i);
			Send ("OnGUI");
			foreach (KeyValuePair<Object, float> d in destroys.Where (d => d.Value <= time).ToArray ()) {
				destroys.Remove (d.Key);
				DestroyNow (d.Key);
			}
			if (pending != null)
				Load (pending);
		}

		static void Send (string message)
		{
			foreach (MonoBehaviour m in behaviours.ToArray ())
				if (m.on && m.started && !m.destroyed)
					m.Message (message);
		}

		static void DestroyNow (Object o)
		{
			if (!o)
				return;
			GameObject g = o as GameObject;
			if (g != null) {
				g.transform.parent = null;
				g.Remove ();
				return;
			}
			Component c = (Component)o;
			c.destroyed = true;
			c.gameObject.components.Remove (c);
			behaviours.Remove (c as MonoBehaviour);
		}
	}
}
