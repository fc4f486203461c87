// Stand-in for the iTween tween library: a small working replacement with the calls the game makes
// (Hash, MoveTo, ScaleTo, FadeTo and the eases it names). A tween is a component on its object: after
// "delay" it changes the named axes "x", "y", "z" of the position ("islocal" for the local one) or of
// the scale, or the GUITexture's "alpha", from where they are to the target over "time" seconds of
// scaled time along "easetype". When a tween starts it replaces a running one of the same kind on
// that object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInCubic, easeOutQuint, easeInOutQuad, easeInOutCirc, easeOutBack, easeOutElastic, easeInOutElastic }

	string kind;
	Hashtable args;
	float delay, time, elapsed;
	bool running;
	EaseType ease;
	Vector3 from;
	float fromAlpha;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number("delay", args, 0);
		tween.time = Number("time", args, 1);
		object e = args["easetype"];
		tween.ease = e is EaseType ? (EaseType)e : EaseType.linear;
		EaseType parsed;
		if (e is string && Enum.TryParse((string)e, true, out parsed)) tween.ease = parsed;
	}

	static float Number(string key, Hashtable args, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	bool Local { get { return args["islocal"] is bool && (bool)args["islocal"]; } }

	Vector3 Current
	{
		get { return kind == "scale" ? transform.localScale : Local ? transform.localPosition : transform.position; }
		set
		{
			if (kind == "scale") transform.localScale = value;
			else if (Local) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update()
	{
		if (!running)
		{
			delay -= Time.deltaTime;
			if (delay > 0) return;
			running = true;
			foreach (iTween other in gameObject.GetComponents<iTween>())
				if (other != this && other.running && other.kind == kind) Destroy(other);
			if (kind == "fade") fromAlpha = guiTexture.color.a;
			else from = Current;
		}
		elapsed += Time.deltaTime;
		float done = time > 0 ? Mathf.Clamp01(elapsed / time) : 1;
		float e = Ease(ease, done);
		if (kind == "fade")
		{
			Color c = guiTexture.color;
			c.a = fromAlpha + (Number("alpha", args, c.a) - fromAlpha) * e;
			guiTexture.color = c;
		}
		else
		{
			Vector3 v = Current;
			v.x = from.x + (Number("x", args, from.x) - from.x) * e;
			v.y = from.y + (Number("y", args, from.y) - from.y) * e;
			v.z = from.z + (Number("z", args, from.z) - from.z) * e;
			Current = v;
		}
		if (done >= 1) Destroy(this);
	}

	/// <summary>Share of the way covered at share t of the time.</summary>
	static float Ease(EaseType type, float t)
	{
		const float back = 1.70158f;
		switch (type)
		{
		case EaseType.easeInCubic: return t * t * t;
		case EaseType.easeOutQuint: return 1 - MathF.Pow(1 - t, 5);
		case EaseType.easeInOutQuad: return t < 0.5f ? 2 * t * t : 1 - MathF.Pow(2 - 2 * t, 2) / 2;
		case EaseType.easeInOutCirc: return t < 0.5f ? (1 - MathF.Sqrt(1 - 4 * t * t)) / 2 : (MathF.Sqrt(1 - MathF.Pow(2 - 2 * t, 2)) + 1) / 2;
		case EaseType.easeOutBack: return 1 + (back + 1) * MathF.Pow(t - 1, 3) + back * MathF.Pow(t - 1, 2);
		case EaseType.easeOutElastic:
			return t <= 0 || t >= 1 ? t : MathF.Pow(2, -10 * t) * MathF.Sin((10 * t - 0.75f) * 2 * MathF.PI / 3) + 1;
		case EaseType.easeInOutElastic:
			if (t <= 0 || t >= 1) return t;
			float s = MathF.Sin((20 * t - 11.125f) * 2 * MathF.PI / 4.5f);
			return t < 0.5f ? -MathF.Pow(2, 20 * t - 10) * s / 2 : MathF.Pow(2, 10 - 20 * t) * s / 2 + 1;
		default: return t;
		}
	}
}
