// Stands in for NGUI's UIButtonColor: keeps the button state (its colour tween on tweenTarget is not drawn).
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public enum State { Normal, Hover, Pressed, Disabled }

	public GameObject tweenTarget;

	protected State mState = State.Normal;

	public virtual void SetState(State state, bool instant) { mState = state; }

	public void UpdateColor(bool instant) { }
}
