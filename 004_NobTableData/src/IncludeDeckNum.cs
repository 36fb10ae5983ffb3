/*
 * Tints a deck tab. invalidate sets the sprite to a fixed RGB colour and the child Label to
 * m_Selected when the tab is included; otherwise it sets black and m_Normal.
 */
using UnityEngine;

public class IncludeDeckNum : MonoBehaviour {
	public NobDefine.DECK_NUM deckNum;
	public Color m_Normal = Color.gray;
	public Color m_Selected = Color.white;

	public void invalidate(bool isInclude = false)
	{
		if (isInclude)
		{
			transform.GetComponent<UISprite>().color = new Color(0.247f, 0.003f, 1f);
			transform.FindChild("Label").GetComponent<UILabel>().color = m_Selected;
		}
		else
		{
			transform.GetComponent<UISprite>().color = Color.black;
			transform.FindChild("Label").GetComponent<UILabel>().color = m_Normal;
		}
	}
}
