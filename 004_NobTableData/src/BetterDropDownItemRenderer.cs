using UnityEngine;

/// <summary>
/// One entry of a BetterDropDownMenu; Index is the value the menu's owner gave with the text.
/// </summary>
public class BetterDropDownItemRenderer : MonoBehaviour
{
	BetterDropDownMenu m_menu;

	public int Index { get; private set; }
	public string Text { get; private set; }

	public void SetData(BetterDropDownMenu menu, int index, string text)
	{
		m_menu = menu;
		Index = index;
		Text = text;
		transform.FindChild("Label").GetComponent<UILabel>().text = text;
		GetComponent<NoblessButton>().setMethod(gameObject, "OnClickItem");
	}

	void OnClickItem()
	{
		m_menu.OnSelect(this);
	}
}
