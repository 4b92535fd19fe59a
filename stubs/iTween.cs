// Stand-in for iTween, the tweening library, which no package registry serves: a small working
// replacement with the calls and ease types that the game uses.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// One tween, on its target's frames: waits "delay", reads the start value, eases to the target over
/// "time", then sends "oncomplete" to "oncompletetarget" (else to its own object).
/// </summary>
public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeOutQuint, easeInOutSine, easeInOutBack }

	string property;
	Hashtable args;
	float elapsed;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "position", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotation", args); }

	static void Launch(GameObject target, string property, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.property = property;
		tween.args = args;
	}

	// Numbers may come as int, float or double.
	float Number(string key, float unset) {
		return args.Contains(key) ? Convert.ToSingle(args[key]) : unset;
	}

	Vector3 Value {
		get { return property == "position" ? transform.position : property == "scale" ? transform.localScale : transform.eulerAngles; }
		set {
			if (property == "position") transform.position = value;
			else if (property == "scale") transform.localScale = value;
			else transform.eulerAngles = value;
		}
	}

	void Update() {
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0);
		if (elapsed < delay) return;
		if (!running) {
			running = true;
			from = Value;
			to = args.Contains(property) ? (Vector3)args[property] : from;
			to = new Vector3(Number("x", to.x), Number("y", to.y), Number("z", to.z));
		}
		float t = Mathf.Clamp01((elapsed - delay) / Number("time", 1));
		Value = from + (to - from) * Ease((EaseType)(args["easetype"] ?? EaseType.linear), t);
		if (t < 1) return;
		Destroy(this);
		if (args.Contains("oncomplete"))
			((GameObject)(args["oncompletetarget"] ?? gameObject)).SendMessage((string)args["oncomplete"]);
	}

	static float Ease(EaseType ease, float t) {
		switch (ease) {
			case EaseType.easeOutQuint: return 1 - (float)Math.Pow(1 - t, 5);
			case EaseType.easeInOutSine: return (1 - (float)Math.Cos(Math.PI * t)) / 2;
			case EaseType.easeInOutBack:
				float s = 1.70158f * 1.525f, u = t * 2;
				return u < 1 ? u * u * ((s + 1) * u - s) / 2 : ((u - 2) * (u - 2) * ((s + 1) * (u - 2) + s) + 2) / 2;
			default: return t;
		}
	}
}
