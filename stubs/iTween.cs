// Stand-in for the iTween tween library: a small working replacement. Each tween is a component on
// its target that changes the object over "time" seconds of game time (linear easing) and then
// sends "oncomplete" to the target by SendMessage.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	string kind;	// "move", "rotate", "rotateby", "punch", "shake"
	float duration, elapsed;
	Vector3 from, to, applied;
	bool hasLook;
	Vector3 lookTarget;
	string axis;
	string onComplete;
	bool done;
	static System.Random shakeRandom = new System.Random (1);

	public static Hashtable Hash (params object[] args)
	{
		Hashtable h = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			h [args [i]] = args [i + 1];
		return h;
	}

	public static void MoveTo (GameObject target, Vector3 position, float time)
	{
		MoveTo (target, Hash ("position", position, "time", time));
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Vector3 start = target.transform.position;
		Launch (target, "move", args, start, Point (start, args));
	}

	// Puts the object at the given place at once and moves it back to where it was.
	public static void MoveFrom (GameObject target, Hashtable args)
	{
		Vector3 end = target.transform.position;
		Vector3 start = Point (end, args);
		target.transform.position = start;
		Launch (target, "move", args, start, end);
	}

	// Turns to the "rotation" euler angles, each axis the short way round.
	public static void RotateTo (GameObject target, Hashtable args)
	{
		Vector3 start = target.transform.eulerAngles;
		Vector3 end = args.Contains ("rotation") ? (Vector3)args ["rotation"] : start;
		end = new Vector3 (start.x + ShortAngle (end.x - start.x), start.y + ShortAngle (end.y - start.y), start.z + ShortAngle (end.z - start.z));
		Launch (target, "rotate", args, start, end);
	}

	// Turns by amount in fractions of a full turn (0.5 is 180 degrees), in local space.
	public static void RotateBy (GameObject target, Vector3 amount, float time)
	{
		Launch (target, "rotateby", Hash ("time", time), new Vector3 (0, 0, 0), new Vector3 (amount.x * 360f, amount.y * 360f, amount.z * 360f));
	}

	public static void PunchScale (GameObject target, Vector3 amount, float time)
	{
		Vector3 start = target.transform.localScale;
		Launch (target, "punch", Hash ("time", time), start, amount);
	}

	public static void ShakeScale (GameObject target, Hashtable args)
	{
		Vector3 start = target.transform.localScale;
		Launch (target, "shake", args, start, Point (new Vector3 (0, 0, 0), args));
	}

	static float ShortAngle (float d)
	{
		d %= 360f;
		if (d > 180f) d -= 360f;
		if (d < -180f) d += 360f;
		return d;
	}

	static Vector3 Point (Vector3 basis, Hashtable args)
	{
		Vector3 p = basis;
		if (args.Contains ("position"))
			p = args ["position"] is Transform ? ((Transform)args ["position"]).position : (Vector3)args ["position"];
		if (args.Contains ("x")) p.x = Convert.ToSingle (args ["x"]);
		if (args.Contains ("y")) p.y = Convert.ToSingle (args ["y"]);
		if (args.Contains ("z")) p.z = Convert.ToSingle (args ["z"]);
		return p;
	}

	static string Group (string kind)
	{
		return kind == "rotateby" ? "rotate" : kind == "shake" ? "punch" : kind;
	}

	// A new tween replaces a running one of the same kind (move, rotate, scale) on the object.
	static void Launch (GameObject target, string kind, Hashtable args, Vector3 from, Vector3 to)
	{
		foreach (iTween old in target.GetComponents<iTween> ()) {
			if (!old.done && Group (old.kind) == Group (kind)) {
				old.done = true;
				Destroy (old);
			}
		}
		iTween tw = target.AddComponent<iTween> ();
		tw.kind = kind;
		tw.from = from;
		tw.to = to;
		tw.duration = args.Contains ("time") ? Convert.ToSingle (args ["time"]) : 1f;
		if (args.Contains ("looktarget")) {
			tw.hasLook = true;
			tw.lookTarget = args ["looktarget"] is Transform ? ((Transform)args ["looktarget"]).position : (Vector3)args ["looktarget"];
		}
		if (args.Contains ("axis")) tw.axis = (string)args ["axis"];
		if (args.Contains ("oncomplete")) tw.onComplete = (string)args ["oncomplete"];
	}

	static Vector3 Lerp (Vector3 a, Vector3 b, float t)
	{
		return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
	}

	void Update ()
	{
		if (done) return;
		elapsed += Time.deltaTime;
		float t = duration > 0f ? Math.Min (1f, elapsed / duration) : 1f;
		Apply (t);
		if (t >= 1f) {
			done = true;
			Destroy (this);
			if (onComplete != null)
				gameObject.SendMessage (onComplete, null, SendMessageOptions.DontRequireReceiver);
		}
	}

	void Apply (float t)
	{
		switch (kind) {
		case "move":
			transform.position = Lerp (from, to, t);
			if (hasLook) Look ();
			break;
		case "rotate":
			transform.eulerAngles = Lerp (from, to, t);
			break;
		case "rotateby":
			Vector3 now = Lerp (from, to, t);
			transform.Rotate (now.x - applied.x, now.y - applied.y, now.z - applied.z);
			applied = now;
			break;
		case "punch":
			// A decaying swing that starts and ends at the start scale.
			float s = (float)Math.Sin (t * Math.PI * 4) * (1f - t);
			transform.localScale = Lerp (from, new Vector3 (from.x + to.x, from.y + to.y, from.z + to.z), s);
			break;
		case "shake":
			float k = t >= 1f ? 0f : (1f - t) * (float)(shakeRandom.NextDouble () * 2 - 1);
			transform.localScale = Lerp (from, new Vector3 (from.x + to.x, from.y + to.y, from.z + to.z), k);
			break;
		}
	}

	// Faces the look target; with "axis" only that euler axis turns.
	void Look ()
	{
		Vector3 d = new Vector3 (lookTarget.x - transform.position.x, lookTarget.y - transform.position.y, lookTarget.z - transform.position.z);
		if (d.x * d.x + d.y * d.y + d.z * d.z < 1e-6f) return;
		Vector3 before = transform.eulerAngles;
		transform.LookAt (lookTarget);
		if (axis != null) {
			Vector3 e = transform.eulerAngles;
			transform.eulerAngles = new Vector3 (axis == "x" ? e.x : before.x, axis == "y" ? e.y : before.y, axis == "z" ? e.z : before.z);
		}
	}
}
