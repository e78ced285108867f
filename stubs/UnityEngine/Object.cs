// Stand-in for Unity's Object, GameObject and Component types: a plain replacement, not the engine.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, because any other Object fails this cast with
			// an InvalidCastException, whereas Unity's Instantiate also copies a component by
			// cloning its GameObject and returns the copied component.
			GameObject source = (GameObject)original;
			bool building = Engine.building;
			Engine.building = true;
			GameObject copy = source.Clone (null);
			Engine.building = building;
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Refresh ();
			return copy;
		}

		public static void Destroy (Object obj)
		{
			Destroy (obj, 0);
		}

		public static void Destroy (Object obj, float t)
		{
			float due;
			if (obj && (!Engine.destroys.TryGetValue (obj, out due) || Engine.time + t < due))
				Engine.destroys[obj] = Engine.time + t;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool inScene = true;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public static GameObject Find (string name)
		{
			// This matches the whole name only, whereas Unity's GameObject.Find also takes a path
			// with '/' separating parent and child names.
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy && !o.destroyed);
		}

		public void SetActive (bool value)
		{
			active = value;
			Refresh ();
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			Attach (c);
			return c;
		}

		void Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour m && inScene)
				Engine.behaviours.Add (m);
			if (c is Behaviour b)
				b.Refresh ();
		}

		// Sends OnEnable/OnDisable (and Awake the first time) to every behaviour below this object
		// whose effective state changed.
		internal void Refresh ()
		{
			foreach (Component c in components.ToArray ())
				if (c is Behaviour b)
					b.Refresh ();
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.Refresh ();
		}

		internal GameObject Clone (Transform parent)
		{
			GameObject copy = new GameObject (name);
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.rotation = transform.rotation;
			foreach (Component c in components)
				if (!(c is Transform))
					copy.Attach (c.Copy ());
			foreach (Transform child in transform.children)
				child.gameObject.Clone (copy.transform);
			return copy;
		}

		internal void Remove ()
		{
			destroyed = true;
			Engine.objects.Remove (this);
			foreach (Component c in components) {
				c.destroyed = true;
				Engine.behaviours.Remove (c as MonoBehaviour);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Remove ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}

		internal virtual Component Copy ()
		{
			Component c = (Component)MemberwiseClone ();
			c.destroyed = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool on, awoken, started;

		public bool enabled { get { return isEnabled; } set { isEnabled = value; Refresh (); } }

		internal override Component Copy ()
		{
			Behaviour b = (Behaviour)base.Copy ();
			b.on = b.awoken = b.started = false;
			return b;
		}

		internal void Refresh ()
		{
			if (Engine.building || !gameObject.inScene)
				return;
			bool active = gameObject.activeInHierarchy && !destroyed;
			if (active && !awoken) {
				awoken = true;
				Message ("Awake");
			}
			bool want = isEnabled && active;
			if (want != on) {
				on = want;
				Switched (want);
			}
		}

		internal virtual void Message (string method)
		{
		}

		internal virtual void Switched (bool nowOn)
		{
		}
	}
}
