/*
 * Item detail popup opened from chat. Init, which is virtual, places a slot prefab at the SlotPos
 * child, binds the name, option and set labels, and binds the close button when there is one.
 * SetData clears and refills the labels from an ItemData and its set entry. Closing either hands
 * the dark backdrop back to an open character popup and hides only this popup, or asks
 * CommonMsgBox to close it.
 */
using UnityEngine;

public class ItemInfoPopup_Chat : MonoBehaviour
{
    private Transform           m_transform;
    private SlotData            m_slotData;
    private UILabel             m_lbItemName;
    private UILabel             m_lbItemOption;
    private UILabel             m_lbItemSetOption;

    private NoblessButton       m_btnClose;

    public virtual void Init() 
    {
        m_transform = transform;

        var slotObj = ResourcesLoader.Load("UI/Common/Slot") as GameObject;
        GameObject slotgo = Instantiate(slotObj) as GameObject;
        slotgo.transform.parent = m_transform;
        // The slot copies the position of the SlotPos marker, so the layout comes from the prefab.
        slotgo.transform.localPosition = transform.FindChild("SlotPos").localPosition;
        slotgo.transform.localScale = Vector3.one;
        m_slotData = slotgo.GetComponent<SlotData>();
        m_slotData.Init(true, null, "empty");

        m_lbItemName = m_transform.FindChild("LabelItemName").GetComponent<UILabel>();
        m_lbItemOption = m_transform.FindChild("LabelItemDesc").GetComponent<UILabel>();
        m_lbItemSetOption = m_transform.FindChild("LabelItemSetDesc").GetComponent<UILabel>();

        // The close button is optional; without it, no close handler is bound.
        if(m_transform.FindChild("btnClose"))
        {
            m_btnClose = m_transform.FindChild("btnClose").GetComponent<NoblessButton>();
            m_btnClose.setMethod(this.gameObject, "OnClickClose","","");
        }
    }

    public void SetData(ItemData itemData)
    {
        NobTableData.ItemSetData itemSetData = Singleton<WorldData>.Instance.m_tableLoader.GetItemSetData(itemData.tableData.setIndex);

        // NGUI colour tags tint the name, and [-] ends the tint.
        m_lbItemName.text = Util.CombineString("[E6DFB9]", itemData.tableData.name, "[-]");
        m_slotData.SetItemData(itemData, false, false, true);
        // Both option labels are cleared first, so an item without a set shows no leftover set
        // text from an earlier item.
        m_lbItemOption.text = string.Empty;
        m_lbItemSetOption.text = string.Empty;

        // Equipment shows its generated option string; every other category shows the table
        // description.
        if(itemData.tableData.category == NobDefine.ITEM_CATEGORY.Equip)
        {
            m_lbItemOption.text = Util.GetMakeStringBloodStone(itemData);
        }
        else
        {
            m_lbItemOption.text = itemData.tableData.desc; 
        }

        if(itemSetData != null)
        {
            // The set rate is shown as a percentage with two decimals, e.g. 0.125 becomes 12.50.
            m_lbItemSetOption.text = string.Format(LanguageManager.GetText("UiText_254"), itemSetData.count, Util.GetStatTitleName(itemSetData.statType), (itemSetData.increaseAbilityRate * 100.0f).ToString("N2"));
        }
    }

    private void OnClickClose()
    {
        // With the character popup open, the dark backdrop is reparented under it, toggled off and
        // on around the move, and only this popup is hidden.
        if (CommonMsgBox.instance.m_CharInfoPopup.gameObject.activeSelf)
        {
            CommonMsgBox.instance.m_dark.gameObject.SetActive(false);
            CommonMsgBox.instance.m_dark.parent = CommonMsgBox.instance.m_CharInfoPopup.transform;
            CommonMsgBox.instance.m_dark.gameObject.SetActive(true);
            m_transform.gameObject.SetActive(false);
        }
        else
        {
            CommonMsgBox.instance.CloseChattingItemInfoPopup();
        }
    }
}
