// Stand-in for the iTween animation library (not iTween): a move eases an object to a position at
// a speed, a shake jolts its scale or position by random offsets within an amount, then puts it back.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 start, target, amount;
	float time, elapsed;
	bool shake, scale, local, ignoreTimeScale;

	/// <summary>Nothing moves without a position.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		if (!args.ContainsKey("position")) return;
		bool local = args.ContainsKey("islocal") && (bool)args["islocal"];
		Vector3 from = local ? target.transform.localPosition : target.transform.position;
		Vector3 to = (Vector3)args["position"];
		// A time key is ignored here and only speed sets the duration, unlike iTween, whose MoveTo
		// honours time.
		float speed = args.ContainsKey("speed") ? Convert.ToSingle(args["speed"]) : 0;
		Begin(target, false, false, local, from, to, speed > 0 ? (to - from).magnitude / speed : 1, false);
	}

	public static void ShakeScale(GameObject target, Vector3 amount, float time)
	{
		Begin(target, true, true, true, target.transform.localScale, amount, time, false);
	}

	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		Begin(target, true, false, true, target.transform.localPosition, amount, time, false);
	}

	public static void ShakePosition(GameObject target, Hashtable args)
	{
		bool ignore = args.ContainsKey("ignoretimescale") && (bool)args["ignoretimescale"];
		Begin(target, true, false, true, target.transform.localPosition, (Vector3)args["amount"], Convert.ToSingle(args["time"]), ignore);
	}

	static void Begin(GameObject g, bool shake, bool scale, bool local, Vector3 start, Vector3 to, float time, bool ignore)
	{
		iTween t = g.AddComponent<iTween>();
		t.shake = shake; t.scale = scale; t.local = local; t.start = start; t.time = time; t.ignoreTimeScale = ignore;
		if (shake) t.amount = to; else t.target = to;
	}

	void Update()
	{
		elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		bool done = elapsed >= time;
		// The move is a plain linear Lerp, whereas iTween eases by default.
		Vector3 v = shake ? start : Vector3.Lerp(start, target, elapsed / time);
		if (shake && !done) v = v + new Vector3(Jolt(amount.x), Jolt(amount.y), Jolt(amount.z));
		if (scale) transform.localScale = v;
		else if (local) transform.localPosition = v;
		else transform.position = v;
		if (done) Destroy(this);
	}

	static float Jolt(float amount) { return UnityEngine.Random.Range(-amount, amount); }
}
