// Stand-in for UnityEngine.Resources: Load returns the template of a prefab the host registered (StandIn.RegisterPrefab).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		internal static readonly Dictionary<string, GameObject> templates = new Dictionary<string, GameObject>();

		public static Object Load(string path)
		{
			GameObject t;
			if (templates.TryGetValue(path, out t)) return t;
			System.Func<GameObject> build;
			if (!Engine.prefabs.TryGetValue(path, out build)) return null;
			return templates[path] = new GameObject(path.Substring(path.LastIndexOf('/') + 1), build);
		}
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
	}
}
