// Stand-in for Unity's inspector attributes and the small enums and structs the game uses.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }

	public enum KeyCode { Escape = 27, Space = 32 }

	/// <summary>
	/// Unity also has Moved, Stationary and Canceled; Began and Ended keep Unity's numbers.
	/// </summary>
	public enum TouchPhase { Began = 0, Ended = 3 }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	[Flags]
	public enum HideFlags { HideAndDontSave = 61 }

	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	[Flags]
	public enum RigidbodyConstraints { FreezeAll = 126 }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum Space { World, Self }
}
