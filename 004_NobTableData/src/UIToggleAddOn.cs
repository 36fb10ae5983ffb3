using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gives a toggle an index and registers it, so the toggle that is on in a group can be found by
/// group number. Scenes call Clear when they start, since their toggles go with the old scene.
/// </summary>
public class UIToggleAddOn : MonoBehaviour
{
	static List<UIToggleAddOn> s_list = new List<UIToggleAddOn>();

	public int m_Index;
	public bool isChangeAlpha = true;

	UIToggle m_toggle;
	bool m_wasOn;

	public void Init()
	{
		m_toggle = GetComponent<UIToggle>();
		if (!s_list.Contains(this))
			s_list.Add(this);
	}

	/// <summary>
	/// A disabled toggle takes no taps and, with isChangeAlpha, is drawn dimmed.
	/// </summary>
	public void SetEnabled(bool b)
	{
		GetComponent<UIToggle>().enabled = b;
		if (isChangeAlpha)
		{
			foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
				widget.alpha = b ? 1f : 0.5f;
		}
	}

	public static void Clear()
	{
		s_list.Clear();
	}

	/// <summary>
	/// The registered toggle that is on in the group, or null.
	/// </summary>
	public static GameObject GetSelectToggle(int group)
	{
		UIToggleAddOn addOn = GetSelect(group);
		return addOn == null ? null : addOn.gameObject;
	}

	public static GameObject GetSelectToggle(NobDefine.UI_TOGGLE_GROUP group)
	{
		return GetSelectToggle((int)group);
	}

	/// <summary>
	/// m_Index of the toggle that is on in the group; -1 while none of the group has been found on
	/// yet, 0 while none is on after one was (NGUI turns the others off, each running its onChange,
	/// before the new one is on).
	/// </summary>
	public static int GetSelectIdx(int group)
	{
		UIToggleAddOn addOn = GetSelect(group);
		if (addOn != null)
			return addOn.m_Index;
		return s_list.Exists(a => a != null && a.m_toggle.group == group && a.m_wasOn) ? 0 : -1;
	}

	static UIToggleAddOn GetSelect(int group)
	{
		foreach (UIToggleAddOn addOn in s_list)
		{
			if (addOn != null && addOn.m_toggle.group == group && addOn.m_toggle.value)
			{
				addOn.m_wasOn = true;
				return addOn;
			}
		}
		return null;
	}
}
