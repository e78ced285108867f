// Stand-in for Unity's audio, art and rendering types: assets are named placeholders, nothing is
// heard or drawn; AudioSource prints what it plays and stops.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;

		public void SetInt (string name, int value)
		{
		}

		public void SetFloat (string name, float value)
		{
		}
	}

	public class Renderer : Component
	{
		public Material material;

		// Each copy gets a material of its own, as Renderer.material does in Unity.
		internal override Component Copy ()
		{
			Renderer r = (Renderer)base.Copy ();
			r.material = new Material { name = material.name, color = material.color, mainTexture = material.mainTexture };
			return r;
		}
	}

	public class Animator : Behaviour
	{
	}

	public class Canvas : Behaviour
	{
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;

		public Rect GetScreenRect ()
		{
			return pixelInset;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool playOnAwake = true;
		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			Debug.Log ("[sound] " + name + " plays " + (clip ? clip.name : "nothing"));
		}

		public void Stop ()
		{
			isPlaying = false;
			Debug.Log ("[sound] " + name + " stops");
		}

		internal override void Switched (bool nowOn)
		{
			if (nowOn && playOnAwake)
				Play ();
			else if (!nowOn && isPlaying)
				Stop ();
		}
	}
}
