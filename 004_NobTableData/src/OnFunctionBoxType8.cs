/*
 * Lists reward entries in a scrolling grid, one row per entry, and reuses a pool of rows. Init
 * turns the grid's existing Goods child into a template row by adding a half-scale slot named
 * "slot" on the HighUI layer, and makes that row the first in the pool. Each Set clones the
 * template until the pool covers the data, resets every row, fills the first rows from the data
 * and shows the panel. The pool only grows.
 */
using UnityEngine;

using System.Collections.Generic;

public class OnFunctionBoxType8 : MonoBehaviour
{

    Transform m_transform;
    UIScrollView m_scrollView;
    UIGrid m_grid;
    GameObject m_child;
    /// <summary>
    /// Index 0 is the template row itself. Later entries are clones parented under the grid.
    /// </summary>
    List<GameObject> m_goodsDataList;

    UILabel m_lbTitle;

	public void Init ()
    {
        m_transform = transform;
        m_scrollView = m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
        m_grid = m_transform.FindChild("ScrollView/Grid").GetComponent<UIGrid>();
        m_child = m_grid.transform.FindChild("Goods").gameObject;
        
        GameObject obj = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        // Clones find their slot by this name, so it must match the FindChild("slot") lookups in
        // Set.
        obj.name = "slot";
        obj.transform.parent = m_child.transform;
        obj.transform.localPosition = new Vector3(-150f, 0f, 0f);
        obj.transform.localScale = Vector3.one * 0.5f;
        obj.GetComponent<SlotData>().Init(true, null, "empty");
        LayerManager.ChangeLayers(obj, "HighUI");

        m_goodsDataList = new List<GameObject>();
        m_goodsDataList.Add(m_child);

        m_lbTitle = m_transform.FindChild("lbTitle").GetComponent<UILabel>();

        m_scrollView.disableDragIfFits = true;
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public void Set(List<noblesse.Common.ItemInfo> datas)
    {
        // Example: a pool of 1 row and 3 entries clones 2 rows, giving 3 rows. A later call with 2
        // entries reuses them. Each clone copies the template's slot, which is initialized again.
        if(m_goodsDataList.Count < datas.Count)
        {
            for(int i = m_goodsDataList.Count; i < datas.Count; i++)
            {
                GameObject obj = Instantiate(m_child) as GameObject;
                obj.transform.parent = m_grid.transform;
                obj.transform.localScale = Vector3.one;
                obj.transform.FindChild("slot").GetComponent<SlotData>().Init(true, null, "empty");
                m_goodsDataList.Add(obj);
            }
        }

        // This overload leaves every pooled row active, so rows beyond the data stay visible and
        // are only emptied by the reset below.
        for(int i = 0; i < m_goodsDataList.Count; i++)
        {
            m_goodsDataList[i].SetActive(true);
        }

        m_grid.Reposition();
        m_scrollView.ResetPosition();
        m_scrollView.SetDragAmount(0f, 0f, false);

        for(int i = 0; i < m_goodsDataList.Count; i++)
        {
            m_goodsDataList[i].transform.FindChild("slot").GetComponent<SlotData>().Reset();
            m_goodsDataList[i].transform.FindChild("lbGoodsValue").GetComponent<UILabel>().text = string.Empty;
        }

        string str;

        for(int i = 0; i < datas.Count; i++)
        {
            SlotData slotData = m_goodsDataList[i].transform.FindChild("slot").GetComponent<SlotData>();
            UILabel lbValue = m_goodsDataList[i].transform.FindChild("lbGoodsValue").GetComponent<UILabel>();
            str = string.Empty;
            // Characters and items are both built from item_id and fill the slot through different
            // SlotData calls.
            if(datas[i].is_character)
            {
                CharData charData = new CharData(datas[i].item_id);
                slotData.SetCharData(charData, false, false, false);
                str = charData.tableData.name;
            }
            else
            {
                ItemData itemData = new ItemData(datas[i].item_id);
                // The amount is zeroed before the slot is filled, and the quantity goes into the
                // label instead.
                itemData.amount = 0;
                slotData.SetItemData(itemData, false, false, true);
                str = itemData.tableData.name;
            }

            // A count above 1 appends " x " and the formatted count, as in "Name x 3". A count of
            // 1 or less shows the name only.
            if(datas[i].item_cnt > 1)
            {
                lbValue.text = Util.CombineString(str, " x ", Util.NumToCommaStr(datas[i].item_cnt));
            }
            else
            {
                lbValue.text = str;
            }
        }

        m_lbTitle.text = LanguageManager.GetText("UiText_631");
        m_scrollView.disableDragIfFits = true;
        NGUITools.SetActive(m_transform.gameObject, true);
    }

    /// <summary>
    /// Unlike the other overload, this one hides every row first and reactivates only the rows it
    /// fills. It always appends the amount, even when the amount is 1.
    /// </summary>
    public void Set(List<ItemData> datas)
    {
        if(m_goodsDataList.Count < datas.Count)
        {
            for(int i = m_goodsDataList.Count; i < datas.Count; i++)
            {
                GameObject obj = Instantiate(m_child) as GameObject;
                obj.transform.parent = m_grid.transform;
                obj.transform.localScale = Vector3.one;
                obj.transform.FindChild("slot").GetComponent<SlotData>().Init(true, null, "empty");
                m_goodsDataList.Add(obj);
            }
        }

        m_grid.Reposition();
        m_scrollView.ResetPosition();
        m_scrollView.SetDragAmount(0f, 0f, false);

        for(int i = 0; i < m_goodsDataList.Count; i++)
        {
            m_goodsDataList[i].transform.FindChild("slot").GetComponent<SlotData>().Reset();
            m_goodsDataList[i].transform.FindChild("lbGoodsValue").GetComponent<UILabel>().text = string.Empty;
            
            m_goodsDataList[i].gameObject.SetActive(false);
        }

        for(int i = 0; i < datas.Count; i++)
        {
            SlotData slotData = m_goodsDataList[i].transform.FindChild("slot").GetComponent<SlotData>();
            UILabel lbValue = m_goodsDataList[i].transform.FindChild("lbGoodsValue").GetComponent<UILabel>();

            ItemData itemData = new ItemData(datas[i].tableIndex);
            itemData.amount = 0;
            slotData.SetItemData(itemData, false, false, true);
            lbValue.text = Util.CombineString(itemData.tableData.name, " x ", Util.NumToCommaStr(datas[i].amount));
            
            m_goodsDataList[i].gameObject.SetActive(true);
        }
        
        m_lbTitle.text = LanguageManager.GetText("UiText_636");
		m_scrollView.disableDragIfFits = true;
        NGUITools.SetActive(m_transform.gameObject, true);
    }
}
