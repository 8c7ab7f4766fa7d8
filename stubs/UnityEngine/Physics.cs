// Stand-in for UnityEngine.Physics: OverlapSphere by distance to collider bounds, Raycast against collider bounds.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Physics
	{
		static IEnumerable<Collider> Live()
		{
			return Engine.components.OfType<Collider>().Where(c => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy).ToList();
		}
		public static Collider[] OverlapSphere(Vector3 position, float radius) { return OverlapSphere(position, radius, -1); }
		/// <summary>
		/// The layer mask is ignored here, while Unity returns only colliders on layers in the
		/// mask.
		/// </summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			return Live().Where(c => (c.bounds.ClosestPoint(position) - position).sqrMagnitude <= radius * radius).ToArray();
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance;
			bool hit = false;
			foreach (var c in Live())
			{
				float d;
				if (!c.bounds.IntersectRay(ray, out d) || d >= best) continue;
				best = d;
				hit = true;
				hitInfo = new RaycastHit { collider = c };
			}
			return hit;
		}
	}
}
