using UnityEngine;

/// <summary>
/// Tints the labels under a toggle by its state; owners call invalidate after the state changes.
/// </summary>
public class UIToggleChangeLabelColor : MonoBehaviour
{
	public Color m_onColor = Color.white;
	public Color m_offColor = Color.gray;

	public void invalidate()
	{
		Color color = GetComponent<UIToggle>().value ? m_onColor : m_offColor;
		foreach (UILabel label in GetComponentsInChildren<UILabel>(true))
		{
			label.color = color;
		}
	}
}
