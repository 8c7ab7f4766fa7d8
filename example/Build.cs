// Small helpers the scene and prefab builders use to make the objects the scripts look up.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Build
{
	// A plain object under parent (null: a root), with a tag when given.
	public static GameObject Obj(string name, GameObject parent = null, string tag = null)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		if (tag != null) go.tag = tag;
		return go;
	}

	// Obj, then inactive.
	public static GameObject Off(string name, GameObject parent = null, string tag = null)
	{
		var go = Obj(name, parent, tag);
		go.SetActive(false);
		return go;
	}

	// A UI object: Obj with a RectTransform, as every uGUI object has.
	public static GameObject UI(string name, GameObject parent = null, string tag = null)
	{
		var go = Obj(name, parent, tag);
		go.AddComponent<RectTransform>();
		return go;
	}

	public static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

	// A button (Button + Image) whose onClick calls the given handler.
	public static GameObject Btn(string name, GameObject parent, Action onClick = null)
	{
		var go = UI(name, parent);
		go.AddComponent<Image>();
		var b = go.AddComponent<Button>();
		if (onClick != null) b.onClick.AddListener(() => onClick());
		return go;
	}

	// A button whose handler gets the button's own GameObject (OnClickHandlerScript.OnClick(go) style).
	public static GameObject Btn(string name, GameObject parent, Action<GameObject> onClick)
	{
		var go = Btn(name, parent);
		if (onClick != null) go.GetComponent<Button>().onClick.AddListener(() => onClick(go));
		return go;
	}

	// A button carrying the script T that handles it; onClick calls the given method of that script.
	public static T Btn<T>(string name, GameObject parent, Action<T> onClick) where T : Component
	{
		var go = Btn(name, parent);
		var c = go.AddComponent<T>();
		go.GetComponent<Button>().onClick.AddListener(() => onClick(c));
		return c;
	}

	// Adds one more onClick listener to an existing button.
	public static void OnClick(GameObject button, Action onClick)
	{
		button.GetComponent<Button>().onClick.AddListener(() => onClick());
	}

	// A toggle; onChange gets the new isOn value.
	public static GameObject Tgl(string name, GameObject parent, Action<bool> onChange = null, bool isOn = false)
	{
		var go = UI(name, parent);
		go.AddComponent<Image>();
		var t = go.AddComponent<Toggle>();
		t.isOn = isOn;
		if (onChange != null) t.onValueChanged.AddListener(v => onChange(v));
		return go;
	}

	// A Text label.
	public static Text Label(string name, GameObject parent, string text = "", string tag = null)
	{
		var t = UI(name, parent, tag).AddComponent<Text>();
		t.text = text;
		return t;
	}

	// An Image (blank sprite slot).
	public static Image Img(string name, GameObject parent, string tag = null)
	{
		return UI(name, parent, tag).AddComponent<Image>();
	}

	// Sets a field or property (public or private, also of base classes) by name.
	public static void Set(object target, string member, object value)
	{
		for (var t = target.GetType(); t != null; t = t.BaseType)
		{
			var f = t.GetField(member, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			if (f != null) { f.SetValue(f.IsStatic ? null : target, value); return; }
			var p = t.GetProperty(member, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			if (p != null && p.CanWrite) { p.SetValue(target, value); return; }
		}
		throw new MissingMemberException(target.GetType().Name, member);
	}

	// Reads a field or property (public or private) by name; null when missing.
	public static object Get(object target, string member)
	{
		for (var t = target.GetType(); t != null; t = t.BaseType)
		{
			var f = t.GetField(member, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			if (f != null) return f.GetValue(f.IsStatic ? null : target);
			var p = t.GetProperty(member, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			if (p != null && p.CanRead) return p.GetValue(target);
		}
		return null;
	}

	// A child by path (inactive ones too), or null.
	public static GameObject Child(GameObject parent, string path)
	{
		var t = parent.transform.Find(path);
		return t == null ? null : t.gameObject;
	}

	// Blank art placeholders.
	public static Material Mat(string name = "Blank") { return new Material(name); }
	public static Sprite Spr(string name = "Blank") { return new Sprite(name); }
}
