// A small working replacement for the iTween library, which no registry here serves: MoveTo, RotateBy,
// PunchScale and Hash, as the scripts call them. Each call adds an iTween to its target, which advances in
// Update and removes itself when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	string method;
	Vector3 amount;
	float time, delay, elapsed;
	string easeType;
	bool pingPong, begun;
	Vector3 from;
	Quaternion fromRotation;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Vector3 position, float time) {
		Launch(target, "MoveTo", position, time, 0, null, false);
	}

	/// <summary>
	/// Turns by amount in full turns about the local axes.
	/// </summary>
	public static void RotateBy(GameObject target, Vector3 amount, float time) {
		Launch(target, "RotateBy", amount, time, 0, null, false);
	}

	public static void RotateBy(GameObject target, Hashtable args) {
		Vector3 amount = new Vector3(Number(args, "x", 0), Number(args, "y", 0), Number(args, "z", 0));
		Launch(target, "RotateBy", amount, Number(args, "time", 1), Number(args, "delay", 0), args["easeType"] as string, "pingPong".Equals(args["loopType"]));
	}

	/// <summary>
	/// The scale swells by amount and settles back by the end of time.
	/// </summary>
	public static void PunchScale(GameObject target, Vector3 amount, float time) {
		Launch(target, "PunchScale", amount, time, 0, null, false);
	}

	static float Number(Hashtable args, string key, float value) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : value;
	}

	// A call that repeats the running tween of its method leaves it be; one with other arguments replaces it.
	static void Launch(GameObject target, string method, Vector3 amount, float time, float delay, string easeType, bool pingPong) {
		foreach (iTween running in target.GetComponents(typeof(iTween))) {
			if (running.method != method)
				continue;
			if ((running.amount, running.time, running.delay, running.easeType, running.pingPong).Equals((amount, time, delay, easeType, pingPong)))
				return;
			Destroy(running);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.method = method;
		tween.amount = amount;
		tween.time = time;
		tween.delay = delay;
		tween.easeType = easeType;
		tween.pingPong = pingPong;
	}

	void Update() {
		elapsed += Time.deltaTime;
		float t = (elapsed - delay) / time;
		if (t < 0)
			return;
		if (!begun) {
			begun = true;
			from = method == "MoveTo" ? transform.position : transform.localScale;
			fromRotation = transform.rotation;
		}
		if (pingPong) {
			t %= 2;
			if (t > 1)
				t = 2 - t;
		} else {
			t = Math.Min(t, 1);
		}
		if (method == "MoveTo")
			transform.position = from + (amount - from) * Ease(t);
		if (method == "RotateBy")
			transform.rotation = fromRotation * Quaternion.Euler(amount * (360 * Ease(t)));
		if (method == "PunchScale")
			transform.localScale = from + amount * MathF.Sin(MathF.PI * t);
		if (!pingPong && t >= 1)
			Destroy(this);
	}

	// easeInOutBack eases in and out with a small overshoot at both ends; anything else is linear.
	float Ease(float t) {
		if (easeType != "easeInOutBack")
			return t;
		float s = 1.70158f * 1.525f;
		t *= 2;
		if (t < 1)
			return t * t * ((s + 1) * t - s) / 2;
		t -= 2;
		return (t * t * ((s + 1) * t + s) + 2) / 2;
	}
}
