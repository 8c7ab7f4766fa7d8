// Host API of the engine stand-in (no Unity here): the host program resets the world, registers scene and prefab
// builders, runs frames, gives input and starts/ends physics contacts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class StandIn
	{
		public static readonly List<string> OpenedUrls = new List<string>();
		public static IEnumerable<GameObject> Objects { get { return Engine.objects.Where(g => !g.destroyed).ToList(); } }

		public static void Reset()
		{
			foreach (var g in Engine.objects.ToList()) { g.destroyed = true; foreach (var c in g.comps) c.destroyed = true; }
			Engine.objects.Clear(); Engine.components.Clear(); Engine.destroyQueue.Clear();
			Engine.routines.Clear(); Engine.invokes.Clear(); Engine.contacts.Clear(); Engine.pending.Clear();
			Engine.scenes.Clear(); Engine.prefabs.Clear(); Resources.templates.Clear();
			Engine.pendingScene = null; Engine.pendingOps.Clear(); Engine.deferDepth = 0; Engine.fixedAccum = 0;
			Input.Clear(); Input.mousePosition = Vector3.zero;
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1; Time.frameCount = 0;
			PlayerPrefs.Forget();
			LeafState.Reset();
			Application.loadedLevel = -1;
			Application.internetReachability = NetworkReachability.NotReachable;
			OpenedUrls.Clear();
		}

		public static void Frame(float seconds) { Engine.Frame(seconds); }

		public static void RegisterScene(string name, int buildIndex, Action build) { Engine.scenes[name] = new KeyValuePair<int, Action>(buildIndex, build); }
		public static void RegisterPrefab(string path, Func<GameObject> build) { Engine.prefabs[path] = build; Resources.templates.Remove(path); }

		public static void BeginContact(GameObject a, GameObject b) { Engine.BeginContact(a, b); }
		public static void EndContact(GameObject a, GameObject b) { Engine.EndContact(a, b); }

		public static void PressKey(KeyCode k) { Input.keys.Add(k); }
		public static void Tap(Vector2 screenPos)
		{
			Input.mouseDown = true;
			Input.mousePosition = screenPos;
			Input.touchList.Add(new Touch { position = screenPos, phase = TouchPhase.Began });
		}
	}
}
