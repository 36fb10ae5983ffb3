// Stands in for NGUI's UIProgressBar: a value from 0 to 1 shown by its foreground widget; a change runs onChange.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	public UIWidget foregroundWidget;
	public UIWidget backgroundWidget;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	float mValue = 1f;

	// A prefab's bar holds its widgets; a blank one gets them as children.
	protected virtual void Awake()
	{
		if (foregroundWidget == null) foregroundWidget = transform.FindChild("Foreground").GetComponent<UISprite>();
		if (backgroundWidget == null) backgroundWidget = transform.FindChild("Background").GetComponent<UISprite>();
	}

	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (mValue == v) return;
			mValue = v;
			EventDelegate.Execute(onChange);
		}
	}
}
