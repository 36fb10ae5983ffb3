// Stands in for NGUI's TweenAlpha: tweens the alpha of the widget or panel on its object (or below it).
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	UIRect mRect;
	float mAlpha = 1f;

	public float value
	{
		get { return Target() != null ? mRect.alpha : mAlpha; }
		set { mAlpha = value; if (Target() != null) mRect.alpha = value; }
	}

	UIRect Target()
	{
		if (mRect == null) mRect = GetComponentInChildren<UIRect>();
		return mRect;
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		comp.from = comp.value;
		comp.to = alpha;
		comp.FinishIfInstant(duration);
		return comp;
	}
}
