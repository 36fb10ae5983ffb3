/*
 * Drives two popups for a selected sub-item, one that enchants it and one that upgrades it, plus a
 * label group that renders an item's name and skill options. Both popups list candidate materials
 * in the shared ItemScrollView. Each selection change runs ChangeEvent, which may ask for
 * confirmation before AddMaterialData commits the item, and drawSlider then copies the scroll
 * list's selection into m_selectedSlots and redraws progress. The action button sends one network
 * request, and OnRecive applies the server's result to the local inventory and currency.
 * SetSlotData must run after UiInit, because it needs the labels, slider and slots that UiInit
 * looks up.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PopupSubItemStrengthen : PopupSubItemBase
{
	private UILabel m_lbCost;
	private NoblessButton m_btnStart;
	private NoblessButton m_btnAutoSelect;
	private SimpleSlider m_slider;
	private UILabel m_lbBeforeLv;
	private UILabel m_lbAfterLv;

	private SubweaponItemInfoLabelGroup m_lbBeforeGroup;
	private SubweaponItemInfoLabelGroup m_lbAfterGroup;

	protected List<LightWeightSlot> m_MaterialSlotList;

	private ItemData m_data;


	/// <summary>
	/// Copy of the scroll list's current selection, rebuilt by drawSlider; ChangeEvent checks it to
	/// tell a re-click (deselect) from a new pick, and OnClickBtn and OnRecive read the materials
	/// from it.
	/// </summary>
	private List<SlotData> m_selectedSlots;
	private bool m_requireHilight = false;

	private NobTableData.SubItemEnchantTableData enchantData;


	/// <summary>
	/// UiInit overwrites this with the number of LightWeightSlot children found under SlotGroup, so
	/// the scene sets the real limit.
	/// </summary>
	private int MAX_SLOT_COUNT = 10;//소울웨폰 재료 최대 슬롯 갯수

	/// <summary>
	/// Looks up child widgets by fixed names, so renaming a child in the scene leaves its field
	/// null and fails on the next use.
	/// </summary>
	public override void UiInit(ItemScrollView scroll)
	{
		base.UiInit(scroll);
		m_lbCost 		= transform.FindChild("LabelMoney").GetComponent<UILabel>();
		m_btnStart 		= transform.FindChild("Btn").GetComponent<NoblessButton>();
		m_btnStart.setMethod(this.gameObject, "OnClickBtn");
		m_btnAutoSelect = transform.FindChild("Btn_Auto").GetComponent<NoblessButton>();
		m_btnAutoSelect.setMethod(this.gameObject, "OnClickAutoSelect");

		m_slider 		= transform.FindChild("Slider").GetComponent<SimpleSlider>();
		m_lbBeforeLv 	= transform.FindChild("beforeValue").GetComponent<UILabel>();
		m_lbAfterLv 	= transform.FindChild("afterValue").GetComponent<UILabel>();

		m_slider.Init(SimpleSlider.ValuePrintType.Percent);

		m_selectedSlots = new List<SlotData>();

		m_lbBeforeGroup = transform.FindChild("TextGroup").GetComponent<SubweaponItemInfoLabelGroup>();
		m_lbBeforeGroup.UiInit();
		m_lbAfterGroup	= transform.FindChild("TextGroup (1)").GetComponent<SubweaponItemInfoLabelGroup>();
		m_lbAfterGroup.UiInit();

        // Inactive children are included, so hidden slots count toward MAX_SLOT_COUNT; clicking
        // any slot routes to OnClicKCancel by method name.
        m_MaterialSlotList = new List<LightWeightSlot>(transform.FindChild("SlotGroup").GetComponentsInChildren<LightWeightSlot>(true));
		MAX_SLOT_COUNT = m_MaterialSlotList.Count;
		for(int i=0;i<m_MaterialSlotList.Count;i++)
		{
			m_MaterialSlotList[i].SetMetrod(this.gameObject, "OnClicKCancel");
		}
    }

	/// <summary>
	/// Clicking a filled material slot deselects that item in both m_selectedSlots and the scroll
	/// list; an empty slot only redraws.
	/// </summary>
	void OnClicKCancel(GameObject obj)
	{
		ItemData _data = obj.GetComponent<LightWeightSlot>().m_data;
		if(_data != null)
		{
			m_selectedSlots.Remove(m_ItemScrollList.GetSlotByDataInex(_data.dataIndex).GetComponent<SlotData>());
			m_ItemScrollList.RemoveSelectedSlot(_data);
		}

		drawSlider();

	}

	/// <summary>
	/// Entry point when the popup opens on an item: it loads the table row for the next enchant
	/// level and then rebuilds the list and preview.
	/// </summary>
	public override void SetSlotData (int idx, ItemData data, bool requireHilight)
	{
		base.SetSlotData (idx, data, requireHilight);
		m_data = data;
		m_requireHilight = requireHilight;

		// The row is keyed by the item's grade and enchant_lv + 1; a missing row means there is no
		// next level, so the popup closes before any later line can read enchantData.
		enchantData = Singleton<WorldData>.Instance.m_tableLoader.GetSubItemEnchantData((int)m_data.tableData.grade, m_data.enchant_lv+1);
		if( enchantData != null)
		{
			// The slider spans 5 steps of enchantData.amount each, so the bar tops out at
			// amount*5, the same cap drawSlider and OnClickAutoSelect use.
			m_slider.SetStepValue(enchantData.amount,5, SimpleSlider.IncreasingType.Time, 0.5f);
		}else
		{
			OnClickClose();
			return ;
		}

		m_lbCost.text = "0";


		for (int i = 0; i < m_MaterialSlotList.Count; i++)
		{
			 m_MaterialSlotList[i].SetData(null);
		}

		Refresh();

		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Point_PVP);
	}

	/// <summary>
	/// Fills the scroll list with every sub-item except the target, matched by dataIndex, and
	/// resets both previews to the unchanged item.
	/// </summary>
	private void Refresh()
	{
		// Despite its name, removeDataList collects the items to show; the target item is left out
		// so it can't be used as its own material.
		List<ItemData> dataList = new List<ItemData>(Singleton<WorldData>.Instance.m_playerData.GetItemList(NobDefine.INVENTORY_TYPE.SubItem).Values);

		List<ItemData> removeDataList = new List<ItemData>();
		for( int i=0; i<dataList.Count; i++)
		{
			ItemData data = dataList[i];

			if(this.m_data == null)
			{
				// A null entry or null target stops the scan early, so only the items collected so
				// far are listed.
				Debuger.LogError("data is null");
				break;
			}
			if( data == null)
			{
				Debuger.LogError(" d is null");
				break;
			}
			if( m_data.dataIndex != data.dataIndex)
			{
				removeDataList.Add(data);
			}
		}
		m_ItemScrollList.RemoveSelectedSlotAll();
		m_ItemScrollList.SetItemDataList(removeDataList);
		m_ItemScrollList.UpdateItemSlot(true);
		StartCoroutine(m_ItemScrollList.ResetScrollPosition());
		m_ItemScrollList.SetReposition();

		//slot setting
		m_SlotList[0].SetData(m_data);
		m_SlotList[1].SetData(m_data);

		//label setting
		m_lbBeforeGroup.Draw(m_data, m_requireHilight);
		m_lbAfterGroup.Draw(m_data, m_requireHilight);

		// Progress is enchant_exp plus enchant_lv full steps, e.g. amount 100, level 2, exp 30
		// gives 230 on the slider.
		float _value = m_data.enchant_exp;
		if(m_data.enchant_lv != 0)
		{
			_value += m_data.enchant_lv*enchantData.amount;
		}

		m_slider.SetValueImmediately(_value);

		m_lbBeforeLv.text = "+"+m_data.enchant_lv;
		m_lbAfterLv.text = "+"+m_data.enchant_lv;
	}

	/// <summary>
	/// Handles one selection change in the scroll list; LastSelectedSlot has already been toggled
	/// there, so every branch either undoes it or keeps it.
	/// </summary>
	public void ChangeEvent()
	{
		bool _OK = true;
		// A slot already in m_selectedSlots was clicked again, so the click means deselect.
		if(m_selectedSlots.Contains(m_ItemScrollList.LastSelectedSlot))
		{
			m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());
			Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease");
			_OK = false;

		}else
		{
			// Count is compared with > because the new pick is already counted in the scroll list;
			// this branch returns without drawSlider since the removal restores the earlier state.
			if(m_slider.GoalValue >= enchantData.amount*5 || m_ItemScrollList.GetSelectedSlots().Count > MAX_SLOT_COUNT)
			{
				m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());
				CommonMsgBox.ShowToastMessage("더 이상 선택 할 수 없습니다.");
				return;
			}

			if(m_ItemScrollList.LastSelectedSlot != null)
			{
				lastSelectedMaterialData = m_ItemScrollList.LastSelectedSlot.GetItemData();
				if(lastSelectedMaterialData!=null)
				{
					// Enchanted materials and, below, higher-grade or A-and-above materials are
					// taken back out and only re-added if the player confirms through
					// AddMaterialData. lastSelectedMaterialData keeps the pending item between the
					// box and the callback.
					if(lastSelectedMaterialData.enchant_exp != 0 || lastSelectedMaterialData.enchant_lv != 0)
					{
						
						m_ItemScrollList.RemoveSelectedSlot(lastSelectedMaterialData);
						
						_OK = false;
						CommonMsgBox.ShowMsgBox(
							ButtonType.TWOBUTTON, //버튼타입 
							LanguageManager.GetText("soulweapon_12"), // 텍스트
							26, 
							this.gameObject, //ok버튼 인스턴스
							"AddMaterialData", //ok버튼 펑션
							null, //cancel버튼 인스턴스
							"CloseWindow", // cancel버튼 펑션
							UIWidget.Pivot.Center);
						return;
					}
				}
				// The three confirmation checks run in order and the first match returns, so a
				// material that matches more than one check shows only the first message.
				if(lastSelectedMaterialData != null
					&& lastSelectedMaterialData.tableData.grade > m_data.tableData.grade)
				{
					m_ItemScrollList.RemoveSelectedSlot(lastSelectedMaterialData);
					
					_OK = false;
					CommonMsgBox.ShowMsgBox(
						ButtonType.TWOBUTTON, //버튼타입 
						LanguageManager.GetText("soulweapon_22"), // 텍스트
						26, 
						this.gameObject, //ok버튼 인스턴스
						"AddMaterialData", //ok버튼 펑션
						null, //cancel버튼 인스턴스
						"CloseWindow", // cancel버튼 펑션
						UIWidget.Pivot.Center);
					return;
				}
				if(lastSelectedMaterialData != null
				   && (int)lastSelectedMaterialData.tableData.grade >= (int)NobDefine.ITEM_GRADE.A)
				{
					m_ItemScrollList.RemoveSelectedSlot(lastSelectedMaterialData);
					
					_OK = false;
					CommonMsgBox.ShowMsgBox(
						ButtonType.TWOBUTTON, //버튼타입 
						LanguageManager.GetText("soulweapon_27"), // 텍스트
						26, 
						this.gameObject, //ok버튼 인스턴스
						"AddMaterialData", //ok버튼 펑션
						null, //cancel버튼 인스턴스
						"CloseWindow", // cancel버튼 펑션
						UIWidget.Pivot.Center);
					return;
				}
			}
		}

		// Without a confirmation the pick is kept; after a deselect only the display is refreshed.
		if(_OK)
		{
			AddMaterialData();
		}else
		{
			drawSlider();
		}
	}

	ItemData lastSelectedMaterialData;
	/// <summary>
	/// Commits lastSelectedMaterialData; it runs directly from ChangeEvent and, by name, as the OK
	/// handler of the confirmation box, which it closes first.
	/// </summary>
	void AddMaterialData()
	{
		CommonMsgBox.close();
		
		Singleton<SoundManager>.Instance.PlayUISound("ui_itemequip");
		m_ItemScrollList.AddSelectedSlot(lastSelectedMaterialData);

		drawSlider();
	}

	/// <summary>
	/// Mirrors the selection into the material slots and computes the preview level and cost.
	/// </summary>
	void drawSlider ()
	{
		m_selectedSlots = new List<SlotData>(m_ItemScrollList.GetSelectedSlots());

		// Fills slots in selection order, so the selection count must not exceed
		// m_MaterialSlotList.Count; ChangeEvent and OnClickAutoSelect keep to that limit.
		for(int i=0; i<m_selectedSlots.Count;i++)
		{
			m_MaterialSlotList[i].SetData(m_selectedSlots[i].GetItemData());
		}

		for (int i = m_selectedSlots.Count; i < m_MaterialSlotList.Count; i++)
		{
			m_MaterialSlotList[i].SetData(null);
		}

		int _value = m_data.enchant_exp;
		for(int i = 0; i<m_selectedSlots.Count; i++)
		{
			ItemData _data = m_selectedSlots[i].GetItemData();
			_value += _data.tableData.enchantPoint;
		}

		// Cost is a flat enchantData.value per material, e.g. 3 materials at 1000 each show 3,000.
		m_lbCost.text = Util.NumToCommaStr( m_selectedSlots.Count*enchantData.value );

		if(m_data.enchant_lv != 0)
		{
			_value += m_data.enchant_lv*enchantData.amount;
		}

		// Example: amount 100, level 1, exp 20 and materials worth 50 and 60 give 20+110+100 =
		// 230, so level 2; any total past 500 is held at 500, level 5.
		_value = Math.Min(_value, enchantData.amount*5);
		int _level = _value / enchantData.amount;

		m_lbAfterLv.text = "+"+ _level;
		// The preview is a fresh ItemData for the same table row with only enchant_lv set, so the
		// target item itself is left unchanged until the server replies.
		ItemData _afterData = new ItemData(m_data.tableIndex);
		_afterData.enchant_lv = _level;
		m_SlotList[1].SetData(_afterData);
		m_lbAfterGroup.Draw(_afterData, m_requireHilight);
		m_slider.SetValue(_value);
	}

	/// <summary>
	/// Adds the cheapest eligible materials until the slider would fill or the slots run out.
	/// </summary>
	void OnClickAutoSelect()
	{
		int maxAmount = enchantData.amount*5;
		if(m_slider.GoalValue >= maxAmount || m_ItemScrollList.GetSelectedSlots().Count >= MAX_SLOT_COUNT)
		{
			CommonMsgBox.ShowToastMessage("더 이상 선택 할 수 없습니다.");
			return;
		}

		List<SlotData> removeDataList = new List<SlotData>();
		List<SlotData> slotDataList = m_ItemScrollList.GetSlotList();
		int _selectCount = 0;

		for(int i=0; i<slotDataList.Count;i++)
		{
			SlotData slot = slotDataList[i];
			ItemData data = slot.GetItemData();
			// Candidates are unselected, never enchanted, below the target's grade and below A, so
			// none of them would trigger a confirmation box in ChangeEvent.
			if(!m_selectedSlots.Contains(slot) && data.enchant_exp == 0 && data.enchant_lv == 0 && data.tableData.grade < m_data.tableData.grade
			   && (int)data.tableData.grade < (int)NobDefine.ITEM_GRADE.A)
			{
				removeDataList.Add(slot);
			}
		}

		// Sorted by grade, then tableIndex, both ascending, so the lowest materials are used
		// first.
		removeDataList.Sort((d1,d2)=>{
			if(d1.GetItemData().tableData.grade.Equals(d2.GetItemData().tableData.grade))
			{
				return d1.GetItemData().tableIndex.CompareTo(d2.GetItemData().tableIndex);
			}
			return d1.GetItemData().tableData.grade.CompareTo(d2.GetItemData().tableData.grade);
		});

		// Starting total, computed as in drawSlider but uncapped: the target's own progress plus
		// materials already picked.
		int _value = m_data.enchant_exp + enchantData.amount*m_data.enchant_lv;
		for(int i = 0; i<m_selectedSlots.Count; i++)
		{
			_value += m_selectedSlots[i].GetItemData().tableData.enchantPoint; //이미 선택됬던것들.
		}

		for(int i=0; i<removeDataList.Count; i++)
		{
			SlotData selectSlot = removeDataList[i];
			ItemData selectData = selectSlot.GetItemData();
			m_selectedSlots.Add(selectSlot);
			m_ItemScrollList.AddSelectedSlot(selectData);
			_selectCount++;
			// The item that fills the last slot is still added; the loop stops before adding its
			// points. Example: max 500, total 230, candidates worth 100 each are added until the
			// total reaches 530, three in all.
			if(m_selectedSlots.Count >= MAX_SLOT_COUNT)
				break;

			_value+= selectData.tableData.enchantPoint;
			if(_value >= maxAmount)
				break;
		}
		// Nothing was eligible, so a message explains why the selection did not change.
		if(_selectCount == 0)
		{
			CommonMsgBox.ShowToastMessageByStringKey("soulweapon_24");
		}
		drawSlider();
	}

	/// <summary>
	/// Sends the enchant request; at least one material is required.
	/// </summary>
	void OnClickBtn()
	{
		if(m_selectedSlots.Count == 0)
		{
			m_ItemScrollList.SetReposition();
			CommonMsgBox.ShowToastMessage("강화 할 재료를 선택 해주세요.");
			return;
		}

		List<int> materialList = new List<int>();
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.ENCHANT_EQUIP_ITEM;
		req.enchant_equip_item = new noblesse.Request.EnchantEquipItem();
		req.enchant_equip_item.event_info = new noblesse.Common.EventQuestAction();
		// Any event quests cleared by sub-item enchanting are attached, and event_update tells
		// whether the list is filled.
		var list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_ENCHANT);
		if(list.Count == 0)
		{
			req.enchant_equip_item.event_info.event_update = false;
		}
		else
		{
			req.enchant_equip_item.event_info.event_update = true;
			req.enchant_equip_item.event_info.update_list.AddRange(list);
		}
		
		materialList.Clear();

		for(int i=0; i<m_selectedSlots.Count; i++)
		{
			materialList.Add(m_selectedSlots[i].GetItemData().dataIndex);
		}

		// 장착중인 서브인가
		if( m_data.equipedCharDbIndex == 0)
		{
			// An item in the bag is addressed by its own dataIndex, an equipped one by the owning
			// character's db index, and the type field says which.
			req.enchant_equip_item.type = (int)noblesse.Common.eTargetType.TargetSubItemBag;
			req.enchant_equip_item.target_uid = m_data.dataIndex;
			req.enchant_equip_item.material_list.AddRange(materialList);
		}else
		{
			req.enchant_equip_item.type = (int)noblesse.Common.eTargetType.TargetCharacterSubItem;
			req.enchant_equip_item.target_uid = m_data.equipedCharDbIndex;
			req.enchant_equip_item.material_list.AddRange(materialList);
		}

		req.enchant_equip_item.slot = (int)noblesse.Common.eSubItemSlot.SubItemSlotSit;
		// The same handler is passed for both callbacks, so OnRecive decides by res.result.
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnRecive, OnRecive, true);

	}
	
	/// <summary>
	/// Applies the enchant result: success updates the item, currency and inventory and then plays
	/// the effect, and failure shows a message.
	/// </summary>
	private void OnRecive(noblesse.Response res)
	{
		// The transparent indicator stays on through the effect on success and is turned off by
		// EffectFinish; on failure it is turned off at the end of this method.
		Singleton<IndicatorManager>.Instance.SetActiveTransparent(true);
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		if( res.result == noblesse.Response.Result.SUCCESS)
		{
			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(m_selectedSlots.Count);

			// Level and exp come from the server, not from the preview drawSlider computed.
			m_data.enchant_lv = res.enchant_equip_item.enchant_lv;
			m_data.enchant_exp = res.enchant_equip_item.enchant_exp;

			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency( NobDefine.ITEM_TYPE.Point_PVP, -res.enchant_equip_item.use_honor);
			for(int i=0; i<m_selectedSlots.Count; i++)
			{
				Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.SubItem, m_selectedSlots[i].GetItemData().dataIndex);
			}
			// m_selectedSlots is passed to the effect and cleared only in EffectFinish, so it must
			// not change before the effect ends.
			EventLobbyCharacter.Instance.StartStrengthenProcess(m_selectedSlots, m_SlotList[0].transform, m_selectedSlots.Count,NobDefine.INVENTORY_TYPE.SubItem,0, EffectFinish);
		}
		else
		{
			switch(res.result)
			{
				case noblesse.Response.Result.HONOR_POINT_LACK:
				{
					CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
				}
				break;
				case noblesse.Response.Result.MAX_ENCHANT:
				{
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_267"));
				}
				break;
				default:
				{
					CommonMsgBox.ShowToastMessage(res.result.ToString());
				}break;

			}
			Singleton<IndicatorManager>.Instance.SetActiveTransparent(false);
		}

	}

	/// <summary>
	/// Runs when the enchant effect ends: it redraws with the new level and clears the selection.
	/// </summary>
	private void EffectFinish()
	{
		Singleton<IndicatorManager>.Instance.SetActiveTransparent(false);
		dispatchEvent("FINISHED");

		m_SlotList[0].SetData(m_data);
		m_SlotList[1].SetData(m_data);

		m_lbBeforeGroup.Draw(m_data, m_requireHilight);
		m_lbAfterGroup.Draw(m_data, m_requireHilight);
		lastSelectedMaterialData = null;
		m_ItemScrollList.RemoveSelectedSlotAll();
		m_selectedSlots.Clear();

		// Level 5 is the top reached by the amount*5 cap, so there is nothing further to enchant
		// and the popup closes.
		if(m_data == null || m_data.enchant_lv == 5)
		{
			OnClickClose();
			return;
		}
		Refresh();
		drawSlider();
	}
	/// <summary>
	/// Drops the selection and target when the popup is hidden, so stale materials are not carried
	/// into the next opening.
	/// </summary>
	void OnDisable()
	{
		if(m_selectedSlots != null)
		{
			m_selectedSlots.Clear();
		}
		m_data = null;
	}
}
/// <summary>
/// Upgrades a sub-item to its upgradeIndex item by using exactly m_UpgradeData.amount materials of
/// the same grade.
/// </summary>
public class PopupSubItemUpgrade : PopupSubItemBase
{
	private List<SubweaponItemInfoLabelGroup> m_lbGroups;

	private UILabel m_lbCost;
	private NoblessButton m_btn;
	private SimpleSlider m_slider;

	private ItemData m_data;
	private bool m_requireHilight = false;

	private List<SlotData> m_selectedSlots;
	private NobTableData.SubItemUpgradeTableData m_UpgradeData;

	public override void UiInit (ItemScrollView scroll)
	{
		base.UiInit (scroll);
		// Label groups are taken in hierarchy order: index 0 shows the current item and index 1
		// shows the upgraded one.
		m_lbGroups = new List<SubweaponItemInfoLabelGroup>(transform.GetComponentsInChildren<SubweaponItemInfoLabelGroup>(true));
		for(int i=0; i<m_lbGroups.Count; i++)
		{
			m_lbGroups[i].UiInit();
		}

		m_lbCost 		= transform.FindChild("LabelMoney").GetComponent<UILabel>();
		m_btn 			= transform.FindChild("Btn").GetComponent<NoblessButton>();
		m_btn.setMethod(this.gameObject, "OnClickBtn");
		m_slider 		= transform.FindChild("Slider").GetComponent<SimpleSlider>();
		m_slider.Init(SimpleSlider.ValuePrintType.MaxNumeric);

		m_selectedSlots = new List<SlotData>();
	}

	/// <summary>
	/// Same flow as the enchant popup, but the limit is the table's amount, and only enchanted
	/// materials ask for confirmation.
	/// </summary>
	public void ChangeEvent()
	{
		bool _OK = true;

		// Over the limit the pick is undone, and drawSlider still runs afterward through the _OK
		// check.
		if(m_ItemScrollList.GetSelectedSlots().Count > m_UpgradeData.amount)
		{
			m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());

			CommonMsgBox.ShowToastMessage("더 이상 선택 할 수 없습니다.");
			_OK = false;

		}else if(m_selectedSlots.Contains(m_ItemScrollList.LastSelectedSlot))
		{
			m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());

			Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease");
			_OK = false;
			
		}else if(m_ItemScrollList.LastSelectedSlot != null)
		{
			lastSelectedMaterialData = m_ItemScrollList.LastSelectedSlot.GetItemData();
			if(lastSelectedMaterialData!=null)
			{
				if(lastSelectedMaterialData.enchant_exp != 0 || lastSelectedMaterialData.enchant_lv != 0)
				{
					
					m_ItemScrollList.RemoveSelectedSlot(lastSelectedMaterialData);
					
					_OK = false;
					CommonMsgBox.ShowMsgBox(
						ButtonType.TWOBUTTON, //버튼타입 
						LanguageManager.GetText("soulweapon_12"), // 텍스트
						26, 
						this.gameObject, //ok버튼 인스턴스
						"AddMaterialData", //ok버튼 펑션
						null, //cancel버튼 인스턴스
						"CloseWindow", // cancel버튼 펑션
						UIWidget.Pivot.Center);
					return;
				}
			}
			
		}

		if(_OK)
		{
			AddMaterialData();
		}else
		{
			drawSlider();
		}

	}
	ItemData lastSelectedMaterialData;
	void AddMaterialData()
	{
		CommonMsgBox.close();
		
		Singleton<SoundManager>.Instance.PlayUISound("ui_itemequip");
		m_ItemScrollList.AddSelectedSlot(lastSelectedMaterialData);
		
		drawSlider();
	}

	/// <summary>
	/// The slider shows only how many materials are selected, out of m_UpgradeData.amount.
	/// </summary>
	void drawSlider ()
	{
		m_selectedSlots = new List<SlotData>(m_ItemScrollList.GetSelectedSlots());
		m_slider.SetValue(m_selectedSlots.Count);
	}

	/// <summary>
	/// Only idx 0 sets the target, table row, preview and cost; any idx still rebuilds the list.
	/// </summary>
	public override void SetSlotData (int idx, ItemData data, bool requireHilight)
	{
		if(idx == 0)
		{
			m_data = data;
			base.SetSlotData (idx, data, requireHilight);
			m_lbGroups[idx].Draw(data, requireHilight);
			// The upgrade row is looked up by grade; its amount sets the material count and its
			// value is the fixed cost shown.
			Singleton<WorldData>.Instance.m_tableLoader.SubItemUpgradeTableDataDic.TryGetValue((int)data.tableData.grade, out m_UpgradeData);
			m_slider.SetStepValue(m_UpgradeData.amount,1, SimpleSlider.IncreasingType.Value, 0.1f);

			// The preview item is built from tableData.upgradeIndex, so slot 1 shows what the
			// target becomes.
			ItemData _afterData = new ItemData(data.tableData.upgradeIndex);
			base.SetSlotData(1, _afterData, requireHilight);
			m_lbGroups[1].Draw(_afterData, requireHilight);
			m_lbCost.text = Util.NumToCommaStr(m_UpgradeData.value);
		}

		refresh();
	}

	/// <summary>
	/// Lists every other sub-item of the target's grade as a candidate and resets the slider to 0.
	/// </summary>
	private void refresh()
	{
		List<ItemData> dataList = new List<ItemData>(Singleton<WorldData>.Instance.m_playerData.GetItemList(NobDefine.INVENTORY_TYPE.SubItem).Values);
		
		List<ItemData> removeDataList = new List<ItemData>();
		for( int i=0; i<dataList.Count; i++)
		{
			ItemData data = dataList[i];
			
			if( m_data.tableData.grade == data.tableData.grade 
			   && m_data.dataIndex != data.dataIndex)
			{
				removeDataList.Add(data);
			}
		}
		m_ItemScrollList.RemoveSelectedSlotAll();
		m_ItemScrollList.SetItemDataList(removeDataList);
		m_ItemScrollList.UpdateItemSlot(true);
		StartCoroutine(m_ItemScrollList.ResetScrollPosition());
		m_ItemScrollList.SetReposition();
		
		m_slider.SetValueImmediately(0f);
	}

	private void OnClickBtn()
	{
		// The upgrade needs exactly amount materials, no fewer.
		if( m_selectedSlots.Count != m_UpgradeData.amount )
		{
			m_ItemScrollList.SetReposition();
			CommonMsgBox.ShowToastMessageByStringKey("soulweapon_25");
			return;			
		}
		noblesse.Request sq = new noblesse.Request();

		{
			sq.command = noblesse.Request.Command.UPGRADE_SOUL_WEAPON;
			sq.upgrade_soul_weapon = new noblesse.Request.UpgradeSoulWeapon();
			// Bag items are targeted by dataIndex and equipped ones by equipedCharDbIndex, as in
			// the enchant request.
			sq.upgrade_soul_weapon.type = m_data.equipedCharDbIndex == 0 ? (int)noblesse.Common.eTargetType.TargetSubItemBag : (int)noblesse.Common.eTargetType.TargetCharacterSubItem;
			sq.upgrade_soul_weapon.target_uid = m_data.equipedCharDbIndex == 0 ? m_data.dataIndex : m_data.equipedCharDbIndex;
			sq.upgrade_soul_weapon.slot = (int)noblesse.Common.eSubItemSlot.SubItemSlotSit;
			
			for(int i=0; i<m_selectedSlots.Count; i++)
			{
				sq.upgrade_soul_weapon.material_list.Add(m_selectedSlots[i].GetItemData().dataIndex);
			}

			sq.upgrade_soul_weapon.event_info = new noblesse.Common.EventQuestAction();
			var list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_EVOLUTION);
			if(list.Count == 0)
			{
				sq.upgrade_soul_weapon.event_info.event_update = false;
			}
			else
			{
				sq.upgrade_soul_weapon.event_info.event_update = true;
				sq.upgrade_soul_weapon.event_info.update_list.AddRange(list);
			}
			
		}
		Singleton<NetWork.NetworkManager>.Instance.Send(sq, OnRecive, OnRecive, true);
	}
	
	/// <summary>
	/// On success the target is removed and re-added under its new identity, the reward popup is
	/// shown and this popup closes.
	/// </summary>
	private void OnRecive(noblesse.Response res)
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		if( res.result == noblesse.Response.Result.SUCCESS)
		{
			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

			// The old entry has to be removed before dataIndex is overwritten below, because it is
			// found by its old index.
			Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.SubItem, m_data.dataIndex);
			m_data.tableIndex = m_data.tableData.upgradeIndex;
			
			m_data.tableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(m_data.tableIndex);

			// The upgraded item gets its index from the server and starts with no enchant
			// progress.
			m_data.dataIndex = res.upgrade_soul_weapon.data_index;
			m_data.enchant_exp = 0;
			m_data.enchant_lv = 0;

			Singleton<WorldData>.Instance.m_playerData.AddItemData(m_data);

			// An A-grade or higher result is announced in chat.
			if((int)m_data.tableData.grade >= (int)NobDefine.ITEM_GRADE.A)
			{
				Singleton<ChattingManager>.Instance.Send_CS_SystemMessage( NobDefine.CHAT_GETPAPH.SubItem_Upgrade,
				                                                        false,
				                                                        m_data.tableIndex,
				                                                        null,
				                                                        string.Empty);
			}
			lastSelectedMaterialData = null;
			// The upgraded item is shown in the reward popup.
			PopupGacha.instance.Show();
			PopupGacha.instance.ItemGet(m_data);

			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency( NobDefine.ITEM_TYPE.Point_PVP, -res.upgrade_soul_weapon.use_honor);

			for(int i=0; i<m_selectedSlots.Count; i++)
			{
				Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.SubItem, m_selectedSlots[i].GetItemData().dataIndex);
			}
			dispatchEvent("FINISHED");
			m_ItemScrollList.RemoveSelectedSlotAll();
			m_selectedSlots.Clear();
			OnClickClose();
		
		}
		else
		{
			switch(res.result)
			{
				case noblesse.Response.Result.HONOR_POINT_LACK:
				{
					CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
				}
				break;
				case noblesse.Response.Result.MAX_ENCHANT:
				{
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_267"));
				}
				break;
				default:
				{
					CommonMsgBox.ShowToastMessage(res.result.ToString());
				}break;
					
			}
			Singleton<IndicatorManager>.Instance.SetActiveTransparent(false);
		}
			
	}
}


/// <summary>
/// Shows an item's name and skill option text on whichever of its four labels exist.
/// </summary>
public class SubweaponItemInfoLabelGroup : MonoBehaviour
{
	private UILabel m_lbItemName;
	private UILabel m_lbStatus;
	private UILabel m_lbSubOptionTitle;
	private UILabel m_lbSubOptionStatus;

	//-------------------------------------------------------------------
	public void UiInit()
	{
		// Any child that is missing leaves its label null, and DrawItemDesc skips null labels, so
		// a group may show only some fields.
		Transform t = null;
		t = transform.FindChild("LabelItemName");
		if(t!=null)
		{
			m_lbItemName = t.GetComponent<UILabel>();
		}

		t = transform.FindChild("LabelStatus");
		if(t!=null)
		{
			m_lbStatus = t.GetComponent<UILabel>();
		}

		t = transform.FindChild("LabelSubOptionTitle");
		if(t!=null)
		{
			m_lbSubOptionTitle = t.GetComponent<UILabel>();
		}

		t = transform.FindChild("LabelSubOptionStatus");
		if(t!=null)
		{
			m_lbSubOptionStatus = t.GetComponent<UILabel>();
		}
	}
	//-------------------------------------------------------------------
	public void Draw(ItemData data, bool requireHilight)
	{
		// Null data counts as no item: name, status and title stay empty, and the sub-status shows
		// the placeholder text.
		bool _isEquip = data != null;
		string _name = string.Empty;
		string _status = string.Empty;
		string _substatus = "선택된 아이템이 없습니다";
		string _subTitle = string.Empty;
		if(_isEquip)
		{
			NobTableData.ItemTableData tableData = data.tableData;
			_name = tableData.name;
			_status = tableData.desc;

			NobTableData.SubItemTableData subItemTable = null;
			// Without a sub-item table row, status falls back to the item's desc and the
			// sub-status keeps the placeholder.
			if(Singleton<WorldData>.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(tableData.tableIndex, out subItemTable) == true)
			{
				// The title formats the character name into the soulweapon_19 text, and
				// JosaTranslator adjusts the Korean particles around it.
				_subTitle = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("soulweapon_19"), Singleton<WorldData>.Instance.m_tableLoader.GetCharData(subItemTable.UniqueTargetCharTableIndex).name));
				if(requireHilight)
				{
					// [00FF00] is an NGUI color tag that colors the title green.
					_subTitle = @"[00FF00]"+_subTitle;
				}
				// Both option lists are shown at the item's enchant_lv, so the same table row
				// reads differently before and after an enchant.
				_status = WindowSubWeaponEquip.GetSkillOptionToString(subItemTable.BaseSkillOptionList, data.enchant_lv);
				_substatus		= WindowSubWeaponEquip.GetSkillOptionToString(subItemTable.UniqueSkillOptionList, data.enchant_lv);

			}
		}
		DrawItemDesc(_name, _status, _subTitle, _substatus);
	}
	//-------------------------------------------------------------------
	void DrawItemDesc(string sName, string sStatus, string sSubTitle, string sSubStatus)
	{
		if(m_lbItemName != null)
		{
			m_lbItemName.text = sName;
		}
		if(m_lbStatus != null)
		{
			m_lbStatus.text = sStatus;
		}
		
		if(m_lbSubOptionTitle != null)
		{
			m_lbSubOptionTitle.text = sSubTitle;
		}
		if(m_lbSubOptionStatus != null)
		{
			m_lbSubOptionStatus.text = sSubStatus;
		}
	}
}
