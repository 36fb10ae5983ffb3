// Stands in for NGUI's TweenPosition: tweens the local (or, with worldSpace, world) position of its object.
// Besides NGUI's Begin to a position, the client calls a Begin that also names the start.
using UnityEngine;

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;
	public bool worldSpace;

	public Vector3 value
	{
		get { return worldSpace ? transform.position : transform.localPosition; }
		set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		return Begin(go, duration, go.transform.localPosition, pos);
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 from, Vector3 to)
	{
		TweenPosition comp = Begin<TweenPosition>(go, duration);
		comp.worldSpace = false;
		comp.from = from;
		comp.to = to;
		comp.FinishIfInstant(duration);
		return comp;
	}
}
