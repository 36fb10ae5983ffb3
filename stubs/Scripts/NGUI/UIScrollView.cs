// Stands in for NGUI's UIScrollView. Nothing is drawn or dragged here: the view keeps its drag amount
// (0 to 1 on each axis) and shows it on its scroll bars.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public bool disableDragIfFits;
	public UIProgressBar horizontalScrollBar;
	public UIProgressBar verticalScrollBar;

	Vector2 mDragAmount;

	public void SetDragAmount(float x, float y, bool updateScrollbars = false)
	{
		mDragAmount = new Vector2(Mathf.Clamp01(x), Mathf.Clamp01(y));
		if (updateScrollbars) UpdateScrollbars(false);
	}

	public void UpdateScrollbars(bool recalculateBounds)
	{
		if (horizontalScrollBar != null) horizontalScrollBar.value = mDragAmount.x;
		if (verticalScrollBar != null) verticalScrollBar.value = mDragAmount.y;
	}

	public void ResetPosition()
	{
		SetDragAmount(0f, 0f, true);
	}

	public void InvalidateBounds() { }

	public void Scroll(float delta)
	{
		if (delta != 0f) SetDragAmount(mDragAmount.x, mDragAmount.y - delta, true);
	}

	public bool RestrictWithinBounds(bool instant) { return false; }

	public void Press(bool pressed) { }
}
