// Stand-in for Unity namespaces the game imports without using their members.
namespace UnityEngine.SceneManagement { internal class SceneManagementPlaceholder { } }
namespace UnityEngine.Networking { internal class NetworkingPlaceholder { } }
namespace UnityEngine.EventSystems { internal class EventSystemsPlaceholder { } }
