// Stands in for the iTween library: each tween is an iTween component on the moved object that eases its
// position (to a point or along a path), scale or rotation over "time" after "delay", or punches its scale,
// then removes itself and sends "oncomplete" to "oncompletetarget" (default: the moved object).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInQuad, easeOutQuad, easeInCubic, easeOutCubic, easeInQuart, easeOutQuart, easeInQuint, easeInExpo, easeOutExpo, linear, easeOutBack, easeInOutBack }

	enum Kind { Move, Scale, Rotate, PunchScale }

	Kind m_kind;
	Hashtable m_args;
	Vector3[] m_points;
	bool m_isLocal, m_realTime;
	float m_time = 1f, m_delay, m_start;
	EaseType m_ease = EaseType.easeOutExpo;

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
	public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args); }

	public static void PunchScale(GameObject target, Vector3 amount, float time)
	{
		Hashtable args = new Hashtable();
		args["amount"] = amount;
		args["time"] = time;
		Launch(target, Kind.PunchScale, args);
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>()) tween.Dispose();
	}

	// A new tween replaces a running one of the same kind on the object.
	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		foreach (iTween running in target.GetComponents<iTween>())
			if (running.m_args != null && running.m_kind == kind) running.Dispose();
		iTween tween = target.AddComponent<iTween>();
		tween.m_kind = kind;
		tween.m_args = args;
		tween.Setup();
	}

	void Dispose()
	{
		m_args = null;
		Destroy(this);
	}

	void Setup()
	{
		m_isLocal = Bool("islocal");
		m_realTime = Bool("ignoretimescale");
		m_start = Now();
		if (m_args.Contains("easetype")) m_ease = (EaseType)m_args["easetype"];
		if (m_args.Contains("delay")) m_delay = Convert.ToSingle(m_args["delay"]);
		if (m_args.Contains("time")) m_time = Convert.ToSingle(m_args["time"]);

		Vector3 from = Current();
		Vector3 to = from;
		switch (m_kind)
		{
			case Kind.Move:
				if (m_args.Contains("path"))
				{
					Vector3[] path = (Vector3[])m_args["path"];
					m_points = new Vector3[path.Length + 1];
					m_points[0] = from;
					path.CopyTo(m_points, 1);
				}
				else
				{
					// Only "position" is read here; real iTween also takes separate "x", "y" and
					// "z" values.
					to = m_args["position"] is Transform t ? (m_isLocal ? t.localPosition : t.position) : (Vector3)m_args["position"];
					m_points = new[] { from, to };
				}
				break;
			case Kind.Scale:
				to = m_args["scale"] is Transform s ? s.localScale : (Vector3)m_args["scale"];
				m_points = new[] { from, to };
				break;
			case Kind.Rotate:
				to = from + (m_args.Contains("amount") ? (Vector3)m_args["amount"] : new Vector3(Float("x"), Float("y"), Float("z")));
				m_points = new[] { from, to };
				break;
			case Kind.PunchScale:
				m_points = new[] { from, (Vector3)m_args["amount"] };
				break;
		}
		if (m_args.Contains("speed"))
		{
			float length = 0f;
			for (int i = 1; i < m_points.Length; i++) length += Vector3.Distance(m_points[i - 1], m_points[i]);
			m_time = length / Convert.ToSingle(m_args["speed"]);
		}
	}

	float Now() { return m_realTime ? Time.realtimeSinceStartup : Time.time; }
	bool Bool(string key) { return m_args.Contains(key) && (bool)m_args[key]; }
	float Float(string key) { return m_args.Contains(key) ? Convert.ToSingle(m_args[key]) : 0f; }

	Vector3 Current()
	{
		switch (m_kind)
		{
			case Kind.Move: return m_isLocal ? transform.localPosition : transform.position;
			case Kind.Rotate: return m_isLocal ? transform.localEulerAngles : transform.eulerAngles;
			default: return transform.localScale;
		}
	}

	void Apply(Vector3 v)
	{
		switch (m_kind)
		{
			case Kind.Move: if (m_isLocal) transform.localPosition = v; else transform.position = v; break;
			case Kind.Rotate: if (m_isLocal) transform.localEulerAngles = v; else transform.eulerAngles = v; break;
			default: transform.localScale = v; break;
		}
	}

	void Update()
	{
		if (m_args == null) { Destroy(this); return; }
		float elapsed = Now() - m_start - m_delay;
		if (elapsed < 0f) return;
		float percent = m_time > 0f ? Mathf.Clamp01(elapsed / m_time) : 1f;
		Apply(Sample(percent));
		if (percent < 1f) return;

		Hashtable args = m_args;
		Dispose();
		// Only "oncomplete" is sent here; real iTween also calls "onstart" and "onupdate".
		if (args.Contains("oncomplete"))
		{
			GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
			target.SendMessage((string)args["oncomplete"], args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
		}
	}

	Vector3 Sample(float percent)
	{
		if (m_kind == Kind.PunchScale)
		{
			// Damped swing by the amount around the starting scale, back at rest at the end.
			float swing = percent >= 1f ? 0f : Mathf.Pow(2f, -10f * percent) * Mathf.Sin(percent * 2f * Mathf.PI / 0.3f);
			return m_points[0] + m_points[1] * swing;
		}
		if (percent >= 1f) return m_points[m_points.Length - 1];
		float eased = Ease(percent) * (m_points.Length - 1);
		int seg = Mathf.Min((int)Mathf.Floor(Mathf.Clamp(eased, 0f, m_points.Length - 1)), m_points.Length - 2);
		// This moves along straight segments between path points; real iTween bends the path into
		// a Catmull-Rom curve through them.
		return Vector3.LerpUnclamped(m_points[seg], m_points[seg + 1], eased - seg);
	}

	float Ease(float t)
	{
		const float back = 1.70158f;
		switch (m_ease)
		{
			case EaseType.easeInQuad: return t * t;
			case EaseType.easeOutQuad: return 1f - (1f - t) * (1f - t);
			case EaseType.easeInCubic: return t * t * t;
			case EaseType.easeOutCubic: return 1f - Mathf.Pow(1f - t, 3f);
			case EaseType.easeInQuart: return Mathf.Pow(t, 4f);
			case EaseType.easeOutQuart: return 1f - Mathf.Pow(1f - t, 4f);
			case EaseType.easeInQuint: return Mathf.Pow(t, 5f);
			case EaseType.easeInExpo: return Mathf.Pow(2f, 10f * (t - 1f));
			case EaseType.easeOutExpo: return 1f - Mathf.Pow(2f, -10f * t);
			case EaseType.easeOutBack: t -= 1f; return t * t * ((back + 1f) * t + back) + 1f;
			case EaseType.easeInOutBack:
				const float s = back * 1.525f;
				t *= 2f;
				if (t < 1f) return 0.5f * (t * t * ((s + 1f) * t - s));
				t -= 2f;
				return 0.5f * (t * t * ((s + 1f) * t + s) + 2f);
			default: return t;
		}
	}
}
