using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Drop-down list: the menu button opens the item list, and picking an item shows its text on the
/// menu and hands the item to the change callback. Items are copies of the list's "Item" child.
/// </summary>
public class BetterDropDownMenu : MonoBehaviour
{
	System.Action<BetterDropDownItemRenderer> m_onChange;
	List<BetterDropDownItemRenderer> m_items = new List<BetterDropDownItemRenderer>();

	UILabel m_label;
	UIGrid m_list;
	BetterDropDownItemRenderer m_template;

	public void Init(System.Action<BetterDropDownItemRenderer> onChange)
	{
		m_onChange = onChange;
		m_label = transform.FindChild("Label").GetComponent<UILabel>();
		m_list = transform.FindChild("List").GetComponent<UIGrid>();
		m_template = m_list.transform.FindChild("Item").GetComponent<BetterDropDownItemRenderer>();
		m_template.gameObject.SetActive(false);
		m_list.gameObject.SetActive(false);

		GetComponent<NoblessButton>().setMethod(gameObject, "OnClickMenu");
	}

	public void Clear()
	{
		for (int i = 0; i < m_items.Count; i++)
		{
			Destroy(m_items[i].gameObject);
		}
		m_items.Clear();
	}

	public void Add(int index, string text)
	{
		GameObject go = Instantiate(m_template.gameObject) as GameObject;
		go.transform.parent = m_list.transform;
		go.transform.localScale = Vector3.one;
		go.SetActive(true);

		BetterDropDownItemRenderer item = go.GetComponent<BetterDropDownItemRenderer>();
		item.SetData(this, index, text);
		m_items.Add(item);
		m_list.Reposition();
	}

	/// <summary>
	/// Shows the first item on the menu and closes the list, without calling the callback.
	/// </summary>
	public void Reset()
	{
		m_label.text = m_items.Count > 0 ? m_items[0].Text : string.Empty;
		m_list.gameObject.SetActive(false);
	}

	public void OnSelect(BetterDropDownItemRenderer item)
	{
		m_label.text = item.Text;
		m_list.gameObject.SetActive(false);
		m_onChange(item);
	}

	void OnClickMenu()
	{
		m_list.gameObject.SetActive(!m_list.gameObject.activeSelf);
	}
}
