// Stands in for NGUI's TypewriterEffect: times the typing of its label's text at charsPerSecond, from
// enable or ResetToBeginning; the label keeps its whole text meanwhile. Finish ends it and runs onFinished.
using System.Collections.Generic;
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
	public int charsPerSecond = 20;
	public bool keepFullDimensions;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	bool mActive;
	float mStart;

	public bool isActive { get { return mActive; } }

	void OnEnable() { ResetToBeginning(); }

	public void ResetToBeginning()
	{
		mActive = true;
		mStart = Time.realtimeSinceStartup;
	}

	void Update()
	{
		if (!mActive) return;
		UILabel label = GetComponent<UILabel>();
		int length = label.text == null ? 0 : label.text.Length;
		if ((Time.realtimeSinceStartup - mStart) * charsPerSecond >= length) Finish();
	}

	public void Finish()
	{
		if (!mActive) return;
		mActive = false;
		EventDelegate.Execute(onFinished);
	}
}
