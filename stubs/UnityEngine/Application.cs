// Stand-in for UnityEngine.Application: scene loading through the host's registered scene builders, OpenURL, reachability.
namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;
		public static int targetFrameRate { get; set; } = -1;
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.NotReachable;

		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static AsyncOperation LoadLevelAsync(string name) { return Engine.RequestLoad(name); }

		public static void OpenURL(string url)
		{
			StandIn.OpenedUrls.Add(url);
			Debug.Log("OpenURL: " + url);
		}
	}
}
