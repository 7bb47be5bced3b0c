// Replacement for iTween, the tweening library, which can't be had here: a small working one
// written from its callers in src/, with only the members they call. Each tween is a component
// of the object it moves and advances in the engine's frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeInOutExpo, easeOutBounce }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	bool begun, local;
	float elapsed, time, sign = 1;
	Vector3 from, to;

	/// <summary>
	/// Keys are matched whatever their case.
	/// </summary>
	public static Hashtable Hash (params object[] args) {
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void ShakeScale (GameObject target, Hashtable args) { Launch(target, "shake", args); }

	public static void Stop (GameObject target) {
		foreach (var tween in target.GetComponents<iTween>()) Destroy(tween);
	}

	public static void Pause (GameObject target) {
		foreach (var tween in target.GetComponents<iTween>()) tween.enabled = false;
	}

	public static void Resume (GameObject target) {
		foreach (var tween in target.GetComponents<iTween>()) tween.enabled = true;
	}

	static void Launch (GameObject target, string kind, Hashtable args) {
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Number (string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	Vector3 Current {
		get {
			if (kind == "move") return local ? transform.localPosition : transform.position;
			if (kind == "rotate") return local ? transform.localEulerAngles : transform.eulerAngles;
			return transform.localScale;
		}
		set {
			if (kind == "move" && local) transform.localPosition = value;
			else if (kind == "move") transform.position = value;
			else if (kind == "rotate" && local) transform.localEulerAngles = value;
			else if (kind == "rotate") transform.eulerAngles = value;
			else transform.localScale = value;
		}
	}

	/// <summary>
	/// Only the axes named move; "speed" is units (or degrees) a second.
	/// </summary>
	void Begin () {
		begun = true;
		local = args["islocal"] is true;
		from = Current;
		float origin = kind == "shake" ? 0 : 1;
		to = new Vector3(Number("x", origin * from.x), Number("y", origin * from.y), Number("z", origin * from.z));
		time = args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", 1) : Number("time", 1);
	}

	void Update () {
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0);
		if (elapsed < delay) return;
		if (!begun) Begin();
		float t = time > 0 ? Math.Min((elapsed - delay) / time, 1) : 1;
		// Each frame flips the offset's sign and scales it down linearly to nothing, with no
		// randomness, whereas iTween's own shake picks random offsets within the diminishing
		// range.
		if (kind == "shake") Current = from + to * ((sign = -sign) * (1 - t));
		else Current = from + (to - from) * Ease(t);
		if (t < 1) return;
		if (args["looptype"] is LoopType.loop) elapsed = delay;
		else if (args["looptype"] is LoopType.pingPong) {
			(from, to) = (to, from);
			elapsed = delay;
		} else {
			Destroy(this);
			if (args["oncomplete"] is string message) ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
		}
	}

	float Ease (float t) {
		switch (args["easetype"]) {
			case EaseType.easeInOutExpo:
				if (t == 0 || t == 1) return t;
				return t < 0.5f ? MathF.Pow(2, 20 * t - 10) / 2 : (2 - MathF.Pow(2, 10 - 20 * t)) / 2;
			case EaseType.easeOutBounce:
				// A cosine curve is used here, not iTween's piecewise bounce, so the bounces are
				// timed differently from the library.
				return 1 - (1 - t) * (1 - t) * MathF.Abs(MathF.Cos(2.5f * MathF.PI * t));
			default:
				return t;
		}
	}
}
