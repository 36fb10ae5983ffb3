/*
 * Tags a toggle with the option group it sets and the int value it writes.
 */
using UnityEngine;
/**
 * setting toggle's value
 */
public class SettingToggleValue : MonoBehaviour {
	public OptionManager.Group m_group;
	public int m_value;

	public SettingToggleValue() {}
}
