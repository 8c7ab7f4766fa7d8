// The engine stand-in's world and frame loop (stands in for Unity's player loop): object lists, script callbacks by
// reflection, deferred Awake after builders, destroy, scene loading, coroutines, Invoke and physics contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Contact> contacts = new List<Contact>();
		internal static List<Component> pending = new List<Component>();
		internal static readonly Dictionary<string, KeyValuePair<int, Action>> scenes = new Dictionary<string, KeyValuePair<int, Action>>();
		internal static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
		internal static string pendingScene;
		internal static readonly List<AsyncOperation> pendingOps = new List<AsyncOperation>();
		internal static int deferDepth, fixedSteps;
		internal static float fixedAccum;
		static bool inFrame;
		static readonly HashSet<Object> dying = new HashSet<Object>();

		internal class Invocation { public MonoBehaviour owner; public string method; public float due, rate; }
		internal class Contact { public GameObject a, b; public Collider ca, cb; public bool trigger, collision; public bool? moverIsA; }

		// ---- script callbacks ----
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methodCache = new Dictionary<Tuple<Type, string>, MethodInfo>();
		internal static MethodInfo FindMethod(Type type, string name)
		{
			var key = Tuple.Create(type, name);
			MethodInfo m;
			if (methodCache.TryGetValue(key, out m)) return m;
			for (var t = type; m == null && t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethodDefinition)
					.OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return methodCache[key] = m;
		}

		internal static void Call(Component c, string name) { Call(c, FindMethod(c.GetType(), name), null); }
		internal static void Call(Component c, MethodInfo m, object[] args)
		{
			if (m == null) return;
			var ps = m.GetParameters();
			var a = new object[ps.Length];
			for (int i = 0; i < a.Length; i++) a[i] = args != null && i < args.Length ? args[i] : null;
			try
			{
				var r = m.Invoke(c, a) as IEnumerator;
				if (r != null && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, r);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			catch (ArgumentException e) { Debug.LogException(e); }
		}

		static void SendAll(GameObject g, string name, object arg)
		{
			if (!Object.Alive(g) || !g.activeInHierarchy) return;
			foreach (var c in g.comps.ToArray())
				if (!c.destroyed && c is MonoBehaviour) Call(c, FindMethod(c.GetType(), name), new[] { arg });
		}

		// ---- lifecycle ----
		internal static void Added(Component c)
		{
			if (deferDepth > 0) { c.deferred = true; pending.Add(c); }
			else Refresh(c);
		}

		// Brings Awake/OnEnable/OnDisable up to date with the component's enabled and active state.
		internal static void Refresh(Component c)
		{
			if (c.destroyed || c.deferred || c.go == null || c.go.builder != null) return;
			if (!c.go.activeInHierarchy)
			{
				if (c.onEnabled) { c.onEnabled = false; Call(c, "OnDisable"); }
				if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c);
				return;
			}
			if (!c.awoken) { c.awoken = true; Call(c, "Awake"); }
			var b = c as Behaviour;
			bool want = !c.destroyed && c.go.activeInHierarchy && (b == null || b.enabled);
			if (want && !c.onEnabled) { c.onEnabled = true; Call(c, "OnEnable"); }
			else if (!want && c.onEnabled) { c.onEnabled = false; Call(c, "OnDisable"); }
		}

		internal static void RefreshTree(GameObject g)
		{
			if (g == null || g.destroyed) return;
			foreach (var c in g.comps.ToArray()) Refresh(c);
			foreach (var ch in g.tr.children.ToArray()) RefreshTree(ch.go);
		}

		// Runs a scene or prefab builder; Awake/OnEnable of what it made run when the outermost builder returns.
		internal static void RunDeferred(Action build)
		{
			deferDepth++;
			try { build(); }
			finally { deferDepth--; }
			while (deferDepth == 0 && pending.Count > 0)
			{
				var list = pending;
				pending = new List<Component>();
				foreach (var c in list) c.deferred = false;
				foreach (var c in list) Refresh(c);
			}
		}

		internal static Object Instantiate(Object original, Vector3? pos, Quaternion? rot)
		{
			if ((object)original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			var tpl = original as GameObject ?? (original as Component)?.gameObject;
			if (tpl == null || tpl.builder == null)
				throw new NotSupportedException("Instantiate: only prefabs from Resources.Load are supported, not " + original.name);
			GameObject made = null;
			RunDeferred(() =>
			{
				made = tpl.builder();
				made.name = tpl.name + "(Clone)";
				if (pos.HasValue) made.transform.position = pos.Value;
				if (rot.HasValue) made.transform.rotation = rot.Value;
			});
			return original is Component ? (Object)made.GetComponent(original.GetType()) : made;
		}

		internal static IEnumerable<Object> FindAll(Type type)
		{
			if (typeof(GameObject).IsAssignableFrom(type)) return objects.Where(g => !g.destroyed && g.activeInHierarchy).ToList();
			return components.Where(c => !c.destroyed && type.IsInstanceOfType(c) && c.go.activeInHierarchy).ToList();
		}

		// ---- destroy ----
		internal static void DestroyNow(Object o)
		{
			if (!Object.Alive(o) || !dying.Add(o)) return;
			try
			{
				var g = o as GameObject;
				if (g != null)
				{
					var tree = g.Tree(true).ToList();
					var all = tree.SelectMany(x => x.comps.ToArray()).ToList();
					foreach (var c in all) if (c.onEnabled && !c.destroyed) { c.onEnabled = false; Call(c, "OnDisable"); }
					foreach (var c in all) if (c.awoken && !c.destroyed) Call(c, "OnDestroy");
					foreach (var x in tree) x.destroyed = true;
					foreach (var c in all) Forget(c);
					if (g.tr.parentT != null) g.tr.parentT.children.Remove(g.tr);
					g.tr.parentT = null;
				}
				else if (o is Transform) Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
				else if (o is Component)
				{
					var c = (Component)o;
					if (c.onEnabled) { c.onEnabled = false; Call(c, "OnDisable"); }
					if (c.awoken) Call(c, "OnDestroy");
					Forget(c);
					c.go.comps.Remove(c);
				}
				else o.destroyed = true;
			}
			finally { dying.Remove(o); }
		}

		static void Forget(Component c)
		{
			c.destroyed = true;
			var mb = c as MonoBehaviour;
			if (mb == null) return;
			StopCoroutines(mb);
			invokes.RemoveAll(i => i.owner == (object)mb);
		}

		// ---- scenes ----
		internal static AsyncOperation RequestLoad(string name)
		{
			if (!scenes.ContainsKey(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return null;
			}
			var op = new AsyncOperation();
			pendingScene = name;
			pendingOps.Add(op);
			// Only the host's first load, before any scene, is done at once; later loads wait for the end of the frame.
			if (!inFrame && Application.loadedLevel < 0) LoadPending();
			return op;
		}

		static void LoadPending()
		{
			var name = pendingScene;
			var ops = pendingOps.ToList();
			pendingScene = null;
			pendingOps.Clear();
			foreach (var g in objects.ToList()) if (!g.destroyed && g.tr.parentT == null && !g.keep) DestroyNow(g);
			Compact();
			var s = scenes[name];
			Application.loadedLevel = s.Key;
			RunDeferred(s.Value);
			foreach (var op in ops) op.isDone = true;
		}

		static void Compact()
		{
			objects.RemoveAll(g => g.destroyed);
			components.RemoveAll(c => c.destroyed);
			routines.RemoveAll(r => r.done);
			contacts.RemoveAll(k => !Live(k.a) || !Live(k.b));
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e)
		{
			if (e == null) return null;
			if (owner.go == null || !owner.go.activeInHierarchy || owner.destroyed)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner };
			co.stack.Push(e);
			routines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour mb) { foreach (var co in routines) if (co.owner == (object)mb) co.done = true; }

		static void Step(Coroutine co)
		{
			co.frame = Time.frameCount;
			co.fixedMark = fixedSteps;
			co.wait = null;
			try
			{
				while (!co.done)
				{
					var top = co.stack.Peek();
					if (!top.MoveNext())
					{
						co.stack.Pop();
						if (co.stack.Count == 0) co.done = true;
						continue;
					}
					if (co.done) return;
					var y = top.Current;
					if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
					co.wait = y;
					if (y is WaitForSeconds) co.until = Time.time + ((WaitForSeconds)y).seconds;
					return;
				}
			}
			catch (Exception e) { co.done = true; Debug.LogException(e); }
		}

		static bool Ready(Coroutine co, bool fixedStep, bool noFixedThisFrame)
		{
			var w = co.wait;
			// If no fixed step ran this frame, WaitForFixedUpdate resumes in the regular pass,
			// whereas Unity waits for the next physics step.
			if (w is WaitForFixedUpdate) return fixedStep ? fixedSteps > co.fixedMark : noFixedThisFrame && co.frame < Time.frameCount;
			if (fixedStep) return false;
			if (w is Coroutine) return ((Coroutine)w).done;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			if (w is WaitForSeconds) return co.frame < Time.frameCount && Time.time >= co.until - 1e-5f;
			return co.frame < Time.frameCount;
		}

		static void RunCoroutines(bool fixedStep, bool noFixedThisFrame)
		{
			int n = routines.Count;
			for (int i = 0; i < n; i++)
			{
				var co = routines[i];
				if (co.done) continue;
				if (!Object.Alive(co.owner) || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
				if (Ready(co, fixedStep, noFixedThisFrame)) Step(co);
			}
		}

		static void RunInvokes()
		{
			foreach (var inv in invokes.ToArray())
			{
				if (!invokes.Contains(inv) || Time.time < inv.due - 1e-5f) continue;
				if (!Object.Alive(inv.owner)) { invokes.Remove(inv); continue; }
				if (inv.rate > 0) inv.due += inv.rate; else invokes.Remove(inv);
				var m = FindMethod(inv.owner.GetType(), inv.method);
				if (m == null) Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
				else Call(inv.owner, m, null);
			}
		}

		// ---- frame loop ----
		static void ForEach(string method, int count)
		{
			for (int i = 0; i < count && i < components.Count; i++)
			{
				var c = components[i];
				if (c.destroyed || !c.onEnabled || !c.started) continue;
				var m = FindMethod(c.GetType(), method);
				if (m != null) Call(c, m, null);
			}
		}

		// An object destroyed before its first frame (as a singleton's duplicate in Awake) never starts, as in Unity.
		static bool Dying(Component c)
		{
			return destroyQueue.Any(d => d.Value <= Time.time + 1e-5f && ((object)d.Key == c || (object)d.Key == c.gameObject));
		}

		static void RunStarts()
		{
			for (int i = 0; i < components.Count; i++)
			{
				var c = components[i];
				if (c.destroyed || !c.onEnabled || c.started || c.deferred || Dying(c)) continue;
				c.started = true;
				Call(c, "Start");
			}
		}

		internal static void Frame(float seconds)
		{
			if (inFrame) throw new InvalidOperationException("StandIn.Frame called inside a frame");
			inFrame = true;
			try
			{
				float dt = seconds * Time.timeScale;
				Time.frameCount++;
				Time.time += dt;
				fixedAccum += dt;
				int steps = 0;
				// Every fixed step the elapsed time calls for is run with no cap, whereas Unity
				// limits a frame's steps by Time.maximumDeltaTime. Time.time already holds the
				// frame's end time during these steps, whereas Unity reports Time.fixedTime inside
				// FixedUpdate.
				while (fixedAccum >= Time.fixedDeltaTime - 1e-5f)
				{
					fixedAccum -= Time.fixedDeltaTime;
					steps++;
					fixedSteps++;
					Time.deltaTime = Time.fixedDeltaTime;
					RunStarts();
					ForEach("FixedUpdate", components.Count);
					StayContacts();
					RunCoroutines(true, false);
				}
				Time.deltaTime = dt;
				RunStarts();
				ForEach("Update", components.Count);
				RunInvokes();
				RunCoroutines(false, steps == 0);
				Animator.StepAll(Time.deltaTime);
				ForEach("LateUpdate", components.Count);
				for (;;)
				{
					var due = destroyQueue.Where(d => d.Value <= Time.time + 1e-5f).ToList();
					if (due.Count == 0) break;
					destroyQueue.RemoveAll(due.Contains);
					foreach (var d in due) DestroyNow(d.Key);
				}
				destroyQueue.RemoveAll(d => !Object.Alive(d.Key));
				Compact();
				if (pendingScene != null) LoadPending();
			}
			finally
			{
				inFrame = false;
				Input.Clear();
			}
		}

		// ---- contacts ----
		static bool Live(GameObject g) { return Object.Alive(g) && g.activeInHierarchy; }

		// The messages go to the scripts of the collider's object and, as in Unity, of the Rigidbody's object above it.
		static void SendSide(GameObject g, Collider col, string name, object arg)
		{
			SendAll(g, name, arg);
			var rb = col != null ? col.attachedRigidbody : null;
			if (rb != null && rb.gameObject != g) SendAll(rb.gameObject, name, arg);
		}

		// A collider that is off makes no contact.
		static bool Off(Collider c) { return c != null && !c.enabled; }

		internal static void BeginContact(GameObject a, GameObject b)
		{
			if (!Live(a) || !Live(b)) return;
			var k = new Contact { a = a, b = b, ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>() };
			if (Off(k.ca) || Off(k.cb)) return;
			k.trigger = (k.ca != null && k.ca.isTrigger) || (k.cb != null && k.cb.isTrigger);
			var ma = a.GetComponent<CharacterController>();
			var mb = b.GetComponent<CharacterController>();
			contacts.Add(k);
			if (k.trigger)
			{
				SendSide(a, k.ca, "OnTriggerEnter", k.cb);
				SendSide(b, k.cb, "OnTriggerEnter", k.ca);
			}
			else if (ma != null || mb != null)
			{
				// The mover also carries a Rigidbody and collider in the game: the other side gets OnCollisionEnter too.
				k.collision = true;
				k.moverIsA = ma != null;
				if (ma != null) SendSide(b, k.cb, "OnCollisionEnter", new Collision(k.ca));
				else SendSide(a, k.ca, "OnCollisionEnter", new Collision(k.cb));
			}
			else
			{
				k.collision = true;
				SendSide(a, k.ca, "OnCollisionEnter", new Collision(k.cb));
				SendSide(b, k.cb, "OnCollisionEnter", new Collision(k.ca));
			}
		}

		internal static void EndContact(GameObject a, GameObject b)
		{
			var k = contacts.FirstOrDefault(x => (x.a == (object)a && x.b == (object)b) || (x.a == (object)b && x.b == (object)a));
			if (k == null) return;
			contacts.Remove(k);
			if (!Live(k.a) || !Live(k.b)) return;
			if (k.trigger)
			{
				SendSide(k.a, k.ca, "OnTriggerExit", k.cb);
				SendSide(k.b, k.cb, "OnTriggerExit", k.ca);
			}
			else if (k.collision)
			{
				if (k.moverIsA != true) SendSide(k.a, k.ca, "OnCollisionExit", new Collision(k.cb));
				if (k.moverIsA != false) SendSide(k.b, k.cb, "OnCollisionExit", new Collision(k.ca));
			}
		}

		// As in Unity, each CharacterController.Move sends the mover OnControllerColliderHit for every collider it touches.
		internal static void ControllerHits(CharacterController c)
		{
			foreach (var k in contacts.ToArray())
			{
				if (k.moverIsA == null || (k.moverIsA.Value ? k.a : k.b) != (object)c.gameObject || !Live(k.a) || !Live(k.b)) continue;
				var other = k.moverIsA.Value ? k.cb : k.ca;
				if (!Off(other)) SendAll(c.gameObject, "OnControllerColliderHit", new ControllerColliderHit(c, other));
			}
		}

		static void StayContacts()
		{
			contacts.RemoveAll(k => !Live(k.a) || !Live(k.b));
			foreach (var k in contacts.ToArray())
			{
				// Only trigger contacts get a stay message here; Unity also sends OnCollisionStay
				// on each physics step to colliders that keep touching.
				if (!k.trigger || !contacts.Contains(k) || !Live(k.a) || !Live(k.b)) continue;
				SendSide(k.a, k.ca, "OnTriggerStay", k.cb);
				SendSide(k.b, k.cb, "OnTriggerStay", k.ca);
			}
		}
	}
}
