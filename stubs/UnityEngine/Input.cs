// Stand-in for Unity's Input: the player sets the touches and the mouse each frame; nothing is
// read from a device.
namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static bool multiTouchEnabled;
		public static Vector3 mousePosition;
		// Set by the player: the left button held, pressed or released this frame, and the
		// mouse's movement this frame.
		public static bool mouseHeld, mouseDown, mouseUp;
		public static Vector2 mouseDelta;

		public static int touchCount { get { return touches.Length; } }

		public static bool GetMouseButton (int button)
		{
			return button == 0 && mouseHeld;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && mouseUp;
		}

		public static float GetAxis (string axisName)
		{
			return axisName == "Mouse X" ? mouseDelta.x : axisName == "Mouse Y" ? mouseDelta.y : 0;
		}
	}
}
