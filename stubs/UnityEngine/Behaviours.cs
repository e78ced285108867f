// Stand-in for Unity's Transform and MonoBehaviour: a plain replacement, not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation;

		public Transform parent {
			get { return parentTransform; }
			// The setter keeps localPosition, so the world position moves with the new parent,
			// unlike Unity, whose parent setter keeps the world position.
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Vector3 position {
			// Adds the parent's position to localPosition and ignores the parent's rotation and
			// scale, unlike Unity, which applies both.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children[index];
		}

		// Turns the position about the axis through point, and the rotation with it; only the vertical axis.
		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			float cos = (float)Math.Cos (angle * Math.PI / 180), sin = (float)Math.Sin (angle * Math.PI / 180);
			Vector3 offset = position - point;
			position = point + new Vector3 (offset.x * cos + offset.z * sin, offset.y, offset.z * cos - offset.x * sin);
			eulerAngles = new Vector3 (eulerAngles.x, eulerAngles.y + angle, eulerAngles.z);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		public static void print (object message)
		{
			Debug.Log (message);
		}

		// Calls a message or an invoked method by name, private ones too; an exception is printed
		// and the frame goes on.
		internal override void Message (string method)
		{
			MethodInfo m;
			if (!methods.TryGetValue ((GetType (), method), out m))
				methods[(GetType (), method)] = m = GetType ().GetMethod (method, Any, null, Type.EmptyTypes, null);
			if (m == null)
				return;
			try {
				m.Invoke (this, null);
			} catch (TargetInvocationException e) {
				Engine.Report (e.InnerException);
			}
		}

		internal override void Switched (bool nowOn)
		{
			Message (nowOn ? "OnEnable" : "OnDisable");
		}

		public void Invoke (string methodName, float time)
		{
			InvokeRepeating (methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add (new Engine.Call { owner = this, method = methodName, due = Engine.time + time, repeat = repeatRate });
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine { owner = this, steps = routine };
			if (r.Step ())
				Engine.routines.Add (r);
		}
	}
}
