/*
 * Runs a two-slot combine popup for sub items. Slot 0 holds the target item and slot 1 holds one
 * material picked from a scroll list of other sub items of the same grade. SetSlotData with index
 * 0 records the target and its grade's upgrade row, and refresh fills the scroll list. ChangeEvent
 * then vets each pick in that list, and Draw mirrors the picked slot into slot 1. Confirmation
 * boxes call AddMaterialData or Send back by name, and OnRecive applies the server's combine
 * result to player data.
 */
using System.Collections.Generic;
using UnityEngine;

public class PopupSubItemMix : PopupSubItemBase
{

	private List<SubweaponItemInfoLabelGroup> m_lbGroups;

	private UILabel m_lbCost;

	private NoblessButton m_btn;

	private ItemData m_data;

	/// <summary>
	/// Highlight flag saved when slot 0 is set, reused whenever the target is redrawn.
	/// </summary>
	private bool m_requireHilight;

	/// <summary>
	/// Scroll-list slot currently shown as the material; null means none is chosen, which
	/// OnClickBtn refuses.
	/// </summary>
	private SlotData m_selectedSlot;

	/// <summary>
	/// Holds a material while its confirm box is open, so AddMaterialData can re-add it after
	/// ChangeEvent deselected it.
	/// </summary>
	private ItemData lastSelectedMaterialData;
	/// <summary>
	/// Row looked up by the target's grade; its CombineValue is shown as the combine cost.
	/// </summary>
	private NobTableData.SubItemUpgradeTableData m_UpgradeData;

	private GameObject m_objEmptySlot;

	private UISprite m_objEmptySlotRank;

	public override void UiInit(ItemScrollView scroll)
	{
		base.UiInit(scroll);

		// The true argument includes inactive children; the list is indexed by the slot index
		// passed to SetSlotData.
		m_lbGroups = new List<SubweaponItemInfoLabelGroup>(base.transform.GetComponentsInChildren<SubweaponItemInfoLabelGroup>(true));
		for (int i = 0; i < m_lbGroups.Count; i++)
		{
			m_lbGroups[i].UiInit();
		}
		m_objEmptySlot = base.transform.FindChild("empty").gameObject;
		m_objEmptySlotRank = m_objEmptySlot.transform.FindChild("Rank").GetComponent<UISprite>();
		m_lbCost = base.transform.FindChild("LabelMoney").GetComponent<UILabel>();
		m_btn = base.transform.FindChild("Btn").GetComponent<NoblessButton>();
		// The handler is given by name as a string, so renaming OnClickBtn means updating this
		// string.
		m_btn.setMethod(base.gameObject, "OnClickBtn", string.Empty, string.Empty);

		m_selectedSlot = null;
	}

	public override void SetSlotData(int idx, ItemData data, bool requireHilight)
	{
		base.SetSlotData(idx, data, m_requireHilight);
		m_lbGroups[idx].Draw(data, m_requireHilight);

		// Only setting slot 0 resets state: new target, its upgrade row, an empty slot 1 and no
		// chosen material.
		if (idx == 0)
		{
			m_data = data;
			m_requireHilight = requireHilight;
			Singleton<WorldData>.Instance.m_tableLoader.SubItemUpgradeTableDataDic.TryGetValue((int)data.tableData.grade, out m_UpgradeData);
			base.SetSlotData(1, null, false);

			// Sprite name is "Rank0" plus the grade number, e.g. grade 3 gives "Rank03".
			m_objEmptySlotRank.spriteName = Util.CombineString(new string[] { "Rank0", ((int) data.tableData.grade).ToString() });
			m_objEmptySlotRank.MakePixelPerfect();

			m_selectedSlot = null;
		}
		// refresh reads m_data, so slot 0 must be set before any other index.
		refresh();
	}

	public void ChangeEvent()
	{
		bool enableChange = true;

		// Picking the material already shown deselects it; enableChange false sends control to
		// Draw instead of AddMaterialData.
		if (m_selectedSlot == m_ItemScrollList.LastSelectedSlot)
		{
			m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());

			Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease", 0f, 1f);
			enableChange = false;
		}
		//자기자신 이외에는 하나만 선택 가능하므로.
		else if (m_ItemScrollList.GetSelectedSlots().Count > 1)
		{
			m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());

			CommonMsgBox.ShowToastMessage("더 이상 선택 할 수 없습니다.");
		}
		else if (m_ItemScrollList.LastSelectedSlot != null)
		{
			lastSelectedMaterialData = m_ItemScrollList.LastSelectedSlot.GetItemData();

			ItemData data = lastSelectedMaterialData;
			if (data != null)
			{
				// A material with any enchant exp or level is deselected first and re-added only
				// if the box's confirm button calls AddMaterialData.
				if (data.enchant_exp != 0 || data.enchant_lv != 0)
				{
					m_ItemScrollList.RemoveSelectedSlot(data);
					enableChange = false;
					CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("soulweapon_12"), 26, base.gameObject, "AddMaterialData", null, "CloseWindow", UIWidget.Pivot.Center);
					// Returning skips Draw, so the popup stays as it was until the box is
					// answered.
					return;
				}
			}
		}

		if (enableChange)
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_itemequip", 0f, 1f);

			AddMaterialData();
		}
		else
		{
			Draw();
		}
	}

	/// <summary>
	/// Reached directly from ChangeEvent or by name from the confirm box.
	/// </summary>
	private void AddMaterialData()
	{
		CommonMsgBox.close();
		Singleton<SoundManager>.Instance.PlayUISound("ui_itemequip", 0f, 1f);
		m_ItemScrollList.AddSelectedSlot(lastSelectedMaterialData);

		Draw();
	}
	private void Draw()
	{
		// Label group 0 shows the material when one is chosen, otherwise the target.
		m_selectedSlot = m_ItemScrollList.LastSelectedSlot;
		if (m_selectedSlot != null)
		{
			ItemData data = m_selectedSlot.GetItemData();
			base.SetSlotData(1, data, false);
			m_lbGroups[0].Draw(data, false);
		}
		else
		{
			base.SetSlotData(1, null, false);
			base.SetSlotData(0, m_data, m_requireHilight);
			m_lbGroups[0].Draw(m_data, m_requireHilight);
		}
	}

	private void refresh()
	{
		// Candidates are sub items of the target's grade except the target itself, matched by
		// dataIndex, e.g. a grade B target lists every other grade B item.
		List<ItemData> list = new List<ItemData>(Singleton<WorldData>.Instance.m_playerData.GetItemList(NobDefine.INVENTORY_TYPE.SubItem).Values);
		List<ItemData> list2 = new List<ItemData>();
		for (int i = 0; i < list.Count; i++)
		{
			ItemData item = list[i];

			if (m_data.tableData.grade == item.tableData.grade && m_data.dataIndex != item.dataIndex)
			{
				list2.Add(item);
			}
		}

		// Clearing the selection before swapping the list leaves no pick from the previous target.
		m_ItemScrollList.RemoveSelectedSlotAll();
		m_ItemScrollList.SetItemDataList(list2);
		m_ItemScrollList.UpdateItemSlot(true);
		StartCoroutine(m_ItemScrollList.ResetScrollPosition());
		m_ItemScrollList.SetReposition();

		m_lbGroups[0].Draw(m_data, m_requireHilight);
		m_lbCost.text = Util.NumToCommaStr(m_UpgradeData.CombineValue);
	}

	private void OnClickBtn()
	{
		if(m_selectedSlot == null)
		{
			m_ItemScrollList.SetReposition();
			CommonMsgBox.ShowToastMessage("변환 할 재료를 선택 해주세요.");
		}
		else if(m_selectedSlot.GetItemData().enchant_lv != 0 || m_data.enchant_lv != 0)
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, "강화된 소울웨폰이 포함되어있습니다. 변환을 하시겠습니까?", 26, base.gameObject, "Send", null, "CloseWindow", UIWidget.Pivot.Center);
		}
		else
		{
			Send();
		}
	}

	private void Send()
	{
		CommonMsgBox.close();

		noblesse.Request req = new noblesse.Request();
		req.command = (noblesse.Request.Command)13030007;
		// An equipped target is identified by its character index and an unequipped one by its own
		// dataIndex; type tells which.
		req.compose_soul_weapon = new noblesse.Request.ComposeSoulWeapon
		{
			type = ((m_data.equipedCharDbIndex != 0L) ? 3 : 4),
			target_uid = ((m_data.equipedCharDbIndex != 0L) ? m_data.equipedCharDbIndex : m_data.dataIndex),
			slot = 7
		};
		// Exactly one material is sent.
		req.compose_soul_weapon.material_list.Add(m_selectedSlot.GetItemData().dataIndex);

		req.compose_soul_weapon.event_info = new noblesse.Common.EventQuestAction();

		List<noblesse.Common.EventQuestAction.UpdateAction> eventUpdateAction = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_MIX);

		// event_update tells whether a quest clear list is attached.
		if (eventUpdateAction.Count == 0)
		{
			req.compose_soul_weapon.event_info.event_update = false;
		}
		else
		{
			req.compose_soul_weapon.event_info.event_update = true;
			req.compose_soul_weapon.event_info.update_list.AddRange(eventUpdateAction);

		}

		// The same callback handles success and failure.
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnRecive, OnRecive, true);
	}

	private void OnRecive(noblesse.Response res)
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

			if(m_data.tableData.grade >= NobDefine.ITEM_GRADE.A)
			{
				Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(NobDefine.CHAT_GETPAPH.SubItem_mix, false, m_data.tableIndex, null, string.Empty);
			}
			// Honor spent is deducted, e.g. use_honor 500 lowers Point_PVP by 500; then both
			// consumed items leave the inventory and the new item is added.
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Point_PVP, -res.compose_soul_weapon.use_honor);
			Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.SubItem, m_selectedSlot.GetItemData().dataIndex);
			Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.SubItem, m_data.dataIndex);
			
			ItemData item = new ItemData(res.compose_soul_weapon.table_index);
			item.dataIndex = res.compose_soul_weapon.data_index;
			Singleton<WorldData>.Instance.m_playerData.AddItemData(item);
			PopupGacha.instance.Show();
			PopupGacha.instance.ItemGet(item);
			dispatchEvent("FINISHED");

			// Selection state is cleared before closing, so the next opening starts empty.
			m_ItemScrollList.RemoveSelectedSlotAll();
			m_selectedSlot = null;
			lastSelectedMaterialData = null;
			OnClickClose();
		}
		else
		{
			// Two failure codes get localized texts; any other shows the enum name.
			switch (res.result)
			{
				case noblesse.Response.Result.MONEY_LACK:
					CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
					break;
				case noblesse.Response.Result.ITEM_COUNT_LACK:
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_267"));
					break;
				default:
					CommonMsgBox.ShowToastMessage(res.result.ToString());
					break;
			}
			
			Singleton<IndicatorManager>.Instance.SetActiveTransparent(false);
		}
	}
}
