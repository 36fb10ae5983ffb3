// Stands in for NGUI's UIToggle: a checkbox or, with a group number, one of a set of exclusive options.
// Before Start a change is only recorded; from Start on, each change runs onChange (Start applies the
// recorded state), and turning one on turns the others of its group off.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	static readonly List<UIToggle> list = new List<UIToggle>();
	public static UIToggle current;

	public int group;
	public bool startsActive;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mIsActive = true;
	bool mStarted;

	// In a group, an option that is on can't be turned off through value (another one must be turned on).
	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set
		{
			if (!mStarted) startsActive = value;
			else if (group == 0 || value) Set(value);
		}
	}

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	void Start()
	{
		if (mStarted) return;
		mIsActive = !startsActive;
		mStarted = true;
		Set(startsActive);
	}

	public void OnClick()
	{
		if (enabled) value = !value;
	}

	public void Set(bool state)
	{
		if (!mStarted)
		{
			mIsActive = state;
			startsActive = state;
		}
		else if (mIsActive != state)
		{
			if (group != 0 && state)
				foreach (UIToggle tog in list.ToArray())
					if (tog != this && tog.group == group) tog.Set(false);

			mIsActive = state;
			if (current == null)
			{
				current = this;
				EventDelegate.Execute(onChange);
				current = null;
			}
		}
	}
}
