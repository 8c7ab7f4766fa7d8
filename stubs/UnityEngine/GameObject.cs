// Stand-in for UnityEngine.GameObject: components, tag, active state, Find by name/tag, SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal Transform tr;
		internal readonly List<Component> comps = new List<Component>();
		internal bool selfActive = true, keep;
		internal Func<GameObject> builder;   // set on prefab templates (Resources.Load), which are not in the world
		string tagValue = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] components)
		{
			objName = name;
			Engine.objects.Add(this);
			Attach(new Transform());
			foreach (var t in components) AddComponent(t);
		}
		internal GameObject(string name, Func<GameObject> builder)
		{
			objName = name;
			this.builder = builder;
			Attach(new Transform());
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return tr; } }
		/// <summary>
		/// Any string is accepted, and null or empty becomes Untagged; Unity rejects a tag not
		/// defined in the project, and CompareTag and FindWithTag here never complain about one
		/// either.
		/// </summary>
		public string tag { get { return tagValue; } set { tagValue = string.IsNullOrEmpty(value) ? "Untagged" : value; } }
		public bool CompareTag(string t) { return tagValue == t; }
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy
		{
			get { return selfActive && builder == null && !destroyed && (tr.parentT == null || tr.parentT.go.activeInHierarchy); }
		}
		public void SetActive(bool value)
		{
			if (selfActive == value) return;
			selfActive = value;
			Engine.RefreshTree(this);
		}

		void Attach(Component c)
		{
			c.go = this;
			comps.Add(c);
			if (c is Transform) tr = (Transform)c;
			if (builder == null) Engine.components.Add(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			if (c is Transform) { tr.ReplaceWith((Transform)c); return c; }
			Attach(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (var c in comps) if (!c.destroyed && c is T) return (T)(object)c;
			return default(T);
		}
		public Component GetComponent(Type type)
		{
			foreach (var c in comps) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T[] GetComponents<T>() { return comps.Where(c => !c.destroyed && c is T).Cast<T>().ToArray(); }

		internal IEnumerable<GameObject> Tree(bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) yield break;
			yield return this;
			foreach (var ch in tr.children.ToArray())
				foreach (var g in ch.go.Tree(includeInactive)) yield return g;
		}
		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive)
		{
			foreach (var g in Tree(includeInactive)) { var c = g.GetComponent<T>(); if (c != null) return c; }
			return default(T);
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return Tree(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray(); }
		public T GetComponentInParent<T>()
		{
			for (var t = tr; t != null; t = t.parentT)
			{
				if (!t.go.activeInHierarchy) continue;
				var c = t.go.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			bool found = false;
			foreach (var c in comps.ToArray())
			{
				if (c.destroyed || !(c is MonoBehaviour)) continue;
				var m = Engine.FindMethod(c.GetType(), methodName);
				if (m == null) continue;
				found = true;
				Engine.Call(c, m, m.GetParameters().Length == 1 ? new[] { value } : null);
			}
			// With no receiver this throws MissingMethodException; Unity only logs an error and
			// goes on.
			if (!found && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver!");
		}

		static IEnumerable<GameObject> Live(Func<GameObject, bool> match) { return Engine.objects.Where(g => match(g) && !g.destroyed && g.activeInHierarchy); }
		/// <summary>
		/// Matches the whole name only; Unity also reads a name containing '/' as a path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return Live(g => g.objName == name).FirstOrDefault(); }
		public static GameObject FindWithTag(string tag) { return Live(g => g.tagValue == tag).FirstOrDefault(); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Live(g => g.tagValue == tag).ToArray(); }
	}
}
