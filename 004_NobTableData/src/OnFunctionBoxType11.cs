/*
 * Lists reward entries in a scrolling grid of rows, each row holding a slot and a label with a
 * name and an amount. Init makes the row already in the grid both the template and the first pool
 * entry, and gives it a half-scale slot named "slot". Set grows the pool by cloning that template
 * until there is a row for every entry, and it never shrinks the pool. It then clears and hides
 * every row, fills and shows one row per entry, and opens the box.
 */
using UnityEngine;
using NobTableData;
using System.Collections.Generic;

public class OnFunctionBoxType11 : MonoBehaviour
{
    Transform m_transform;

    // 제목
    UILabel m_lbTitle;

    // 스크롤 영역
    UIScrollView m_scrollView;

    // UI Grid(복사할 프리펩이 있을 곳)
    UIGrid m_grid;

    // 슬롯 데이터 - SlotData
    List<GameObject> m_goodsDataList;

    // 프리팹 정보 : 슬롯이 모자를 경우 복사한다.
    GameObject m_child;

    public void Init()
    {
        m_transform = transform;

        m_scrollView = m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();

        m_grid = m_transform.FindChild("ScrollView/Grid").GetComponent<UIGrid>();
        m_child = m_grid.transform.FindChild("Goods").gameObject;

        // The slot is added to the template before any clone is made, so every clone already
        // carries the child "slot" that Set looks up.
        GameObject slotGo = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        slotGo.name = "slot";
        slotGo.transform.parent = m_child.transform;
        slotGo.transform.localPosition = new Vector3(-150, 0, 0);
        slotGo.transform.localScale = Vector3.one * 0.5f;
        slotGo.GetComponent<SlotData>().Init();
        m_goodsDataList = new List<GameObject>();
        m_goodsDataList.Add(m_child);

        // 제목
        m_lbTitle = m_transform.FindChild("lbTitle").GetComponent<UILabel>();
        
        // 작게 잡힘 방지
        m_scrollView.disableDragIfFits = true;

        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public void Set(List<RewardTableData> datas, string title)
    {
        // Drag amounts of 0 put the view back at its start before the rows change.
        m_scrollView.SetDragAmount(0f, 0f, false);

        // 슬롯이 모자를 경우
        if (m_goodsDataList.Count < datas.Count)
        {
            for (int i = m_goodsDataList.Count; i < datas.Count; i++)
            {
                GameObject newGoods = (GameObject)Instantiate(m_child);
                newGoods.transform.parent = m_grid.transform;
                newGoods.transform.localScale = Vector3.one;

                // Each clone has its own copy of SlotData, so each one is initialised here.
                newGoods.transform.FindChild("slot").GetComponent<SlotData>().Init();

                m_goodsDataList.Add(newGoods);
            }
        }

        // SlotSet
        m_grid.Reposition();
        m_scrollView.ResetPosition();
        m_scrollView.SetDragAmount(0f, 0f, false);

        // Rows left over from a longer earlier list are cleared and stay hidden.
        for (int i = 0; i < m_goodsDataList.Count; i++)
        {
            m_goodsDataList[i].transform.FindChild("slot").GetComponent<SlotData>().Reset();
            m_goodsDataList[i].transform.FindChild("lbGoodsValue").GetComponent<UILabel>().text = string.Empty;
            m_goodsDataList[i].SetActive(false);
        }

        for (int i = 0; i < datas.Count; i++)
        {
            SlotData slotScript = m_goodsDataList[i].transform.FindChild("slot").GetComponent<SlotData>();
            UILabel label = m_goodsDataList[i].transform.FindChild("lbGoodsValue").GetComponent<UILabel>();

            string goodsName = string.Empty;
            bool hasAmount = true;

            if (datas[i].category.Equals(NobDefine.ITEM_CATEGORY.Character))
            {
                CharData charData = new CharData(datas[i].itemIndex);

                slotScript.SetCharData(charData, false);

                goodsName = charData.tableData.name;
                hasAmount = false;
            }
            else
            {
                ItemData itemData = new ItemData(datas[i].itemIndex);
                // The item amount is set to the maximum, so an entry with maxAmount 1 shows only
                // its name.
                itemData.amount = datas[i].maxAmount;

                slotScript.SetItemData(itemData, false, false, true);

                goodsName = itemData.tableData.name;
                hasAmount = (itemData.amount > 1) ? true : false;
            }

            // A fixed amount is shown once and a range as min~max: min 1 and max 3 give the name,
            // a space and "1~3". Characters never show an amount.
            if (datas[i].minAmount == datas[i].maxAmount)
                label.text = hasAmount ? goodsName + " " + Util.NumToCommaStr(datas[i].maxAmount) : goodsName;
            else
                label.text = hasAmount ? goodsName + " " + Util.NumToCommaStr(datas[i].minAmount) + "~" + Util.NumToCommaStr(datas[i].maxAmount) : goodsName;

            m_goodsDataList[i].SetActive(true);
        }

        // Title
        m_lbTitle.text = LanguageManager.GetText(title);

        // 작게 잡힘 방지
        m_scrollView.disableDragIfFits = true;

        NGUITools.SetActive(m_transform.gameObject, true);
    }
}
