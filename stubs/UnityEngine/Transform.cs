// Stand-in for UnityEngine.Transform: hierarchy and local/world position, rotation and scale through the parent chain.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 lp = Vector3.zero, ls = Vector3.one;
		internal Quaternion lr = Quaternion.identity;

		protected internal Transform() { }

		static Quaternion Norm(Quaternion q)
		{
			float m = Mathf.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return m < 1e-6f ? Quaternion.identity : new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
		}
		static Vector3 Wrap(Vector3 e) { return new Vector3(Mathf.Repeat(e.x, 360f) % 360f, Mathf.Repeat(e.y, 360f) % 360f, Mathf.Repeat(e.z, 360f) % 360f); }
		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }

		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		public Quaternion localRotation { get { return lr; } set { lr = Norm(value); } }
		public Vector3 localScale { get { return ls; } set { ls = value; } }
		public Vector3 position
		{
			get { return parentT == null ? lp : parentT.TransformPoint(lp); }
			set { lp = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentT == null ? lr : Norm(parentT.rotation * lr); }
			set { lr = Norm(parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value); }
		}
		/// <summary>
		/// Multiplies the scales down the parent chain component by component and ignores every
		/// rotation. Unity's lossyScale takes rotations into account. With a parent scaled (2,1,1)
		/// and a child turned 90° about z, this gives (2,1,1) where Unity gives about (1,2,1).
		/// </summary>
		public Vector3 lossyScale { get { return parentT == null ? ls : Vector3.Scale(parentT.lossyScale, ls); } }
		public Vector3 eulerAngles { get { return Wrap(rotation.eulerAngles); } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return Wrap(lr.eulerAngles); } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			var q = lp + lr * Vector3.Scale(ls, p);
			return parentT == null ? q : parentT.TransformPoint(q);
		}
		public Vector3 InverseTransformPoint(Vector3 w)
		{
			var q = Quaternion.Inverse(lr) * ((parentT == null ? w : parentT.InverseTransformPoint(w)) - lp);
			return new Vector3(Div(q.x, ls.x), Div(q.y, ls.y), Div(q.z, ls.z));
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public void Translate(Vector3 t) { Translate(t, Space.Self); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(Vector3 t, Space relativeTo) { position += relativeTo == Space.World ? t : rotation * t; }
		public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(Vector3 euler, Space relativeTo)
		{
			var q = Quaternion.Euler(euler);
			if (relativeTo == Space.Self) localRotation = lr * q;
			else rotation = q * rotation;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			var d = worldPosition - position;
			if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d, worldUp);
		}

		public Transform parent { get { return parentT; } set { SetParent(value, true); } }
		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == parentT) return;
			Vector3 wp = position, wsc = lossyScale;
			Quaternion wr = rotation;
			if (parentT != null) parentT.children.Remove(this);
			parentT = p;
			if (p != null) p.children.Add(this);
			if (worldPositionStays)
			{
				position = wp;
				rotation = wr;
				var ps = p == null ? Vector3.one : p.lossyScale;
				// The world scale is kept only in the component-wise sense that lossyScale uses
				// here. Under a rotated, non-uniformly scaled parent, the local scale therefore
				// differs from what Unity would set.
				ls = new Vector3(Div(wsc.x, ps.x), Div(wsc.y, ps.y), Div(wsc.z, ps.z));
			}
			Engine.RefreshTree(go);
		}
		public void DetachChildren() { foreach (var c in children.ToArray()) c.SetParent(null, true); }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public Transform root { get { var t = this; while (t.parentT != null) t = t.parentT; return t; } }
		public Transform Find(string path)
		{
			var t = this;
			foreach (var part in path.Split('/'))
			{
				Transform next = null;
				foreach (var c in t.children) if (c.go.objName == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		// Makes t (e.g. a RectTransform) the object's transform in this one's place.
		internal void ReplaceWith(Transform t)
		{
			t.go = go; t.lp = lp; t.lr = lr; t.ls = ls; t.parentT = parentT;
			t.awoken = awoken; t.onEnabled = onEnabled; t.started = started;
			if (parentT != null) parentT.children[parentT.children.IndexOf(this)] = t;
			foreach (var c in children) { c.parentT = t; t.children.Add(c); }
			children.Clear();
			go.comps[go.comps.IndexOf(this)] = t;
			go.tr = t;
			int i = Engine.components.IndexOf(this);
			if (i >= 0) Engine.components[i] = t;
			destroyed = true;
		}
	}
}
