// Stand-in for Unity's Application and AsyncOperation: a load replaces the whole scene at the end
// of the frame; OpenURL prints the address and opens nothing.
namespace UnityEngine
{
	public class AsyncOperation
	{
		internal string scene;
		public float progress;
		public bool allowSceneActivation = true;
		public bool isDone;

		// Progress rises to 0.9 over 0.9 s and waits there while activation is held back.
		internal void Tick (float dt)
		{
			progress = Mathf.Clamp (progress + dt, 0, 0.9f);
			if (allowSceneActivation && progress >= 0.9f) {
				progress = 1;
				isDone = true;
				Engine.pending = scene;
			}
		}
	}

	public static class Application
	{
		public static void LoadLevel (string name)
		{
			Engine.pending = name;
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			AsyncOperation op = new AsyncOperation { scene = name };
			Engine.loads.Add (op);
			return op;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("[url] " + url);
		}
	}
}
