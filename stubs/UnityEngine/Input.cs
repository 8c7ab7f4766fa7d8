// Stand-in for UnityEngine.Input: key, mouse and touch state the host sets (StandIn.PressKey/Tap) for one frame; a tap's touch ends in the next.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly List<Touch> touchList = new List<Touch>();
		internal static bool mouseDown;

		// At the end of a frame: a touch that began (a tap) ends in the next frame.
		internal static void Clear()
		{
			keys.Clear();
			mouseDown = false;
			touchList.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < touchList.Count; i++) touchList[i] = new Touch { position = touchList[i].position, phase = TouchPhase.Ended };
		}

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static Vector3 mousePosition { get; internal set; }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int index) { return touchList[index]; }
	}
}
