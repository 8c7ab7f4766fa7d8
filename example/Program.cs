// The start: plays the engine's part. Registers the scenes and prefabs, loads MenuScene, then runs
// one player command a line from standard input, printing a status line after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Host.Start();
		Console.WriteLine(Host.Status());
		string line;
		while (!Host.Quit && (line = Console.ReadLine()) != null)
		{
			string output = Host.Run(line);
			if (output.Length > 0) Console.WriteLine(output);
		}
	}
}

// The command loop, callable from tests: StandIn.Reset(); Host.Start(); Host.Run("click btn_PlayMM");
public static class Host
{
	public const float FrameTime = 1f / 60f;
	// Address GDPRManager looks the player's region up at (env GDPR_LOOKUP_URL); null keeps the script's own.
	public static string GdprLookupUrl;
	public static bool Quit;

	public static void Start()
	{
		Quit = false;
		HostEvents.Queue.Clear();
		string net = (Environment.GetEnvironmentVariable("GAME_NETWORK") ?? "").ToLowerInvariant();
		Application.internetReachability = net == "reachable" || net == "wifi" || net == "lan" ? NetworkReachability.ReachableViaLocalAreaNetwork
			: net == "carrier" ? NetworkReachability.ReachableViaCarrierDataNetwork : NetworkReachability.NotReachable;
		GdprLookupUrl = Environment.GetEnvironmentVariable("GDPR_LOOKUP_URL");
		MenuScene.Register();
		GamePlayScene.Register();
		var events = new GameObject("EventSystem");
		events.AddComponent<HostEvents>();
		UnityEngine.Object.DontDestroyOnLoad(events);
		Application.LoadLevel("MenuScene");
		for (int i = 0; i < 3; i++) Frame();
	}

	// One command; returns what it prints (its answer, if any, and the status line).
	public static string Run(string commandLine)
	{
		string[] a = (commandLine ?? "").Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0 || a[0].StartsWith("#")) return "";
		string cmd = a[0].ToLowerInvariant(), arg = string.Join(" ", a.Skip(1)), say = null;
		try
		{
			switch (cmd)
			{
				// Input (click, key, tap) is taken in a frame of its own; the frame after the command then starts
				// what it opened, so the status and a following show see the new screen set up.
				case "click": say = Click(arg); if (say == null) Frame(); break;
				case "wait":
					float s;
					if (!TryNum(arg, out s)) { say = "wait needs seconds"; break; }
					// Each frame also lets a millisecond of real time pass, so web requests (WWW) can answer.
					for (int i = 0, n = (int)Math.Round(s * 60); i < n; i++) { System.Threading.Thread.Sleep(1); Frame(); }
					break;
				case "stick":
					Vector2 v;
					if (!TryVec(a, out v)) { say = "stick needs X Y"; break; }
					var joy = Live().SelectMany(g => g.GetComponents<EasyMobileJoystick>()).FirstOrDefault();
					if (joy == null) say = "no joystick";
					else joy.position = v;
					break;
				case "key":
					KeyCode k;
					if (!Enum.TryParse(arg, true, out k)) say = "unknown key " + arg;
					else { StandIn.PressKey(k); Frame(); }
					break;
				case "tap":
					Vector2 p;
					if (!TryVec(a, out p)) say = "tap needs X Y";
					else { StandIn.Tap(p); Frame(); }
					break;
				case "touch":
				case "part":
					if (a.Length != 3) { say = cmd + " needs two names"; break; }
					GameObject x = Named(a[1]), y = Named(a[2]);
					if (x == null) say = "no object named " + a[1];
					else if (y == null) say = "no object named " + a[2];
					else if (cmd == "touch") StandIn.BeginContact(x, y);
					else StandIn.EndContact(x, y);
					break;
				case "show": say = Show(arg); break;
				case "quit": Quit = true; return "";
				default: say = "unknown command " + a[0]; break;
			}
		}
		catch (Exception e) { say = Error(e); }
		Frame();
		return (say == null ? "" : say + "\n") + Status();
	}

	// One frame of 1/60 s; an exception from the game is printed (as the engine logs it) and play goes on.
	static void Frame()
	{
		try { StandIn.Frame(FrameTime); }
		catch (Exception e) { Console.WriteLine(Error(e)); }
	}

	static string Error(Exception e)
	{
		while (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
		string at = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).FirstOrDefault() ?? "";
		return "Exception: " + e.GetType().Name + ": " + e.Message + " " + at;
	}

	public static string Status()
	{
		var gm = UnityEngine.Object.FindObjectOfType<GameManager>();
		int ep = UserPrefs.currentEpisode;
		string unlocked = UserPrefs.unlockLevelsArrays != null && ep >= 1 && ep <= UserPrefs.unlockLevelsArrays.Length ? UserPrefs.unlockLevelsArrays[ep - 1].ToString() : "-";
		return string.Format(CultureInfo.InvariantCulture, "[state {0} | coins {1} | gems {2} | level {3} | unlocked {4} | mission {5} | timeScale {6}]",
			gm != null ? gm.GetCurrentGameState().ToString() : "-", UserPrefs.totalCoins, UserPrefs.totalGems, UserPrefs.currentLevel,
			unlocked, Variables.currentMissionCount, Time.timeScale);
	}

	static string Click(string name)
	{
		var hits = Live().Where(g => g.name == name && g.activeInHierarchy && (g.GetComponent<Button>() != null || g.GetComponent<Toggle>() != null)).ToList();
		if (hits.Count == 0) return "no active button or toggle named " + name;
		var go = hits.LastOrDefault(Pressable);
		if (go == null) return name + " is not interactable";
		var b = go.GetComponent<Button>();
		var t = go.GetComponent<Toggle>();
		HostEvents.Queue.Enqueue(() => { if (b != null) b.onClick.Invoke(); else t.isOn = !t.isOn; });
		return null;
	}

	// As uGUI: the selectable is interactable and no CanvasGroup above blocks it.
	static bool Pressable(GameObject go)
	{
		var s = (Selectable)go.GetComponent<Button>() ?? go.GetComponent<Toggle>();
		if (!s.interactable) return false;
		for (var t = go.transform; t != null; t = t.parent)
		{
			var cg = t.GetComponent<CanvasGroup>();
			if (cg != null && (!cg.interactable || !cg.blocksRaycasts)) return false;
		}
		return true;
	}

	static string Show(string name)
	{
		var go = Named(name) ?? Live().FirstOrDefault(g => g.name == name);
		int slash = name.IndexOf('/');
		if (go == null && slash > 0)
		{
			// A path: the first object of that name, then its child path (inactive ones too).
			var top = Named(name.Substring(0, slash)) ?? Live().FirstOrDefault(g => g.name == name.Substring(0, slash));
			var t = top == null ? null : top.transform.Find(name.Substring(slash + 1));
			go = t == null ? null : t.gameObject;
		}
		if (go == null) return "no object named " + name;
		var tr = go.transform;
		string s = name + ": active " + go.activeInHierarchy + ", position " + Vec(tr.position);
		int same = Live().Count(g => g.name == name && g.activeInHierarchy);
		if (same > 1) s += ", " + same + " active of that name";
		if (tr.localRotation != Quaternion.identity) s += ", rotation " + Vec(tr.localEulerAngles);
		if (tr.localScale != Vector3.one) s += ", scale " + Vec(tr.localScale);
		var rt = go.GetComponent<RectTransform>();
		if (rt != null && rt.anchoredPosition != Vector2.zero) s += string.Format(CultureInfo.InvariantCulture, ", anchored ({0:0.##}, {1:0.##})", rt.anchoredPosition.x, rt.anchoredPosition.y);
		var text = go.GetComponent<Text>();
		if (text != null) s += ", text \"" + text.text.Replace("\n", "\\n") + "\"";
		var img = go.GetComponent<Image>();
		if (img != null && go.GetComponent<Selectable>() == null) s += string.Format(CultureInfo.InvariantCulture, ", fill {0:0.###}, enabled {1}", img.fillAmount, img.enabled);
		var tg = go.GetComponent<Toggle>();
		if (tg != null) s += ", isOn " + tg.isOn;
		var sel = go.GetComponent<Selectable>();
		if (sel != null) s += ", interactable " + sel.interactable;
		var mr = go.GetComponent<Renderer>();
		if (mr != null) s += ", renderer " + (mr.enabled ? "on" : "off") + (mr.sharedMaterial != null ? " " + mr.sharedMaterial.name : "");
		var cg = go.GetComponent<CanvasGroup>();
		if (cg != null) s += string.Format(CultureInfo.InvariantCulture, ", alpha {0:0.##}", cg.alpha);
		return s;
	}

	static string Vec(Vector3 v)
	{
		return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
	}

	static System.Collections.Generic.IEnumerable<GameObject> Live()
	{
		return StandIn.Objects.ToList().Where(g => g != null);
	}

	// The active object of that name (the latest made), else null.
	static GameObject Named(string name)
	{
		return Live().LastOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	static bool TryNum(string s, out float v)
	{
		return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v);
	}

	static bool TryVec(string[] a, out Vector2 v)
	{
		float x = 0, y = 0;
		bool ok = a.Length == 3 && TryNum(a[1], out x) && TryNum(a[2], out y);
		v = new Vector2(x, y);
		return ok;
	}
}

// Delivers the host's clicks inside the next frame's Update, as Unity's EventSystem does, so what a
// handler starts (an async scene load, a Destroy) ends with that frame.
public class HostEvents : MonoBehaviour
{
	public static readonly System.Collections.Generic.Queue<Action> Queue = new System.Collections.Generic.Queue<Action>();

	void Update()
	{
		while (Queue.Count > 0) Queue.Dequeue()();
	}
}
