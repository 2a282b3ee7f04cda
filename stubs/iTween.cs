// Stand-in for iTween: a small tween engine written from the game's calls. Each tween is a
// component on its object, updated every frame, that moves, scales or rotates it.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutQuad, easeOutBack, easeOutBounce, easeInBounce, easeInOutBounce, easeOutElastic }
	public enum LoopType { none, pingPong }

	string kind;
	Hashtable args;
	float delay, duration, elapsed;
	bool running, back;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.components.OfType<iTween>().ToList())
			Destroy(tween);
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = tween.Number("delay", 0);
	}

	float Number(string key, float otherwise)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value
	{
		get
		{
			if (kind == "scale")
				return transform.localScale;
			if (kind == "rotate")
				return transform.rotation.eulerAngles;
			return Equals(args["islocal"], true) ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == "scale")
				transform.localScale = value;
			else if (kind == "rotate")
				transform.rotation = Quaternion.Euler(value.x, value.y, value.z);
			else if (Equals(args["islocal"], true))
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	// A new tween replaces the running one of the same kind on its object.
	void Start()
	{
		foreach (iTween tween in gameObject.components.OfType<iTween>().ToList())
			if (tween != this && tween.kind == kind && tween.started)
				Destroy(tween);
	}

	void Update()
	{
		if (delay > 0)
		{
			delay -= Time.deltaTime;
			return;
		}
		if (!running)
		{
			running = true;
			from = Value;
			// Only a Vector3 works as the position here; iTween also accepts a Transform, which
			// fails this cast.
			to = args.Contains("position") ? (Vector3)args["position"] : from;
			to = new Vector3(Number("x", to.x), Number("y", to.y), Number("z", to.z));
			duration = args.Contains("speed") && !args.Contains("time") ? Vector3.Distance(from, to) / Number("speed", 1) : Number("time", 1);
		}
		elapsed += Time.deltaTime;
		float t = duration > 0 ? Math.Min(elapsed / duration, 1) : 1;
		Value = from + (to - from) * Ease(back ? 1 - t : t);
		if (t < 1)
			return;
		if (Equals(args["looptype"], LoopType.pingPong))
		{
			back = !back;
			elapsed = 0;
			return;
		}
		Destroy(this);
		string method = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(method))
			((GameObject)args["oncompletetarget"] ?? gameObject).SendMessage(method, args["oncompleteparams"]);
	}

	float Ease(float t)
	{
		switch ((EaseType)(args["easetype"] ?? EaseType.linear))
		{
			case EaseType.easeOutQuad: return t * (2 - t);
			case EaseType.easeOutBack: return 1 + (t - 1) * (t - 1) * (2.70158f * (t - 1) + 1.70158f);
			case EaseType.easeOutBounce: return Bounce(t);
			case EaseType.easeInBounce: return 1 - Bounce(1 - t);
			case EaseType.easeInOutBounce: return t < 0.5f ? (1 - Bounce(1 - 2 * t)) / 2 : (1 + Bounce(2 * t - 1)) / 2;
			case EaseType.easeOutElastic: return t >= 1 ? 1 : (float)(1 - Math.Pow(2, -10 * t) * Math.Cos(t * 20.94395));
			default: return t;
		}
	}

	static float Bounce(float t)
	{
		if (t < 1 / 2.75f)
			return 7.5625f * t * t;
		if (t < 2 / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
