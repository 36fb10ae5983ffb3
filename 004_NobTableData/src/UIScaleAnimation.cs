/*
 * Pops an object from zero scale to full size after a 0.2 s delay each time it is enabled, and
 * shrinks it to zero and deactivates it when disabled.
 */
using UnityEngine;

public class UIScaleAnimation : MonoBehaviour {

	float duration = 0.2f;
	float startDelay = 0.2f;

	Vector3 scaleTo = new Vector3(1, 1, 1);

	/// <summary>
	/// The curve overshoots to 1.2 at 70% of the tween, then settles at 1.
	/// </summary>
	AnimationCurve animationCurve = new AnimationCurve(
		new Keyframe(0, 0, 0, 1),
		new Keyframe(0.7f, 1.2f, 1, 1),
		new Keyframe(1, 1, 1, 0)
		);

	// Use this for initialization
	void Awake()
	{
		setDisable();
	}

	void OnEnable()
	{
		open();
	}

	void OnDisable()
	{
		close();
	}

	public void open()
	{
		init();
	}

	void init()
	{
		TweenScale ts;
		ts = TweenScale.Begin(gameObject, duration, scaleTo);
		ts.duration = duration * Global.global_duration;
		ts.delay = startDelay;
		ts.animationCurve = animationCurve;
	}


	
	public void close()
	{
		setDisable();
	}

	void setDisable()
	{
		gameObject.transform.localScale = new Vector3(0, 0, 0);
		gameObject.SetActive(false);
	}
}
