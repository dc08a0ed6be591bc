// Replacement for the iTween library, written from the game's calls, not from the library's source:
// MoveTo, ScaleTo, RotateTo and RotateBy over a time or at a speed, four ease types, loops and the
// oncomplete message, as shared/engine.md describes. Each tween is a component on its object, so it
// ends with it.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInBounce, easeOutBounce, easeInOutBounce }

	public enum LoopType { none, loop, pingPong }

	string kind;
	bool local;
	Vector3 from, to;
	float duration, elapsed;
	EaseType ease;
	LoopType loop;
	string oncomplete;
	GameObject oncompletetarget;

	/// <summary>Key, value pairs; keys are matched without regard to case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, "move");

	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, "scale");

	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, "rotate");

	/// <summary>Adds the given degrees: z -360 is one full turn.</summary>
	public static void RotateBy(GameObject target, Hashtable args) => Launch(target, args, "rotateby");

	static void Launch(GameObject target, Hashtable args, string kind)
	{
		// A new tween replaces the one of the same kind that runs on the object.
		foreach (var old in target.GetComponents<iTween>())
			if (Family(old.kind) == Family(kind))
			{
				old.enabled = false;
				Destroy(old);
			}
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.local = args["islocal"] is bool local && local;
		tween.from = tween.to = tween.Read();
		if (kind == "rotateby") tween.to += new Vector3(Number(args, "x", 0), Number(args, "y", 0), Number(args, "z", 0));
		else tween.to = new Vector3(Number(args, "x", tween.from.x), Number(args, "y", tween.from.y), Number(args, "z", tween.from.z));
		var d = tween.to - tween.from;
		var distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		tween.duration = args.Contains("speed") ? distance / Number(args, "speed", 1) : Number(args, "time", 1);
		tween.ease = args["easetype"] is EaseType ease ? ease : EaseType.linear;
		tween.loop = args["looptype"] is LoopType loop ? loop : LoopType.none;
		tween.oncomplete = args["oncomplete"] as string;
		tween.oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
	}

	static float Number(Hashtable args, string key, float otherwise) => args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;

	static string Family(string kind) => kind == "rotateby" ? "rotate" : kind;

	Vector3 Read() => kind == "move" ? (local ? transform.localPosition : transform.position) : kind == "scale" ? transform.localScale : transform.eulerAngles;

	void Write(Vector3 value)
	{
		if (kind == "move" && local) transform.localPosition = value;
		else if (kind == "move") transform.position = value;
		else if (kind == "scale") transform.localScale = value;
		else transform.eulerAngles = value;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		var done = elapsed >= duration - 0.0001f;
		Write(from + (to - from) * Ease(done ? 1 : elapsed / duration));
		if (!done) return;
		elapsed = 0;
		if (loop == LoopType.pingPong) (from, to) = (to, from);
		else if (loop == LoopType.none)
		{
			enabled = false;
			Destroy(this);
			if (oncomplete != null) oncompletetarget.SendMessage(oncomplete);
		}
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.easeInBounce: return 1 - BounceOut(1 - t);
			case EaseType.easeOutBounce: return BounceOut(t);
			case EaseType.easeInOutBounce: return t < 0.5f ? (1 - BounceOut(1 - 2 * t)) / 2 : BounceOut(2 * t - 1) / 2 + 0.5f;
			default: return t;
		}
	}

	static float BounceOut(float t)
	{
		if (t < 1 / 2.75f) return 7.5625f * t * t;
		if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
