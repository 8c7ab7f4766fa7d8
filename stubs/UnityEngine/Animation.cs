// Stand-in for Unity's animation system: Animator (named parameters and a small state machine the host
// describes: states, their StateMachineBehaviours, and transitions on a parameter), StateMachineBehaviour,
// AnimatorStateInfo, and the legacy Animation component (on/off only). No clips or poses are played.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct AnimatorStateInfo { }

	public class StateMachineBehaviour : Object
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public class Animator : Behaviour
	{
		// A state of the stand-in controller: after `length` seconds (when > 0) it moves on to `next`.
		public class State
		{
			public string name;
			public float length;
			public string next;
			public readonly List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
		}

		static readonly List<Animator> all = new List<Animator>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly HashSet<string> triggers = new HashSet<string>();
		readonly List<KeyValuePair<string, string>> transitions = new List<KeyValuePair<string, string>>();
		public readonly List<string> layers = new List<string> { "Base Layer" };
		public readonly Dictionary<string, State> states = new Dictionary<string, State>();
		public float speed = 1;
		State current;
		float stateTime;
		bool started;

		public Animator() { all.Add(this); }

		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFF;
			foreach (char ch in name)
			{
				crc ^= (byte)ch;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			return (int)~crc;
		}

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) ? v : triggers.Contains(name); }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0; }
		public void SetTrigger(string name) { triggers.Add(name); }

		public int GetLayerIndex(string layerName) { return layers.IndexOf(layerName); }
		public bool HasState(int layerIndex, int stateID)
		{
			if (layerIndex < 0 || layerIndex >= layers.Count) return false;
			foreach (string s in states.Keys)
				if (StringToHash(s) == stateID || StringToHash(layers[layerIndex] + "." + s) == stateID) return true;
			return false;
		}

		// Host side: describe the controller.
		public State AddState(string name, params StateMachineBehaviour[] behaviours)
		{
			var s = new State { name = name };
			s.behaviours.AddRange(behaviours);
			states[name] = s;
			if (current == null) current = s;
			return s;
		}
		// Enters `toState` when the bool `parameter` is true or the trigger `parameter` is set (the trigger is used up).
		public void AddTransition(string parameter, string toState) { transitions.Add(new KeyValuePair<string, string>(parameter, toState)); }

		void Enter(string name)
		{
			State s;
			if (!states.TryGetValue(name, out s)) { Debug.LogWarning("Animator: no state " + name); return; }
			if (current != null)
				foreach (var b in current.behaviours.ToArray()) b.OnStateExit(this, new AnimatorStateInfo(), 0);
			current = s;
			stateTime = 0;
			foreach (var b in s.behaviours.ToArray()) b.OnStateEnter(this, new AnimatorStateInfo(), 0);
		}

		void Step(float dt)
		{
			if (!enabled || !gameObject.activeInHierarchy || current == null) return;
			// As Unity, the first evaluation enters the default state (the first added).
			if (!started) { started = true; foreach (var b in current.behaviours.ToArray()) b.OnStateEnter(this, new AnimatorStateInfo(), 0); }
			stateTime += dt * speed;
			string to = null;
			foreach (var t in transitions)
			{
				if (t.Value == current.name) continue;
				bool b;
				if (triggers.Remove(t.Key) || (bools.TryGetValue(t.Key, out b) && b)) { to = t.Value; break; }
			}
			if (to == null && current.length > 0 && stateTime >= current.length && current.next != null) to = current.next;
			if (to != null) Enter(to);
		}

		// Called by the frame loop once a frame after Update (as Unity evaluates animators).
		internal static void StepAll(float dt)
		{
			all.RemoveAll(a => a == null);
			foreach (var a in all.ToArray()) if (a) a.Step(dt);
		}
	}

	// Legacy animation component: only switched on and off by the game.
	public class Animation : Behaviour { }
}
