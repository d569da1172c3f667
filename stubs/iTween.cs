// Stand-in for iTween, the tweening add-on (not on any registry). Each tween is a component on
// its object: after its delay it takes the named axes from where they were to the target over
// its time in scaled seconds, ends exactly on the target and removes itself. Eases, sounds and
// completion callbacks are left out: no result depends on them.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutElastic }

	enum Kind { Move, Rotate, Scale, Fade }

	Kind kind;
	Hashtable args;
	float clock;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, Kind.Fade, args); }

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Number(string key, float fallback) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback; }

	bool Local { get { return args.ContainsKey("islocal") && (bool)args["islocal"]; } }

	// Fade keeps the alpha in x.
	Vector3 Read()
	{
		switch (kind)
		{
			case Kind.Move: return Local ? transform.localPosition : transform.position;
			case Kind.Rotate: return Local ? transform.localEulerAngles : transform.eulerAngles;
			case Kind.Scale: return transform.localScale;
			default: return new Vector3(GetComponent<Graphic>().color.a, 0f, 0f);
		}
	}

	void Write(Vector3 v)
	{
		switch (kind)
		{
			case Kind.Move: if (Local) transform.localPosition = v; else transform.position = v; break;
			case Kind.Rotate: if (Local) transform.localEulerAngles = v; else transform.eulerAngles = v; break;
			case Kind.Scale: transform.localScale = v; break;
			default:
				Graphic graphic = GetComponent<Graphic>();
				Color color = graphic.color;
				color.a = v.x;
				graphic.color = color;
				break;
		}
	}

	void Update()
	{
		clock += Time.deltaTime;
		float delay = Number("delay", 0f);
		if (clock < delay) return;
		if (!running)
		{
			running = true;
			from = to = Read();
			string[] axes = kind == Kind.Fade ? new[] { "alpha" } : new[] { "x", "y", "z" };
			for (int i = 0; i < axes.Length; i++)
			{
				if (!args.ContainsKey(axes[i])) continue;
				to[i] = Number(axes[i], 0f);
				// A rotation takes the shorter way round.
				if (kind == Kind.Rotate) from[i] = to[i] + ((from[i] - to[i]) % 360f + 540f) % 360f - 180f;
			}
		}
		float t = Math.Min(1f, (clock - delay) / Number("time", 1f));
		Write(t >= 1f ? to : from + (to - from) * t);
		if (t >= 1f) Destroy(this);
	}
}
