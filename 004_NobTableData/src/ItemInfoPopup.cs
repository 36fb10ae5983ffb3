/*
 * Shows a reward's item name, icon slot, quantity and description. Init must run before SetData:
 * it finds the child labels, creates a slot prefab inside the popup and binds the close button by
 * method name. SetData fills these from the item table, formatting a single amount or a range.
 * Closing is handed to CommonMsgBox.
 */
using UnityEngine;

public class ItemInfoPopup : MonoBehaviour
{
    private UILabel m_lbItemName;

    private SlotData m_slot;

	private GameObject m_itemCountGroup;

    private UILabel m_lbItemCount;

    private UILabel m_lbItemDesc;

    private NoblessButton btnClose;


    // Use this for initialization
    public void Init() 
    {
        m_lbItemName = transform.FindChild("LabelItemName").GetComponent<UILabel>();

        var slotObj = ResourcesLoader.Load("UI/Common/Slot") as GameObject;
        GameObject slotgo = Instantiate(slotObj) as GameObject;

        slotgo.transform.parent = this.transform;
        slotgo.transform.localPosition = new Vector3(-140f, 86f, 0f);
        slotgo.transform.localScale = Vector3.one;

        m_slot = slotgo.GetComponent<SlotData>();
        // The slot starts out empty until SetData assigns the item.
        m_slot.Init(true, null, "empty");

		m_itemCountGroup = transform.FindChild("ItemCountGroup").gameObject;
        m_lbItemCount = m_itemCountGroup.transform.FindChild("LabelValue").GetComponent<UILabel>();

        m_lbItemDesc = transform.FindChild("LabelItemDesc").GetComponent<UILabel>();

		btnClose = transform.FindChild("btnClose").GetComponent<NoblessButton>();
		// The button calls OnClickClose on this object by name, so renaming the method silently
		// unbinds it.
		btnClose.setMethod(this.gameObject, "OnClickClose", "","");
    }

    public void SetData(NobTableData.RewardTableData data)
    {
        NobTableData.ItemTableData item_data = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(data.itemIndex);

        m_lbItemName.text = item_data.name;
		m_slot.SetItemData(new ItemData(data.itemIndex), false, false, true);

        string countStr = string.Empty;

        // Equal bounds show one amount, e.g. 3 and 3 fill UiText_336 with 3. Otherwise UiText_337
        // gets the range, e.g. 1 and 5.
        if(data.minAmount.Equals(data.maxAmount))
        {
            // Amounts are turned into text through Util.IntToStrBySpecificCulture before they go
            // into the template.
            countStr = string.Format(LanguageManager.GetText("UiText_336"), Util.IntToStrBySpecificCulture(data.maxAmount));
        }
        else
        {
            countStr = string.Format(LanguageManager.GetText("UiText_337"), Util.IntToStrBySpecificCulture(data.minAmount), Util.IntToStrBySpecificCulture(data.maxAmount));
        }

        m_lbItemCount.text = countStr;

		// Items with no table option string show their description; otherwise the stat title and
		// its value are shown.
		if(Util.GetTableOptionString(item_data) == null)
		{
        	m_lbItemDesc.text = item_data.desc;
        }
        else
        {
        	m_lbItemDesc.text = Util.GetMakeStringBloodStone(new ItemData(data.itemIndex), 0);
        }
    }

    private void OnClickClose()
    {
        var msgBox = CommonMsgBox.instance;
        // The popup does not deactivate itself; CommonMsgBox closes it.
        msgBox.CloseItemRewardInfoPopup();
    }
}
