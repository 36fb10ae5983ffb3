/*
 * Runs a sell popup for sub items. The player picks items in a scroll list, and their data is
 * mirrored into the popup's own slots along with a running gold total. ChangeEvent vets each pick,
 * OnClickAutoSelect fills the remaining room, OnClicKCancel drops an item through its popup slot,
 * and SendSellItem sends the uids. refresh rebuilds m_selectedSlots from the scroll list's
 * selection, and every selection path ends by calling it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PopupSubItemSell : PopupSubItemBase
{
	private List<SlotData> m_selectedSlots = new List<SlotData>();

	private NoblessButton m_btnAutoSelect;

	private NoblessButton m_btnSell;

	private UILabel m_lbSellCost;

	private ItemData lastSelectedMaterialData;
	/// <summary>
	/// The default is replaced in UiInit by the popup slot count, so picks never exceed the visible
	/// slots.
	/// </summary>
	private int MAX_SLOT_COUNT = 10;


	public override void UiInit(ItemScrollView scroll)
	{
		base.UiInit(scroll);
		MAX_SLOT_COUNT = m_SlotList.Count;
		m_lbSellCost = base.transform.FindChild("LabelMoney").GetComponent<UILabel>();
		m_btnSell = base.transform.FindChild("Button_Sell").GetComponent<NoblessButton>();
		m_btnSell.setMethod(base.gameObject, "SendSellItem", string.Empty, string.Empty);
		m_btnAutoSelect = base.transform.FindChild("Button_AutoRegister").GetComponent<NoblessButton>();
		m_btnAutoSelect.setMethod(base.gameObject, "OnClickAutoSelect", string.Empty, string.Empty);
		for (int i = 0; i < m_SlotList.Count; i++)
		{
			// Clicking any popup slot routes by name to OnClicKCancel.
			m_SlotList[i].SetMetrod(base.gameObject, "OnClicKCancel");
		}
	}

	private void OnClicKCancel(GameObject obj)
	{
		ItemData data = obj.GetComponent<LightWeightSlot>().m_data;
		if (data != null)
		{
			// The scroll-list slot is found by the item's dataIndex, and refresh rebuilds the
			// popup afterwards.
			m_selectedSlots.Remove(m_ItemScrollList.GetSlotByDataInex(data.dataIndex).GetComponent<SlotData>());
			m_ItemScrollList.RemoveSelectedSlot(data);
		}
		refresh();
	}

	public override void SetActive(bool b)
	{
		// Selection is wiped on both showing and hiding.
		removeslotAll();
		m_ItemScrollList.RemoveSelectedSlotAll();
		m_ItemScrollList.UpdateItemSlot(true);
		Singleton<WorldData>.Instance.StartCoroutine(m_ItemScrollList.ResetScrollPosition());
		m_ItemScrollList.SetReposition();
		this.refresh();
		base.SetActive(b);
	}

	private void removeslotAll()
	{
		for (int i = 0; i < m_SlotList.Count; i++)
		{
			m_SlotList[i].SetData(null);
		}
		m_selectedSlots.Clear();
	}

	public void ChangeEvent()
	{
		bool enableChange = true;

		// Picking an already-selected item again deselects it.
		if (m_selectedSlots.Contains(m_ItemScrollList.LastSelectedSlot))
		{
			m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());

			Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease", 0f, 1f);
			enableChange = false;
		}
		else if (m_ItemScrollList.GetSelectedSlots().Count > MAX_SLOT_COUNT)
		{
			m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());

			CommonMsgBox.ShowToastMessage("더 이상 선택 할 수 없습니다.");
		}
		else if (m_ItemScrollList.LastSelectedSlot != null)
		{
			lastSelectedMaterialData = m_ItemScrollList.LastSelectedSlot.GetItemData();

			lastSelectedMaterialData = m_ItemScrollList.LastSelectedSlot.GetItemData();
			if (lastSelectedMaterialData != null)
			{
				// Enchanted items and items of grade A or higher are deselected first and re-added
				// only if the confirm button calls AddMaterialData; the return skips refresh.
				if (lastSelectedMaterialData.enchant_exp != 0 || lastSelectedMaterialData.enchant_lv != 0)
				{
					m_ItemScrollList.RemoveSelectedSlot(lastSelectedMaterialData);
					enableChange = false;
					CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("soulweapon_28"), 26, base.gameObject, "AddMaterialData", null, "CloseWindow", UIWidget.Pivot.Center);
					return;
				}
			}

			if (lastSelectedMaterialData != null)
			{
				if (lastSelectedMaterialData.tableData.grade >= NobDefine.ITEM_GRADE.A)
				{
					m_ItemScrollList.RemoveSelectedSlot(lastSelectedMaterialData);
					enableChange = false;
					CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("soulweapon_26"), 26, base.gameObject, "AddMaterialData", null, "CloseWindow", UIWidget.Pivot.Center);
					return;
				}
			}
		}
		
		refresh();
	}
	private void AddMaterialData()
	{
		CommonMsgBox.close();
		Singleton<SoundManager>.Instance.PlayUISound("ui_itemequip", 0f, 1f);
		m_ItemScrollList.AddSelectedSlot(lastSelectedMaterialData);
		refresh();
	}
	private void refresh()
	{
		// Worked total: items with sellGold 100 and 250 show 350.
		m_selectedSlots = new List<SlotData>(m_ItemScrollList.GetSelectedSlots());
		int moneyValue = 0;
		for (int i = 0; i < m_selectedSlots.Count; i++)
		{
			ItemData item = m_selectedSlots[i].GetItemData();

			// Slot i is filled directly because the selection count cannot exceed
			// m_SlotList.Count.
			m_SlotList[i].SetData(item);

			moneyValue += item.tableData.sellGold;
		}

		// Slots beyond the selection are cleared so removed items disappear.
		for (int i = m_selectedSlots.Count; i < m_SlotList.Count; i++)
		{
			m_SlotList[i].SetData(null);
		}

		m_lbSellCost.text = Util.NumToCommaStr(moneyValue);
	}

	private void OnClickAutoSelect()
	{
		if (m_selectedSlots.Count >= MAX_SLOT_COUNT)
		{
			CommonMsgBox.ShowToastMessage("더 이상 선택 할 수 없습니다.");
			return;
		}

		List<SlotData> list = new List<SlotData>();
		List<SlotData> tempList = m_ItemScrollList.GetSlotList();

		int cnt = 0;
		for (int i = 0; i < tempList.Count; i++)
		{
			SlotData slot = tempList[i];
			ItemData item = slot.GetItemData();

			// Auto-select skips selected, enchanted and grade A or higher items, the same ones
			// ChangeEvent asks about.
			if (m_selectedSlots.Contains(slot) == false && item.enchant_exp == 0 && item.enchant_lv == 0 &&  item.tableData.grade < NobDefine.ITEM_GRADE.A)
			{
				list.Add(slot);
			}
		}
		// Ascending by grade, then by tableIndex, so the lowest grades fill first.
		list.Sort(delegate(SlotData d1, SlotData d2)
        {
            if(d1.GetItemData().tableData.grade.Equals(d2.GetItemData().tableData.grade))
            {
                return d1.GetItemData().tableIndex.CompareTo(d2.GetItemData().tableIndex);
            }
            return d1.GetItemData().tableData.grade.CompareTo(d2.GetItemData().tableData.grade);
        });

		for (int i = 0; i < list.Count; i++)
		{
			SlotData slot = list[i];
			ItemData item = slot.GetItemData();
			m_selectedSlots.Add(slot);
			m_ItemScrollList.AddSelectedSlot(item);
			cnt++;
			// Stops when full, e.g. with 7 picked and a limit of 10, 3 are added.
			if (m_selectedSlots.Count >= MAX_SLOT_COUNT)
			{
				break;
			}
		}

		// A toast appears if nothing qualified.
		if (cnt == 0)
		{
			CommonMsgBox.ShowToastMessageByStringKey("soulweapon_24");
		}

		refresh();
	}

	private void StartSellItem()
    {
	}

	private void SendSellItem()
	{
		// An empty selection never reaches the server.
		if (m_selectedSlots.Count == 0)
		{
			m_ItemScrollList.SetReposition();
			CommonMsgBox.ShowToastMessage("판매 할 재료를 선택 해주세요.");
			return;
		}

		noblesse.Request req = new noblesse.Request();
		req.command = (noblesse.Request.Command) 13020002;
		req.sell_item = new noblesse.Request.SellItem();
		req.sell_item.inven_type = (int) NobDefine.INVENTORY_TYPE.SubItem;
		for (int i = 0; i < m_selectedSlots.Count; i++)
		{
			req.sell_item.uid_list.Add(m_selectedSlots[i].GetItemData().dataIndex);
		}
		Singleton<NetWork.NetworkManager>.Instance.Send(req, new Action<noblesse.Response>(this.OnReceveSellItem), new Action<noblesse.Response>(this.OnReceveSellItem), true);
    }
	
	private void OnReceveSellItem(noblesse.Response res)
    {
		// The same handler serves failure too, so the sale is applied only on SUCCESS.
		CommonMsgBox.close();
		if (res.result != noblesse.Response.Result.SUCCESS)
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
			return;
		}

		// Each sold item leaves both the inventory and the scroll list before the gold from the
		// response is added.
		for (int i = 0; i < m_selectedSlots.Count; i++)
		{
			ItemData item = m_selectedSlots[i].GetItemData();

			Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.SubItem, item.dataIndex);
			m_ItemScrollList.RemoveSlotData(item.dataIndex);
		}
		m_selectedSlots.Clear();

		Singleton<SoundManager>.Instance.PlayUISound("ui_gold", 0f, 1f);
		Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, res.sell_item.money);
		CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_313"), res.sell_item.money));
		m_ItemScrollList.RemoveSelectedSlotAll();
		m_ItemScrollList.UpdateItemSlot(true);
		Singleton<WorldData>.Instance.StartCoroutine(m_ItemScrollList.ResetScrollPosition());
		m_ItemScrollList.SetReposition();
		refresh();
	}
}
