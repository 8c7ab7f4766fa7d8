// Stand-in for Unity's physics components and contact records: Collider, BoxCollider, MeshCollider, Rigidbody,
// CharacterController, Collision, ControllerColliderHit, RaycastHit. There is no simulation: contacts come from
// the host (StandIn.BeginContact), Rigidbody and CharacterController moves go straight to the transform.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) { var r = t.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
		}
		// Local box of the shape; the world bounds are that box scaled, turned and moved by the transform chain.
		internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
		internal virtual Vector3 LocalSize { get { return Vector3.one; } }
		public Bounds bounds
		{
			get
			{
				Vector3 s = Vector3.one;
				for (Transform t = transform; t != null; t = t.parent) s = Vector3.Scale(s, t.localScale);
				Quaternion q = transform.rotation;
				Vector3 e = Vector3.Scale(LocalSize, s) * 0.5f;
				Vector3 ax = q * new Vector3(e.x, 0, 0), ay = q * new Vector3(0, e.y, 0), az = q * new Vector3(0, 0, e.z);
				Vector3 ext = new Vector3(Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x),
					Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y), Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
				return new Bounds(transform.position + q * Vector3.Scale(LocalCenter, s), ext * 2);
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalSize { get { return size; } }
	}

	public class MeshCollider : Collider { }

	public enum CollisionFlags { None = 0, Below = 4 }

	public class CharacterController : Collider
	{
		public Vector3 center { get; set; }
		public float height { get; } = 2;
		public float radius { get; } = 0.5f;
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalSize { get { return new Vector3(radius * 2, Mathf.Max(height, radius * 2), radius * 2); } }
		public bool isGrounded { get; private set; }
		// No physics world: the whole motion is applied, except that a fall stops on the top of an enabled,
		// non-trigger collider of another object under the mover, and steps up to 0.3 (Unity's stepOffset) are climbed.
		public CollisionFlags Move(Vector3 motion)
		{
			if (!enabled) return CollisionFlags.None;
			Bounds b = bounds;
			float bottom = b.min.y, to = bottom + motion.y, top = float.NegativeInfinity;
			Vector3 c = b.center + motion;
			if (motion.y < 0)
				foreach (var o in Object.FindObjectsOfType<Collider>())
				{
					if (!o.enabled || o.isTrigger || o.transform.root == transform.root) continue;
					Bounds ob = o.bounds;
					float t = ob.max.y;
					if (t <= bottom + 0.3f && t > to && t > top && c.x >= ob.min.x && c.x <= ob.max.x && c.z >= ob.min.z && c.z <= ob.max.z) top = t;
				}
			isGrounded = !float.IsNegativeInfinity(top);
			if (isGrounded) motion.y = top - bottom;
			transform.position = transform.position + motion;
			Engine.ControllerHits(this);
			return isGrounded ? CollisionFlags.Below : CollisionFlags.None;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public float mass { get; } = 1;
		public RigidbodyConstraints constraints { get; set; }
		public Vector3 velocity { get; set; }
		public Vector3 position { get { return transform.position; } }
		public Quaternion rotation { get { return transform.rotation; } }
		public void MovePosition(Vector3 p) { transform.position = p; }
		public void MoveRotation(Quaternion r) { transform.rotation = r; }
		// The velocity is kept (nothing integrates it): force over one fixed step, as Unity's default ForceMode.Force.
		public void AddForce(Vector3 force)
		{
			if (!isKinematic) velocity = velocity + force / mass * 0.02f;
		}
	}

	public class Collision
	{
		public Collision(Collider other) { collider = other; }
		public Collider collider { get; private set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public class ControllerColliderHit
	{
		public ControllerColliderHit(CharacterController controller, Collider other) { this.controller = controller; collider = other; }
		public CharacterController controller { get; private set; }
		public Collider collider { get; private set; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Collider collider { get; set; }
	}
}
