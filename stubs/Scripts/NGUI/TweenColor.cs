// Stands in for NGUI's TweenColor: tweens the colour of the widget on its object (or below it).
using UnityEngine;

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	UIWidget mWidget;
	Color mColor = Color.white;

	public Color value
	{
		get { return Target() != null ? mWidget.color : mColor; }
		set { mColor = value; if (Target() != null) mWidget.color = value; }
	}

	UIWidget Target()
	{
		if (mWidget == null) mWidget = GetComponentInChildren<UIWidget>();
		return mWidget;
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Color.Lerp(from, to, factor); }

	public static TweenColor Begin(GameObject go, float duration, Color color)
	{
		TweenColor comp = Begin<TweenColor>(go, duration);
		comp.from = comp.value;
		comp.to = color;
		comp.FinishIfInstant(duration);
		return comp;
	}
}
