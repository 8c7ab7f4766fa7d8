// Stand-in for Unity namespaces the game imports without using their members (one type each, no members).
namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}

namespace UnityEngine.Networking
{
	public class UnityWebRequest { }
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : UnityEngine.Behaviour { }
}
