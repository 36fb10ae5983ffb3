/*
 * Fills and shows an info panel for one stone item: name, set effect, option lines and an item
 * slot. Init caches the labels, creates the slot and hides the panel. set fills the panel and
 * shows it, and close hides it again.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoneInfoBox : MonoBehaviour
{
    private Transform m_transform;
    private UILabel m_name;
    private UILabel m_setValue;
    private List<UILabel> list_value;
    SlotData m_slotData;
	public void Init ()
    {
        m_transform = this.transform;
        m_name = m_transform.FindChild("name").GetComponent<UILabel>();
        m_setValue = m_transform.FindChild("setEffect/value").GetComponent<UILabel>();
        list_value = new List<UILabel>();
        // Labels are named value1 to value5, so at most five option lines can be shown.
        for (int i = 1; i < 6; i++)
        {
            list_value.Add(m_transform.FindChild("value" + i).GetComponent<UILabel>());
        }

        //슬롯
        UnityEngine.Object prefab = ResourcesLoader.Load("UI/Common/Slot");
        GameObject newObj = GameObject.Instantiate(prefab) as GameObject;

        newObj.name = "item_slot";
        newObj.transform.parent = m_transform;
        newObj.transform.localPosition = new Vector3(-250, 30, 0);
        newObj.transform.localScale = Vector3.one;

        // The new slot is found again by the name it was just given.
        m_slotData = m_transform.FindChild("item_slot").GetComponent<SlotData>();
        m_slotData.Init(true, null, "empty", false);

        NGUITools.SetActive(m_transform.gameObject, false);
	}

    public void set(ItemData itemData)
    {
        if (itemData == null) return;

        for( int i=0;i<list_value.Count;i++)
            list_value[i].text = string.Empty;

        // The name is wrapped in an NGUI colour tag, and [-] restores the previous colour after
        // it.
        m_name.text = itemData.tableData.name == null ? "data not found" : Util.CombineString(new string[] { "[E6DFB9]",itemData.tableData.name,"[-]" });

        NobTableData.ItemSetData table = WorldData.Instance.m_tableLoader.GetItemSetData(itemData.tableData.setIndex);
        // The set rate is a fraction: 0.05 becomes 5 and is shown as 5.00.
        m_setValue.text = string.Format(LanguageManager.GetText("UiText_254"),table.count, Util.GetStatTitleName(table.statType), (table.increaseAbilityRate * 100).ToString("N2"));

        // Option i goes to label i, so optionList must hold no more than five entries.
        for (int i = 0; i < itemData.optionList.Count; i++)
        {
            list_value[i].text = Util.GetMakeStringBloodStone(itemData, i);
        }

        m_slotData.SetItemData(itemData, false, false, true);

        NGUITools.SetActive(m_transform.gameObject, true);
    }

    public void close()
    {
        NGUITools.SetActive(m_transform.gameObject, false);
    }
}
