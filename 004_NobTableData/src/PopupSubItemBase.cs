/*
 * Base class for sub-item popups. UiInit collects every LightWeightSlot beneath the popup,
 * including inactive ones, and initializes each one in child order. SetSlotData then fills the
 * slots by index. Closing hides the popup and dispatches a "close" event that carries the popup
 * itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PopupSubItemBase : UnionAssets.FLE.EventDispatcher
{
    protected ItemScrollView m_ItemScrollList;
    protected List<LightWeightSlot> m_SlotList;

    public virtual void UiInit(ItemScrollView scroll)
    {
        m_SlotList = new List<LightWeightSlot>(gameObject.transform.GetComponentsInChildren<LightWeightSlot>(true));

        for(int i = 0; i < m_SlotList.Count; i++)
        {
            m_SlotList[i].UiInit();
        }

        if(transform.FindChild("BtnClose"))
        {
            transform.FindChild("BtnClose").GetComponent<NoblessButton>().setMethod(gameObject, "OnClickClose", string.Empty, string.Empty);
        }

        m_ItemScrollList = scroll;
    }

    public virtual void SetActive(bool b)
    {
        gameObject.SetActive(b);
    }
    
    public virtual void SetSlotData(int idx, ItemData data, bool requireHilight)
    {
        // An index at or past the slot count is logged and otherwise ignored.
        if(idx >= m_SlotList.Count)
        {
            Debuger.LogError("count over : " + idx + ", " + m_SlotList.Count);
            return;
        }

        m_SlotList[idx].SetData(data);
    }

    protected void OnClickClose()
    {
        SetActive(false);
        dispatch("close", this);
    }
}
