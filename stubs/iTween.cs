// Stand-in for the iTween tween library: after "delay", moves the named values ("x", "y", "z") of a
// scale, position, rotation or volume to the target over "time" seconds in the frame loop, then sends
// "oncomplete" to "oncompletetarget". Easing curves and FadeTo's alpha are rendering and stay plain.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutElastic, easeInBounce }

	string ms_kind;
	Hashtable mh_args;
	float mf_elapsed;
	bool mb_begun;
	Vector3 mv_from;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int index = 0; index + 1 < args.Length; index += 2)
		{
			table[args[index]] = args[index + 1];
		}
		return table;
	}

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void AudioTo(GameObject target, Hashtable args) { Launch(target, "audio", args); }

	public static void FadeTo(GameObject target, Hashtable args)
	{
	}

	/// <summary>
	/// A new tween of a kind replaces the one of that kind running on the object. With no delay and
	/// no time it is done at once.
	/// </summary>
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween running in target.GetComponents<iTween>())
		{
			if (running.ms_kind == kind) Destroy(running);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.ms_kind = kind;
		tween.mh_args = args;
		tween.Step(0);
	}

	void Update()
	{
		Step(Time.deltaTime);
	}

	float Number(string key)
	{
		return mh_args.ContainsKey(key) ? Convert.ToSingle(mh_args[key]) : 0;
	}

	void Step(float deltaTime)
	{
		mf_elapsed += deltaTime;
		float delay = Number("delay"), time = Number("time");
		if (mf_elapsed < delay - 0.0001f) return;
		if (!mb_begun)
		{
			mb_begun = true;
			mv_from = Read();
		}
		float progress = time <= 0 ? 1 : (mf_elapsed - delay) / time;
		if (progress > 0.9999f) progress = 1;
		Vector3 to = mv_from;
		if (ms_kind == "audio") to.x = Number("volume");
		if (mh_args.ContainsKey("x")) to.x = Number("x");
		if (mh_args.ContainsKey("y")) to.y = Number("y");
		if (mh_args.ContainsKey("z")) to.z = Number("z");
		Write(Vector3.Lerp(mv_from, to, progress));
		if (progress < 1) return;
		Destroy(this);
		if (mh_args.ContainsKey("oncomplete"))
		{
			GameObject completeTarget = mh_args["oncompletetarget"] as GameObject ?? gameObject;
			completeTarget.SendMessage((string)mh_args["oncomplete"]);
		}
	}

	bool Local { get { return mh_args.ContainsKey("islocal") && (bool)mh_args["islocal"]; } }

	AudioSource Source { get { return mh_args["audiosource"] as AudioSource ?? GetComponent<AudioSource>(); } }

	Vector3 Read()
	{
		switch (ms_kind)
		{
			case "scale": return transform.localScale;
			case "move": return Local ? transform.localPosition : transform.position;
			case "rotate": return transform.eulerAngles;
			default: return new Vector3(Source.volume, 0, 0);
		}
	}

	void Write(Vector3 value)
	{
		switch (ms_kind)
		{
			case "scale": transform.localScale = value; break;
			case "move": if (Local) transform.localPosition = value; else transform.position = value; break;
			case "rotate": transform.eulerAngles = value; break;
			default: Source.volume = value.x; break;
		}
	}
}
