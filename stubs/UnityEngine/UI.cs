// Stand-in for Unity's UI, EventSystems and Inspector attributes: a plain replacement, nothing is
// drawn.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IPointerDownHandler
	{
		void OnPointerDown (PointerEventData eventData);
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
		public Sprite sprite;
		float from, to, duration, elapsed;

		// The alpha that CrossFadeAlpha sets, apart from the colour's own.
		public float alpha { get; private set; } = 1;

		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale)
		{
			from = this.alpha;
			to = alpha;
			this.duration = duration;
			elapsed = 0;
			Engine.fades.Remove (this);
			if (duration <= 0)
				this.alpha = alpha;
			else
				Engine.fades.Add (this);
		}

		// Moves the alpha towards its target; false once it is there.
		internal bool Fade (float dt)
		{
			elapsed += dt;
			alpha = from + (to - from) * Mathf.Clamp (elapsed / duration, 0, 1);
			return elapsed < duration;
		}
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent ();

		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action> ();

			public void AddListener (Action call)
			{
				listeners.Add (call);
			}

			public void Invoke ()
			{
				foreach (Action call in listeners)
					call ();
			}
		}
	}
}
