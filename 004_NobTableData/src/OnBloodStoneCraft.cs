/*
 * Drives a popup that rerolls a blood stone's option lines. Init wires the buttons and labels once
 * and leaves the popup hidden, and Show fills it for one item. A kind or value button stores the
 * chosen change type, which then flows through two-button confirmations, a warning if a best-value
 * option would be lost, and a currency check before a network request is sent. ReceiveCraft
 * charges the currency locally, rebuilds the item's option list from the server's option ids and
 * runs the ShowCraftResult coroutine to reveal the new lines. The item and the chosen change type
 * are held in fields that every step reads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using noblesse;

public class OnBloodStoneCraft : MonoBehaviour {

	/// <summary>
	/// Cached in Init so the many FindChild lookups below share one reference.
	/// </summary>
	Transform	m_transform				= null;
	/// <summary>
	/// The item being edited; set by Draw, read by every handler, and changed in place by
	/// ReceiveCraft, so the rest of the UI that holds this same object sees the new options.
	/// </summary>
	ItemData	m_craftItemData			= null;
	bool		m_craftBestOptionIncludeCheck = false;
	/// <summary>
	/// None until one of the four change buttons is pressed; Draw resets it, and
	/// OnClickBloodStoneCraft refuses to send anything while it is None.
	/// </summary>
	Define.OptionChangeType selectCraftType = Define.OptionChangeType.None;

	/// <summary>
	/// Shows the stone's table name.
	/// </summary>
	UILabel	 	m_lbTargetName			= null;
	
	/// <summary>
	/// Labels for the current options, indexed by GetMakeStringBloodStone as 0 main, 1 and 2 sub, 3
	/// hidden.
	/// </summary>
	UILabel		m_lbBeforeMainOption	= null;
	UILabel		m_lbBeforeSubOption1	= null;
	UILabel		m_lbBeforeSubOption2	= null;
	UILabel		m_lbBeforeHiddenOption	= null;
	
	/// <summary>
	/// Preview labels: they show which lines a chosen change keeps and which it rerolls, marked as
	/// red question marks.
	/// </summary>
	UILabel		m_lbAfterMainOption		= null;
	UILabel		m_lbAfterSubOption1		= null;
	UILabel		m_lbAfterSubOption2		= null;
	UILabel		m_lbAfterHiddenOption	= null;
	/// <summary>
	/// Placeholder shown while no change type is selected; each click handler hides it.
	/// </summary>
	UILabel 	m_lbAfterDefault		= null;

	/// <summary>
	/// Together with the label below, shows the price of the selected change; sprite "2" goes with
	/// the Gold-priced kind changes and "3" with the Point_PVP-priced value changes.
	/// </summary>
	UISprite 	m_spCraftGold			= null;
	UILabel		m_lbCraftGold			= null;

	/// <summary>
	/// Template loaded from resources; only used to clone the single target slot in Init.
	/// </summary>
	SlotData 	m_slotPrefab 			= null;
	SlotData 	m_CraftTargetSlot		= null;

	/// <summary>
	/// The four change buttons; SetButtonChange highlights at most one of them.
	/// </summary>
	NoblessButton	m_btnCraftTitle			= null;
	NoblessButton 	m_btnCraftValue  		= null;
	NoblessButton	m_btnHiddenCraftTitle	= null;
	NoblessButton	m_btnHiddenCraftValue	= null;
	NoblessButton	m_btnCraftClose			= null;
	NoblessButton	m_btnCraft				= null;

	/// <summary>
	/// Must run before Show, because Draw and every handler use the references found here; the
	/// child paths must match the prefab hierarchy or FindChild returns null and GetComponent
	/// throws.
	/// </summary>
	public void Init()
	{
		m_transform = transform;

		m_btnCraftTitle = m_transform.FindChild("sp_stoneInfo/btn_ChangeBasicKind").GetComponent<NoblessButton>();
		// Each button calls back by method name on this GameObject, so renaming a handler breaks
		// its button.
		m_btnCraftTitle.setMethod(this.gameObject, "OnClickBasicKind", string.Empty, string.Empty);

		m_btnCraftValue = m_transform.FindChild("sp_stoneInfo/btn_ChangeBasicValue").GetComponent<NoblessButton>();
		m_btnCraftValue.setMethod(this.gameObject, "OnClickBasicValue", string.Empty, string.Empty);

		m_btnHiddenCraftTitle = m_transform.FindChild("sp_stoneInfo/btn_ChangeHiddenKind").GetComponent<NoblessButton>();
		m_btnHiddenCraftTitle.setMethod(this.gameObject, "OnClickHiddenKind", string.Empty, string.Empty);

		m_btnHiddenCraftValue = m_transform.FindChild("sp_stoneInfo/btn_ChangeHiddenValue").GetComponent<NoblessButton>();
		m_btnHiddenCraftValue.setMethod(this.gameObject, "OnClickHiddenValue", string.Empty, string.Empty);

		m_btnCraftClose = m_transform.FindChild("Btn_Close").GetComponent<NoblessButton>();
		m_btnCraftClose.setMethod(this.gameObject, "Close", string.Empty, string.Empty);

		m_btnCraft = m_transform.FindChild("btn_craft").GetComponent<NoblessButton>();
		m_btnCraft.setMethod(this.gameObject, "OnClickBloodStoneCraft", string.Empty, string.Empty);

		m_lbTargetName = m_transform.FindChild("sp_stoneInfo/lb_stoneName").GetComponent<UILabel>();

		m_lbBeforeMainOption	= m_transform.FindChild("tr_beforeOption/lb_mainOption").GetComponent<UILabel>();
		m_lbBeforeSubOption1	= m_transform.FindChild("tr_beforeOption/lb_subOption_1").GetComponent<UILabel>();
		m_lbBeforeSubOption2	= m_transform.FindChild("tr_beforeOption/lb_subOption_2").GetComponent<UILabel>();
		m_lbBeforeHiddenOption	= m_transform.FindChild("tr_beforeOption/lb_hiddenOption").GetComponent<UILabel>();

		m_lbAfterMainOption		= m_transform.FindChild("tr_afterOption/lb_mainOption").GetComponent<UILabel>();
		m_lbAfterSubOption1		= m_transform.FindChild("tr_afterOption/lb_subOption_1").GetComponent<UILabel>();
		m_lbAfterSubOption2		= m_transform.FindChild("tr_afterOption/lb_subOption_2").GetComponent<UILabel>();
		m_lbAfterHiddenOption	= m_transform.FindChild("tr_afterOption/lb_hiddenOption").GetComponent<UILabel>();
		m_lbAfterDefault		= m_transform.FindChild("tr_afterOption/lb_default").GetComponent<UILabel>();

		m_lbCraftGold			= m_transform.FindChild("tr_needGold/lb_gold").GetComponent<UILabel>();
		m_spCraftGold			= m_transform.FindChild("tr_needGold/sp_gold").GetComponent<UISprite>();

		var obj = ResourcesLoader.Load( "UI/Common/Slot" ) as GameObject;
		if ( obj != null )
		{
			m_slotPrefab = obj.GetComponent<SlotData>();
		}
		// Clones the slot template and parents it under the stone info panel at the slotPos
		// marker, with unit scale so it keeps its authored size.
		Transform trans = GameObject.Instantiate(m_slotPrefab.transform) as Transform;
		m_CraftTargetSlot =trans.GetComponent<SlotData>();
		m_CraftTargetSlot.Init(true, null, "empty", false);	
		m_CraftTargetSlot.transform.parent = m_transform.FindChild("sp_stoneInfo").transform;
		m_CraftTargetSlot.transform.localPosition = m_transform.FindChild("sp_stoneInfo/slotPos").localPosition;
		m_CraftTargetSlot.transform.localScale = Vector3.one;

		// Stays hidden until Show is called.
		this.transform.gameObject.SetActive(false);
	}

	/// <summary>
	/// Resets the popup for a new item: clears the selection and the previews, fills the current
	/// option labels, and shows a zero cost.
	/// </summary>
	void Draw(ItemData itemData)
	{
		selectCraftType = Define.OptionChangeType.None;
		// Minus one matches none of the button numbers 0 to 3, so every button gets the unselected
		// sprite.
		SetButtonChange(-1);

		m_craftItemData = itemData;
		// The top menu is switched to the PVP point display on open; the click handlers switch it
		// between Gold and PVP points to match the cost of the chosen change.
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Point_PVP);

		m_lbTargetName.text = m_craftItemData.tableData.name;
		m_CraftTargetSlot.SetItemData(m_craftItemData, false, false, true);

		m_lbBeforeMainOption.text	= Util.GetMakeStringBloodStone(m_craftItemData, 0);
		m_lbBeforeSubOption1.text	= Util.GetMakeStringBloodStone(m_craftItemData, 1);
		m_lbBeforeSubOption2.text	= Util.GetMakeStringBloodStone(m_craftItemData, 2);
		m_lbBeforeHiddenOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 3);

		m_lbAfterMainOption.text = string.Empty;
		m_lbAfterSubOption1.text = string.Empty;
		m_lbAfterSubOption2.text = string.Empty;
		m_lbAfterHiddenOption.text = string.Empty;
		// The previews stay empty and the default hint shows until a change type is picked.
		m_lbAfterDefault.gameObject.SetActive(true);
		m_lbCraftGold.text			= "0";
		m_spCraftGold.spriteName	= "2";

		this.transform.gameObject.SetActive(true);
	}

	/// <summary>
	/// Public entry point; the popup is only shown once Init has run.
	/// </summary>
	public void Show(ItemData CraftItem)
	{
		Draw(CraftItem);
	}

	/// <summary>
	/// Puts the top menu back to the Gold display and hides the popup; Close is also the close
	/// button's callback.
	/// </summary>
	public void Close()
	{
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Gold);
        
		this.transform.gameObject.SetActive(false);
	}

	/// <summary>
	/// Drops the item reference when the component is destroyed.
	/// </summary>
	void OnDestroy()
	{
		m_craftItemData = null;
	}

	/// <summary>
	/// Selects a reroll of the sub option kinds, paid in Gold; the main and hidden lines are kept
	/// in the preview, while both sub lines become unknown.
	/// </summary>
	void OnClickBasicKind()
	{
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Gold);
		SetButtonChange(0);

		// An equipedCharDbIndex of 0 means the stone is not on a character; the BY_EQUIPED variant
		// is used otherwise, and ReceiveCraft updates a different list for each.
		if(m_craftItemData.equipedCharDbIndex == 0)
		{
			selectCraftType = Define.OptionChangeType.BLOODSTONE_TITLE;
		}
		else
		{
			selectCraftType = Define.OptionChangeType.BLOODSTONE_TITLE_BY_EQUIPED;
		}

		// Refreshes the current option labels from the item before the preview is drawn.
		UpdateOption();
		
		m_lbAfterDefault.gameObject.SetActive(false);
		m_lbAfterMainOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 0);
		m_lbAfterSubOption1.text = "[FF0000]???[-]";
		m_lbAfterSubOption2.text = "[FF0000]???[-]";
		m_lbAfterHiddenOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 3);
		m_lbCraftGold.text = Util.NumToCommaStr((int)NobDefine.PriceConstant.ITEM_OPTION_TITLE_CRAFT);
		m_spCraftGold.spriteName = "2";
	}

	/// <summary>
	/// Selects a reroll of the sub option values, paid in PVP points; the preview keeps each sub
	/// line's stat name and hides only its number.
	/// </summary>
	void OnClickBasicValue()
	{
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Point_PVP);
		SetButtonChange(1);

		if(m_craftItemData.equipedCharDbIndex == 0)
		{
			selectCraftType = Define.OptionChangeType.BLOODSTONE_VALUE;
		}
		else
		{
			selectCraftType = Define.OptionChangeType.BLOODSTONE_VALUE_BY_EQUIPED;
		}

		UpdateOption();
		
		m_lbAfterDefault.gameObject.SetActive(false);
		m_lbAfterMainOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 0);
		// The stat name comes from the language table under the key "Stat." plus the stat enum
		// number; optionList must hold at least three entries here.
		m_lbAfterSubOption1.text = "[BCFF00]" + LanguageManager.GetText("Stat." + (int)m_craftItemData.optionList[1].statType) + " : [-][FF0000]???[-]";
		m_lbAfterSubOption2.text = "[BCFF00]" + LanguageManager.GetText("Stat." + (int)m_craftItemData.optionList[2].statType) + " : [-][FF0000]???[-]";
		m_lbAfterHiddenOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 3);
		m_lbCraftGold.text = Util.NumToCommaStr((int)NobDefine.PriceConstant.ITEM_OPTION_VALUE_CRAFT);
		m_spCraftGold.spriteName = "3";
	}

	/// <summary>
	/// Hidden option changes are allowed only for SS grade stones; for any other grade a toast is
	/// shown and the selection, sprites and top menu are left as they were.
	/// </summary>
	void OnClickHiddenKind()
	{
		if (m_craftItemData.tableData.grade != NobDefine.ITEM_GRADE.SS)
		{
			CommonMsgBox.ShowToastMessageByStringKey("UiText_255");
			return;
			
		}

		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Gold);
		SetButtonChange(2);

		if(m_craftItemData.equipedCharDbIndex == 0)
		{
			selectCraftType = Define.OptionChangeType.BLOODSTONE_HIDDEN_TITLE;
		}
		else
		{
			selectCraftType = Define.OptionChangeType.BLOODSTONE_HIDDEN_TITLE_BY_EQUIPED;
		}

		UpdateOption();
		
		m_lbAfterDefault.gameObject.SetActive(false);
		m_lbAfterMainOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 0);
		m_lbAfterSubOption1.text = Util.GetMakeStringBloodStone(m_craftItemData, 1);
		m_lbAfterSubOption2.text = Util.GetMakeStringBloodStone(m_craftItemData, 2);

		// Shows the hidden line as an unknown value for the SS stones that reach this point.
		if (m_craftItemData.tableData.grade == NobDefine.ITEM_GRADE.SS)
		{
			m_lbAfterHiddenOption.text = "[FF0000]???[-]";
		}
        else
		{
			m_lbAfterHiddenOption.text = string.Empty;
		}
		m_lbCraftGold.text = Util.NumToCommaStr((int)NobDefine.PriceConstant.ITEM_OPTION_TITLE_CRAFT);
		m_spCraftGold.spriteName = "2";
	}

	/// <summary>
	/// Rerolls the hidden option's value for SS stones, paid in PVP points, keeping the hidden stat
	/// name from optionList index 3 in the preview.
	/// </summary>
	void OnClickHiddenValue()
	{
		if (m_craftItemData.tableData.grade != NobDefine.ITEM_GRADE.SS)
		{
			CommonMsgBox.ShowToastMessageByStringKey("UiText_255");
			return;
			
		}

		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Point_PVP);
		SetButtonChange(3);

		if(m_craftItemData.equipedCharDbIndex == 0)
		{
			selectCraftType = Define.OptionChangeType.BLOODSTONE_HIDDEN_VALUE;
		}
		else
		{
			selectCraftType = Define.OptionChangeType.BLOODSTONE_HIDDEN_VALUE_BY_EQUIPED;
		}

		UpdateOption();

		m_lbAfterDefault.gameObject.SetActive(false);
		m_lbAfterMainOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 0);
		m_lbAfterSubOption1.text = Util.GetMakeStringBloodStone(m_craftItemData, 1);
		m_lbAfterSubOption2.text = Util.GetMakeStringBloodStone(m_craftItemData, 2);
		
		if (m_craftItemData.tableData.grade == NobDefine.ITEM_GRADE.SS)
		{
			m_lbAfterHiddenOption.text = "[BCFF00]" + LanguageManager.GetText("Stat." + (int)m_craftItemData.optionList[3].statType) + " : [-][FF0000]???[-]";
		}
		else
		{
			m_lbAfterHiddenOption.text = string.Empty;
		}

		m_lbCraftGold.text = Util.NumToCommaStr((int)NobDefine.PriceConstant.ITEM_OPTION_VALUE_CRAFT);
		m_spCraftGold.spriteName = "3";
	}

	/// <summary>
	/// Re-reads all four current option labels from the item; every change button calls it before
	/// drawing its preview.
	/// </summary>
	void UpdateOption()
	{
		m_lbBeforeMainOption.text	= Util.GetMakeStringBloodStone(m_craftItemData, 0);
		m_lbBeforeSubOption1.text	= Util.GetMakeStringBloodStone(m_craftItemData, 1);
		m_lbBeforeSubOption2.text	= Util.GetMakeStringBloodStone(m_craftItemData, 2);
		m_lbBeforeHiddenOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 3);
	}

	/// <summary>
	/// Highlights one button by number (0 kind, 1 value, 2 hidden kind, 3 hidden value) with
	/// BTN_002 and gives all the others BTN_004; for example, 2 highlights only the hidden kind
	/// button.
	/// </summary>
	void SetButtonChange(int buttonNum)
	{
		m_btnCraftTitle.GetComponent<UISprite>().spriteName			= buttonNum == 0 ? "BTN_002" : "BTN_004";
		m_btnCraftValue.GetComponent<UISprite>().spriteName			= buttonNum == 1 ? "BTN_002" : "BTN_004";
		m_btnHiddenCraftTitle.GetComponent<UISprite>().spriteName	= buttonNum == 2 ? "BTN_002" : "BTN_004";
		m_btnHiddenCraftValue.GetComponent<UISprite>().spriteName	= buttonNum == 3 ? "BTN_002" : "BTN_004";
	}

	/// <summary>
	/// Craft button handler: checks the selection again and opens the first confirmation, whose
	/// confirm button calls the matching best-option check by name.
	/// </summary>
	void OnClickBloodStoneCraft() 
	{
		// The grade is checked again here, before the None check, so a hidden change type can
		// never reach the request for a stone that is not SS.
		if( selectCraftType.Equals(Define.OptionChangeType.BLOODSTONE_HIDDEN_TITLE) || selectCraftType.Equals(Define.OptionChangeType.BLOODSTONE_HIDDEN_TITLE_BY_EQUIPED) ||
			selectCraftType.Equals(Define.OptionChangeType.BLOODSTONE_HIDDEN_VALUE) || selectCraftType.Equals(Define.OptionChangeType.BLOODSTONE_HIDDEN_VALUE_BY_EQUIPED))
		{
			if (m_craftItemData.tableData.grade != NobDefine.ITEM_GRADE.SS)
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_255");
				return;
			}
		}

		if (selectCraftType == Define.OptionChangeType.None)
		{
			CommonMsgBox.ShowToastMessageByStringKey("systemTxt.004");
			return;
		}

		string str = string.Empty;
		string str2 = string.Empty;
		Vector3 pos = Vector3.zero;

		// Each change type pair (plain and equipped) picks a confirmation text key, the callback
		// for the confirm button, and a label offset: 12 up for the two value changes and zero for
		// the two kind changes.
		if((selectCraftType == Define.OptionChangeType.BLOODSTONE_TITLE_BY_EQUIPED || selectCraftType == Define.OptionChangeType.BLOODSTONE_TITLE))
		{
			str = LanguageManager.GetText("systemTxt.008");
			str2 = "OnTitleBestOption";
			pos = Vector3.zero;
		}
		else if((selectCraftType == Define.OptionChangeType.BLOODSTONE_VALUE_BY_EQUIPED || selectCraftType == Define.OptionChangeType.BLOODSTONE_VALUE))
		{
			str = LanguageManager.GetText("systemTxt.007");
			str2 = "OnValueBestOption";
			pos = new Vector3(0 , 12f , 0);
		}
		else if((selectCraftType == Define.OptionChangeType.BLOODSTONE_HIDDEN_TITLE_BY_EQUIPED || selectCraftType == Define.OptionChangeType.BLOODSTONE_HIDDEN_TITLE))
		{
			str = LanguageManager.GetText("systemTxt.010");
			str2 = "OnHiddenTitleBestOption";
			pos = Vector3.zero;
		}
		else if((selectCraftType == Define.OptionChangeType.BLOODSTONE_HIDDEN_VALUE_BY_EQUIPED || selectCraftType == Define.OptionChangeType.BLOODSTONE_HIDDEN_VALUE))
		{
			str = LanguageManager.GetText("systemTxt.009");
			str2 = "OnHiddenValueBestOption";
			pos = new Vector3(0 , 12f , 0);
		}

		// The cancel button calls CloseWindow, so declining leaves the selection unchanged for
		// another try.
		CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, str, 26, this.gameObject, str2, null, "CloseWindow", UIWidget.Pivot.Center);
		// The offset is applied after ShowMsgBox, and the follow-up handlers set it back to -40
		// before they close the box.
		CommonMsgBox.instance.SetMessageBoxLabelPosition(pos);
	}

	/// <summary>
	/// Reports whether any option the chosen change would reroll is marked best value: indices 1
	/// and 2 (the two sub lines) when isHiddenOption is false, and index 3 only when it is true.
	/// </summary>
	bool OnCheckBestOptionInclude(bool isHiddenOption)
	{
		int startIdx	= isHiddenOption ? 3 : 1;
		int endIdx		= isHiddenOption ? 4 : 3;

		// The end index is exclusive, so for example the non-hidden case checks i = 1 and i = 2
		// and stops before 3.
		for (int i = startIdx; i < endIdx; i++)
		{
			if (m_craftItemData.optionList[i].isBestValue == true)
				return m_craftItemData.optionList[i].isBestValue;
		}
 
		return false;
	}

	/// <summary>
	/// Confirm callback for kind changes: closes the first box, then either asks again because a
	/// best-value sub option would be lost or goes straight to the currency check.
	/// </summary>
	void OnTitleBestOption()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0,-40f,0));
		CommonMsgBox.close();

		// The value path also checks the sub lines (false), because both kinds of sub change
		// reroll options 1 and 2.
		if (true == OnCheckBestOptionInclude(false))
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_256"), 26, this.gameObject, "OnCraftTitle", null, "CloseWindow", UIWidget.Pivot.Center);
		}
		else
		{
			OnCraftTitle();
		}
	}

	/// <summary>
	/// Final step for a kind change: the Gold balance must cover ITEM_OPTION_TITLE_CRAFT, or the
	/// lobby's lack-of-goods popup is opened instead of sending anything.
	/// </summary>
	void OnCraftTitle()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0,-40f,0));
		CommonMsgBox.close();

		if(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < (int)NobDefine.PriceConstant.ITEM_OPTION_TITLE_CRAFT) 
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
		}
		else
		{
			// The request identifies the stone by its data index and slot, and carries the owning
			// hero (0 when not equipped) and the selected change type.
			Request request = new Request();
			request.command = Request.Command.EQUIP_OPTION_CHANGE;
			request.equip_option_change = new Request.EquipOptionChange();
			request.equip_option_change.change_type = selectCraftType;
			request.equip_option_change.hero_uid = m_craftItemData.equipedCharDbIndex;
			request.equip_option_change.equip_uid = m_craftItemData.dataIndex;
			request.equip_option_change.slot = m_craftItemData.slot;

			// ReceiveCraft is passed as both response callbacks, so it must cope with success and
			// failure results.
			Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveCraft, ReceiveCraft, true);
		}
	}

	void OnValueBestOption()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0,-40f,0));
		CommonMsgBox.close();

		if (true == OnCheckBestOptionInclude(false))
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_256"), 26, this.gameObject, "OnCraftValue", null, "CloseWindow", UIWidget.Pivot.Center);
		}
		else
		{
			OnCraftValue();
		}
	}

	/// <summary>
	/// Final step for a value change; PVP points must cover ITEM_OPTION_VALUE_CRAFT, and a
	/// shortfall only shows a formatted toast rather than the Gold popup.
	/// </summary>
	void OnCraftValue()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0,-40f,0));
		CommonMsgBox.close();

		if(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Point_PVP) < (int)NobDefine.PriceConstant.ITEM_OPTION_VALUE_CRAFT)
		{
			// The inner text is placed into the format string and the result is passed through
			// JosaTranslator before it is shown.
			CommonMsgBox.ShowToastMessage( JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027") , LanguageManager.GetText("UiText_257"))));
		}
		else
		{
			Request request = new Request();
			request.command = Request.Command.EQUIP_OPTION_CHANGE;
			request.equip_option_change = new Request.EquipOptionChange();
			request.equip_option_change.change_type = selectCraftType;
			request.equip_option_change.hero_uid = m_craftItemData.equipedCharDbIndex;
			request.equip_option_change.equip_uid = m_craftItemData.dataIndex;
			request.equip_option_change.slot = m_craftItemData.slot;

			Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveCraft, ReceiveCraft, true);
		}
	}

	/// <summary>
	/// Like OnTitleBestOption, but the best-value check covers only the hidden option at index 3.
	/// </summary>
	void OnHiddenTitleBestOption()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0,-40f,0));
		CommonMsgBox.close();

		if (true == OnCheckBestOptionInclude(true))
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_256"), 26, this.gameObject, "OnCraftHiddenTitle", null, "CloseWindow", UIWidget.Pivot.Center);
		}
		else
		{
			OnCraftHiddenTitle();
		}
	}

	/// <summary>
	/// Hidden kind change, paid with the same Gold price and lack-of-goods handling as a sub kind
	/// change.
	/// </summary>
	void OnCraftHiddenTitle()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0,-40f,0));
		CommonMsgBox.close();

		if(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < (int)NobDefine.PriceConstant.ITEM_OPTION_TITLE_CRAFT) 
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
		}
		else
		{
			Request request = new Request();
			request.command = Request.Command.EQUIP_OPTION_CHANGE;
			request.equip_option_change = new Request.EquipOptionChange();
			request.equip_option_change.change_type = selectCraftType;
			request.equip_option_change.hero_uid = m_craftItemData.equipedCharDbIndex;
			request.equip_option_change.equip_uid = m_craftItemData.dataIndex;
			request.equip_option_change.slot = m_craftItemData.slot;

			Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveCraft, ReceiveCraft, true);
		}
	}

	void OnHiddenValueBestOption()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0,-40f,0));
		CommonMsgBox.close();

		if (true == OnCheckBestOptionInclude(true))
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_256"), 26, this.gameObject, "OnCraftHiddenValue", null, "CloseWindow", UIWidget.Pivot.Center);

		}
		else
		{
			OnCraftHiddenValue();
		}
	}

	/// <summary>
	/// Hidden value change, paid with the same PVP price and toast as a sub value change.
	/// </summary>
	void OnCraftHiddenValue()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0,-40f,0));
		CommonMsgBox.close();

		if(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Point_PVP) < (int)NobDefine.PriceConstant.ITEM_OPTION_VALUE_CRAFT)
		{
			CommonMsgBox.ShowToastMessage( JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027") , LanguageManager.GetText("UiText_257"))));
		}
		else
		{
			Request request = new Request();
			request.command = Request.Command.EQUIP_OPTION_CHANGE;
			request.equip_option_change = new Request.EquipOptionChange();
			request.equip_option_change.change_type = selectCraftType;
			request.equip_option_change.hero_uid = m_craftItemData.equipedCharDbIndex;
			request.equip_option_change.equip_uid = m_craftItemData.dataIndex;
			request.equip_option_change.slot = m_craftItemData.slot;

			Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveCraft, ReceiveCraft, true);
		}
	}

	/// <summary>
	/// Handles the option change response: it charges the matching currency locally, replaces the
	/// affected option entries, and animates the changed lines.
	/// </summary>
	void ReceiveCraft( Response res )
	{
		if( res.result == Response.Result.SUCCESS )
		{
			// The type comes from the response rather than selectCraftType, so the branches follow
			// what the server reports it changed.
			Define.OptionChangeType eCraftType = res.equip_option_change.change_type;
			switch (eCraftType)
			{
				case Define.OptionChangeType.BLOODSTONE_TITLE:
				case Define.OptionChangeType.BLOODSTONE_TITLE_BY_EQUIPED:
				case Define.OptionChangeType.BLOODSTONE_HIDDEN_TITLE:
				case Define.OptionChangeType.BLOODSTONE_HIDDEN_TITLE_BY_EQUIPED:
					// Kind changes deduct the Gold price and value changes deduct the PVP price,
					// matching the checks made before sending; an unknown type is only logged.
					Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, -NobDefine.PriceConstant.ITEM_OPTION_TITLE_CRAFT);
					break;
				case Define.OptionChangeType.BLOODSTONE_VALUE:
				case Define.OptionChangeType.BLOODSTONE_VALUE_BY_EQUIPED:
				case Define.OptionChangeType.BLOODSTONE_HIDDEN_VALUE:
				case Define.OptionChangeType.BLOODSTONE_HIDDEN_VALUE_BY_EQUIPED:
					Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Point_PVP, -NobDefine.PriceConstant.ITEM_OPTION_VALUE_CRAFT);
					break;
				default:
					Debug.Log("undefined type" + eCraftType);
					break;
			}

			// Sub changes on an equipped stone: the item is found in the owning character's list
			// by reference, so the update is applied only if that list holds this exact object.
			if ( eCraftType.Equals(Define.OptionChangeType.BLOODSTONE_TITLE_BY_EQUIPED) ||
				 eCraftType.Equals(Define.OptionChangeType.BLOODSTONE_VALUE_BY_EQUIPED) )
			{
				CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_craftItemData.equipedCharDbIndex);

				for (int i = 0; i < charData.itemDataList.Count; i++)
				{
					if (charData.itemDataList[i] == m_craftItemData) 
					{
						// The list is rebuilt from scratch: entry 0 is the table's base stat with
						// tableIndex 0, then one entry per option id from the server; for example,
						// three ids give four entries.
						charData.itemDataList[i].optionList.Clear();

						NobTableData.ItemOptionTableData optionData = new NobTableData.ItemOptionTableData();
						optionData.tableIndex = 0;
						optionData.statType = m_craftItemData.tableData.statType;
						optionData.statValue = m_craftItemData.tableData.statValue;
						charData.itemDataList[i].optionList.Add(optionData);

						for (int j = 0; j < res.equip_option_change.option_list.Count; j++)
						{
							NobTableData.ItemOptionTableData changeOptionData = Singleton<WorldData>.Instance.m_tableLoader.GetItemOptionData(res.equip_option_change.option_list[j]);
							charData.itemDataList[i].optionList.Add(changeOptionData);
						}
						
						Singleton<SoundManager>.Instance.PlayUISound("ui_itemchange", 0f, 1f);
						
						// Animates from Option1 up to but not including HiddenOption, so only the
						// sub lines are revealed, then reselects the stone's slot in the character
						// view.
						StartCoroutine(ShowCraftResult(charData.itemDataList[i] , (int)NobDefine.StatOptionType.Option1 , (int)NobDefine.StatOptionType.HiddenOption));
						EventLobbyCharacter.Instance.OnClickItemSlot (EventLobbyCharacter.Instance.GetStoneChipsPos(m_craftItemData));
					}
				}
			}
			else if( eCraftType.Equals(Define.OptionChangeType.BLOODSTONE_HIDDEN_TITLE_BY_EQUIPED) ||
					 eCraftType.Equals(Define.OptionChangeType.BLOODSTONE_HIDDEN_VALUE_BY_EQUIPED) )
			{
				// Hidden changes on an equipped stone: the last list entry is taken as the hidden
				// option and is replaced by the first id in the response.
				CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_craftItemData.equipedCharDbIndex);
				
				for (int i = 0; i < charData.itemDataList.Count; i++)
				{
					if (charData.itemDataList[i] == m_craftItemData) 
					{
						charData.itemDataList[i].optionList.RemoveAt(charData.itemDataList[i].optionList.Count -1);
						
						NobTableData.ItemOptionTableData changeOptionData = Singleton<WorldData>.Instance.m_tableLoader.GetItemOptionData(res.equip_option_change.option_list[0]);
						charData.itemDataList[i].optionList.Add(changeOptionData);
						
						Singleton<SoundManager>.Instance.PlayUISound("ui_itemchange", 0f, 1f);
						
						// The reveal runs from HiddenOption up to the new list length, which
						// covers the hidden line just appended.
						StartCoroutine(ShowCraftResult(charData.itemDataList[i] , (int)NobDefine.StatOptionType.HiddenOption, charData.itemDataList[i].optionList.Count));
						EventLobbyCharacter.Instance.OnClickItemSlot (EventLobbyCharacter.Instance.GetStoneChipsPos(m_craftItemData));
					}
				}
			}
			else if( eCraftType.Equals(Define.OptionChangeType.BLOODSTONE_TITLE) ||
					 eCraftType.Equals( Define.OptionChangeType.BLOODSTONE_VALUE))
			{
				// Unequipped sub changes apply the same rebuild to the item itself and refresh its
				// slot in the item scroll list by data index.
				m_craftItemData.optionList.Clear();
				NobTableData.ItemOptionTableData optionData = new NobTableData.ItemOptionTableData();
				optionData.tableIndex = 0;
				optionData.statType = m_craftItemData.tableData.statType;
				optionData.statValue = m_craftItemData.tableData.statValue;
				m_craftItemData.optionList.Add(optionData);

				for (int j = 0; j < res.equip_option_change.option_list.Count; j++)
				{
					NobTableData.ItemOptionTableData changeOptionData = Singleton<WorldData>.Instance.m_tableLoader.GetItemOptionData(res.equip_option_change.option_list[j]);
					m_craftItemData.optionList.Add(changeOptionData);
				}
				
				Singleton<SoundManager>.Instance.PlayUISound("ui_itemchange", 0f, 1f);

				StartCoroutine(ShowCraftResult(m_craftItemData, (int)NobDefine.StatOptionType.Option1, (int)NobDefine.StatOptionType.HiddenOption));
				EventLobbyCharacter.Instance.OnClickItemSlot (EventLobbyCharacter.Instance.m_ItemScrollList.GetSlotByDataInex(m_craftItemData.dataIndex));
			}
			else if (eCraftType.Equals(Define.OptionChangeType.BLOODSTONE_HIDDEN_TITLE) ||
					 eCraftType.Equals(Define.OptionChangeType.BLOODSTONE_HIDDEN_VALUE))
			{

				// Unequipped hidden changes drop the last entry and append the option for the
				// first id in the response, as in the equipped case.
				m_craftItemData.optionList.RemoveAt(m_craftItemData.optionList.Count -1);

				NobTableData.ItemOptionTableData changeOptionData = Singleton<WorldData>.Instance.m_tableLoader.GetItemOptionData(res.equip_option_change.option_list[0]);
				m_craftItemData.optionList.Add(changeOptionData);

				Singleton<SoundManager>.Instance.PlayUISound("ui_itemchange", 0f, 1f);

				StartCoroutine(ShowCraftResult(m_craftItemData, (int)NobDefine.StatOptionType.HiddenOption, m_craftItemData.optionList.Count));
				EventLobbyCharacter.Instance.OnClickItemSlot (EventLobbyCharacter.Instance.m_ItemScrollList.GetSlotByDataInex(m_craftItemData.dataIndex));
			}
		}
		else 
		{
			// On failure only the result enum's name is shown; no currency or option is touched.
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	/// <summary>
	/// Reveals option lines one at a time: for each index from startNum up to but not including
	/// endNum it plays an effect on the matching preview label, writes the item's new text there,
	/// and waits 0.3 seconds.
	/// </summary>
	public IEnumerator ShowCraftResult(ItemData itemData , int startNum , int endNum)
	{
		int nCnt = startNum;
		while(nCnt < endNum)
		{
			UILabel resultLabel = null;
			// Only Option1, Option2 and HiddenOption have labels; any other index is skipped at
			// once without an effect or a wait.
			if(nCnt == (int)NobDefine.StatOptionType.Option1) resultLabel = m_lbAfterSubOption1;
			else if(nCnt == (int)NobDefine.StatOptionType.Option2) resultLabel = m_lbAfterSubOption2;
			else if(nCnt == (int)NobDefine.StatOptionType.HiddenOption) 	resultLabel = m_lbAfterHiddenOption;

			if (resultLabel != null)
			{
				var effect =  ResourcesLoader.InstantiateAndReAssignShader( "UI/Animation/BloodStoneCraft" );
				effect.transform.parent = resultLabel.transform;
				effect.transform.localScale = Vector3.one;
				effect.transform.localPosition = Vector3.zero;
				// The effect removes itself through EffectAutoDestroy, and UIParticle is given the
				// label as its back widget.
				effect.AddComponent<EffectAutoDestroy>();
				effect.AddComponent<UIParticle>().BackWidget = resultLabel;

				// nCnt is also the option index passed to GetMakeStringBloodStone, so the label
				// shows that entry of the updated optionList.
				resultLabel.text = Util.GetMakeStringBloodStone(itemData, nCnt);

                yield return new WaitForSeconds(0.3f);
			}

			nCnt++;
		}
    }
}
