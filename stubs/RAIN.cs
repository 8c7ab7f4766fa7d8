// Stand-in for the RAIN AI engine: a plain replacement. An AIRig keeps a working memory (a real
// key/value store) and runs no AI; the other RAIN namespaces the game imports are empty.
using System.Collections.Generic;
using UnityEngine;

namespace RAIN.Core
{
	public class AIRig : MonoBehaviour
	{
		public AI AI = new AI ();
	}

	public class AI
	{
		public RAIN.Memory.RAINMemory WorkingMemory = new RAIN.Memory.RAINMemory ();
	}
}

namespace RAIN.Memory
{
	public class RAINMemory
	{
		readonly Dictionary<string, object> items = new Dictionary<string, object> ();

		public void SetItem<T> (string itemName, T value)
		{
			items [itemName] = value;
		}

		// Default of T when the item was never set (or holds another type).
		public T GetItem<T> (string itemName)
		{
			object v;
			return items.TryGetValue (itemName, out v) && v is T ? (T)v : default (T);
		}
	}
}

namespace RAIN.Navigation { internal class RainNavigationPlaceholder { } }
namespace RAIN.Navigation.Waypoints { internal class RainWaypointsPlaceholder { } }
namespace RAIN.Navigation.Graph { internal class RainGraphPlaceholder { } }
namespace RAIN.Minds { internal class RainMindsPlaceholder { } }
namespace RAIN.Perception.Sensors { internal class RainSensorsPlaceholder { } }
namespace RAIN.Animation { internal class RainAnimationPlaceholder { } }
namespace RAIN.Actions { internal class RainActionsPlaceholder { } }
