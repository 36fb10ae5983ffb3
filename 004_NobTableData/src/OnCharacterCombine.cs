using UnityEngine;
using noblesse;
using NetWork;
using NobTableData;
using NobDefine;
using System.Collections.Generic;
using System;

public class OnCharacterCombine : MonoBehaviour
{
	Transform m_transform;

	UnityEngine.Object objectPath;
	GameObject slotObj;

	Transform m_targetInfo;
	SlotData  m_targetSlot;
	SlotData  m_targetStoneSlot;
	OnDefaultStat m_targetStat;
	UILabel   m_lbTargetName;

	Transform m_materialInfo;
	SlotData  m_materialSlot;
	SlotData  m_materialStoneSlot;
	OnDefaultStat m_materialStat;
	UILabel   m_lbMaterialName;

	UILabel m_evolAttackCount;
	UILabel m_evolDefenceCount;
	UILabel m_EvolRecoveryCount;

	NoblessButton m_combineBtn;
	NoblessButton m_btnClose;
	UILabel m_combinePriceLabel;
	UISprite m_spRank;

	int m_mainCombineIndex = 0;
	int m_subCombineIndex = 0;

	public int MainCombineIndex{ get{return m_mainCombineIndex;} set{m_mainCombineIndex = value;} }
	public int SubCombineIndex{ get{return m_subCombineIndex;} set{m_subCombineIndex = value;} }

	// Use this for initialization
	public void Init()
	{
		objectPath = ResourcesLoader.Load ("UI/Common/Slot");
		m_transform = transform;

		m_targetInfo = m_transform.FindChild ("BG_1").transform;
		slotObj = (GameObject)Instantiate (objectPath);
		slotObj.transform.parent = m_targetInfo;
		slotObj.transform.localPosition = m_transform.FindChild ("BG_1/Default").transform.localPosition;
		slotObj.transform.localScale = Vector3.one * 0.9f;
		m_targetSlot = slotObj.GetComponent<SlotData> ();
		m_targetSlot.Init (true);

		slotObj = (GameObject)Instantiate (objectPath);
		slotObj.transform.parent = m_targetInfo;
		slotObj.transform.localPosition = m_transform.FindChild ("BG_1/DefaultStone").transform.localPosition;
		slotObj.transform.localScale = Vector3.one * 0.9f;
		m_targetStoneSlot = slotObj.GetComponent<SlotData> ();
		m_targetStoneSlot.Init (true);

		m_targetStat = m_transform.FindChild("BG_1/DefaultStat").GetComponent<OnDefaultStat>();
		m_targetStat.Init ();

		m_lbTargetName = m_transform.FindChild ("BG_1/name").GetComponent<UILabel> ();


		m_materialInfo = m_transform.FindChild ("BG_2").transform;
		slotObj = (GameObject)Instantiate (objectPath);
		slotObj.transform.parent = m_materialInfo;
		slotObj.transform.localPosition = m_transform.FindChild ("BG_2/Default").transform.localPosition;
		slotObj.transform.localScale = Vector3.one * 0.9f;
		m_materialSlot = slotObj.GetComponent<SlotData> ();
		m_materialSlot.Init (true);

		slotObj = (GameObject)Instantiate (objectPath);
		slotObj.transform.parent = m_materialInfo;
		slotObj.transform.localPosition = m_transform.FindChild ("BG_2/DefaultStone").transform.localPosition;
		slotObj.transform.localScale = Vector3.one * 0.9f;
		m_materialStoneSlot = slotObj.GetComponent<SlotData>();
		m_materialStoneSlot.Init (true);

		m_materialStat = m_transform.FindChild("BG_2/DefaultStat").GetComponent<OnDefaultStat>();
		m_materialStat.Init ();

		m_lbMaterialName = m_transform.FindChild ("BG_2/name").GetComponent<UILabel> ();

		m_combineBtn = m_transform.FindChild ("Button_Combine").GetComponent<NoblessButton> ();
		m_combineBtn.setMethod (gameObject, "RequestCombinePopup");

		m_btnClose = m_transform.FindChild ("Btn_Close").GetComponent<NoblessButton> ();
		m_btnClose.setMethod (gameObject, "Close");

		m_evolAttackCount = m_transform.FindChild ("BG_StoneInven/Stone_Attack/value").GetComponent<UILabel> ();
		m_evolDefenceCount = m_transform.FindChild ("BG_StoneInven/Stone_Defence/value").GetComponent<UILabel> ();
		m_EvolRecoveryCount = m_transform.FindChild ("BG_StoneInven/Stone_Health/value").GetComponent<UILabel> ();

		m_combinePriceLabel = m_transform.FindChild ("BG_NeedGold/value").GetComponent<UILabel> ();

		m_btnHelp = m_transform.FindChild("btnHelp").GetComponent<NoblessButton>();
		m_btnHelp.setMethod(gameObject, "ShowHelpUI");

		m_spRank = m_transform.FindChild("BG_Sucmsg/star").GetComponent<UISprite>();

		m_lbNeedCharacter = m_transform.FindChild("BG_2/Default/Label").gameObject;

		NGUITools.SetActive (gameObject, false);

	}

	public void Draw(CharData charData)
	{
		if (charData == null)
			return;
		
		TutorialManager.Instance.CheckContentTutorial (TUTORIAL_CONTENT.CharacterCompose);

		EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.Combine;
		EventLobbyCharacter.Instance.CombineSlotUpdate ();
		EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF ();
		MainCombineIndex = charData.dbIndex;
		SubCombineIndex = 0;

		CharCostTableData tableCharcost = WorldData.Instance.m_tableLoader.GetCharCostTableData (charData.tableData.coIndex);

		m_targetSlot.SetCharData (charData);
		m_targetStat.Set(charData, "EFB720FF");
		m_lbTargetName.text = charData.tableData.name;
		ItemData changeData = new ItemData (tableCharcost.combineIndex);
		changeData.amount = tableCharcost.combineCount;
		m_targetStoneSlot.SetItemData (changeData);
		m_targetStoneSlot.SetItemEnoughAmountCheck (WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency (changeData.tableData.type) >= changeData.amount);

		m_materialSlot.SetCharData (null);
		m_materialStat.Set(null, "FFFFFF");
		m_lbNeedCharacter.SetActive(true);
		m_lbMaterialName.text = string.Empty;
		m_materialStoneSlot.SetItemData (null);

		m_evolAttackCount.text = WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency (ITEM_TYPE.Item_EvolveATK).ToString ();
		m_evolDefenceCount.text = WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency (ITEM_TYPE.Item_EvolveDEF).ToString ();
		m_EvolRecoveryCount.text = WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency (ITEM_TYPE.Item_EvolveSUP).ToString ();

		m_spRank.spriteName = Util.CombineString("Rank0", (charData.tableData.value + 1).ToString()); 
		m_spRank.MakePixelPerfect();
		m_spRank.transform.localScale = Vector3.one * 1.2f;
	
		m_combinePriceLabel.text = Util.IntToStrBySpecificCulture(tableCharcost.combineGold);
	}

	public void Show(CharData charData)
	{
		Draw (charData);
	}

	void Close()
	{
		EventLobbyCharacter.Instance.OnClickActionButton (CharInven_Type.Character_Info);
	}


	public void SetCombinePartner(CharData charData)
	{
		if (charData == null)
			return;
		
		SoundManager.Instance.PlayUISound ("ui_charequip");
		SubCombineIndex = charData.dbIndex;
		m_materialSlot.SetCharData (charData);
		m_lbNeedCharacter.SetActive(false);
		m_materialStat.Set(charData, "EFB720FF");
		m_lbMaterialName.text = charData.tableData.name;
		CharCostTableData materialCost = WorldData.Instance.m_tableLoader.GetCharCostTableData (charData.tableData.coIndex);
		ItemData changeData = new ItemData (materialCost.combineIndex);
		changeData.amount = materialCost.combineCount;
		m_materialStoneSlot.SetItemData (changeData);

		CharCostTableData mainCharCost = WorldData.Instance.m_tableLoader.GetCharCostTableData (WorldData.Instance.m_playerData.GetCharByDataIndex(MainCombineIndex).tableData.coIndex);
		if(mainCharCost.combineIndex == materialCost.combineIndex)
			m_materialStoneSlot.SetItemEnoughAmountCheck (WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency (changeData.tableData.type) >= (changeData.amount + mainCharCost.combineCount));
		else
			m_materialStoneSlot.SetItemEnoughAmountCheck (WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency (changeData.tableData.type) >= changeData.amount);
    }

	private void RequestCombinePopup() 
	{
		// 서브가 없는 경우 보내지 않는다.
		if (SubCombineIndex == 0)
		{
			CommonMsgBox.ShowToastMessageByStringKey ("00041");
			return;
		}
		// 소지한 재료가 조합비용보다 부족한지 체크한다.
		CharData mainCharData = WorldData.Instance.m_playerData.GetCharByDataIndex(MainCombineIndex);
		CharCostTableData mainCharcost = WorldData.Instance.m_tableLoader.GetCharCostTableData (mainCharData.tableData.coIndex);
		ITEM_TYPE mainUseType = (ITEM_TYPE)mainCharcost.combineIndex;

		CharData subCharData = WorldData.Instance.m_playerData.GetCharByDataIndex(SubCombineIndex);
		CharCostTableData subCharcost = WorldData.Instance.m_tableLoader.GetCharCostTableData (subCharData.tableData.coIndex);
		ITEM_TYPE subUseType = (ITEM_TYPE)subCharcost.combineIndex;
		if (WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(mainUseType) >= mainCharcost.combineCount)
		{
			if (mainUseType == subUseType)
			{
				if (WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(subUseType) < (subCharcost.combineCount + mainCharcost.combineCount))
				{
					CommonMsgBox.ShowToastMessage (JosaTranslator.Instance ().Translate (string.Format (LanguageManager.GetText ("00027"), LanguageManager.GetText ("UiText_284"))));
					return ;
				}
			}
			else if ( WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(subUseType) < subCharcost.combineCount)
			{
				CommonMsgBox.ShowToastMessage (JosaTranslator.Instance ().Translate (string.Format (LanguageManager.GetText ("00027"), LanguageManager.GetText ("UiText_284"))));
				return ;
			}
		}
		else
		{
			CommonMsgBox.ShowToastMessage (JosaTranslator.Instance ().Translate (string.Format (LanguageManager.GetText ("00027"), LanguageManager.GetText ("UiText_284"))));
			return ;
		}
		// 돈이 부족한지 체크
		if (WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(ITEM_TYPE.Gold) < mainCharcost.combineGold)
		{
			// 골드 부족
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
			LobbyUIManager.Instance.m_lobbyPopupBox.Open (LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null,
				"Close");
			return;
		}

		#region 장착 아이템 보유 체크
		bool isNotItemEquipped = true;

		if(mainCharData.itemDataList.Count > 0 && isNotItemEquipped == true )
		{
			isNotItemEquipped = false;
		}

		if(subCharData.itemDataList.Count > 0 && isNotItemEquipped == true )
		{
			isNotItemEquipped = false;
		}

		if(!isNotItemEquipped)
		{
			string msgText = LanguageManager.GetText("UiText_285");
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, msgText, 26, gameObject, "StartCombine", null, "CloseWindow");
			return;
		}
	
		#endregion

		LobbyUIManager.Instance.m_lobbyPopupBox.Open (LOBBY_POPUP_TYPE.Character_Combine, false, gameObject, "StartCombine", string.Empty, string.Empty, null,
			"Close");
	}

	void StartCombine()
	{
		CommonMsgBox.close ();
		LobbyUIManager.Instance.m_lobbyPopupBox.Close ();

		noblesse.Request req = new Request ();
		req.command = Request.Command.HERO_COMPOSE;
		req.hero_compose = new Request.HeroCompose ();

		req.hero_compose.event_info = new noblesse.Common.EventQuestAction ();
		List<noblesse.Common.EventQuestAction.UpdateAction> cloneList = EventQuestManager.Instance.GetEventQuestClearList (NobDefine.Quest_ActionType.QUEST_TYPE_HERO_COMPOSE);

		if (cloneList.Count == 0) {
			req.hero_compose.event_info.event_update = false;
		} else {
			req.hero_compose.event_info.event_update = true;
			req.hero_compose.event_info.update_list.AddRange (cloneList);
		}
		req.hero_compose.hero_uid = MainCombineIndex; // 메인
		req.hero_compose.delete_uid = SubCombineIndex; // 서브 - 없어져요

		NetworkManager.Instance.Send(req, OnCombine);
	}

	void OnCombine(noblesse.Response res)
	{
		CharData cd = new CharData (res.hero_compose.new_hero);

		CharTableData mainData = WorldData.Instance.m_playerData.GetCharByDataIndex (MainCombineIndex).tableData;
		CharTableData subData = WorldData.Instance.m_playerData.GetCharByDataIndex (SubCombineIndex).tableData;
		CharTableData afterData = WorldData.Instance.m_tableLoader.GetCharData (cd.tableIndex);

		PopupGacha.instance.Show ();
		PopupGacha.instance.CharMix(null, mainData, subData, afterData);

		EventQuestManager.Instance.SetEventQuestClearData (1);
	
		WorldData.Instance.m_playerData.m_questData.UpdateCount (Quest_ActionType.QUEST_TYPE_HERO_COMPOSE, 1);
		if (NaviManager.Instance.IsCompleteQuest()) 
		{ WorldData.Instance.m_playerData.m_questData.ShowUI(); }
		WorldData.Instance.m_playerData.RemoveCharData (res.hero_compose.hero_uid);
		WorldData.Instance.m_playerData.RemoveCharData (res.hero_compose.delete_uid);
		WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrency (ITEM_TYPE.Gold, -res.hero_compose.use_money);
		WorldData.Instance.m_playerData.AddCharData (cd.dbIndex, cd);

		ITEM_TYPE mainUseType = ITEM_TYPE.NONE;
		mainUseType = mainData.mainType == CHAR_TYPE.OFFENSE ? ITEM_TYPE.Item_EvolveATK : (mainData.mainType == CHAR_TYPE.DEFENSE ? ITEM_TYPE.Item_EvolveDEF : ITEM_TYPE.Item_EvolveSUP);
		WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrency (mainUseType, -res.hero_compose.use_main_cnt);

		ITEM_TYPE subUseType = ITEM_TYPE.NONE;
		subUseType = subData.mainType == CHAR_TYPE.OFFENSE ? ITEM_TYPE.Item_EvolveATK : (subData.mainType == CHAR_TYPE.DEFENSE ? ITEM_TYPE.Item_EvolveDEF : ITEM_TYPE.Item_EvolveSUP);
		WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrency (subUseType, -res.hero_compose.use_sub_cnt);

		if(cd.tableData.value > NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
		{
			ChattingManager.Instance.Send_CS_SystemMessage(NobDefine.CHAT_GETPAPH.Character_Combine, true, cd.tableIndex);
		}

		EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF ();
		EventLobbyCharacter.Instance.CombineSlotUpdate ();
		m_targetSlot.Reset();
		m_materialSlot.Reset();
		m_evolAttackCount.text = WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency (ITEM_TYPE.Item_EvolveATK).ToString ();
		m_evolDefenceCount.text = WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency (ITEM_TYPE.Item_EvolveDEF).ToString ();
		m_EvolRecoveryCount.text = WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency (ITEM_TYPE.Item_EvolveSUP).ToString ();
		m_combinePriceLabel.text = string.Empty;

		EventLobbyCharacter.Instance.CharacterData = cd;
	}

	NoblessButton m_btnHelp;
	GameObject m_lbNeedCharacter;

	void ShowHelpUI()
	{
		Util.CafeLinkHelp ((int)NobDefine.CAFE_LINK_TAP_MENU.GAME_INFO, (int)NobDefine.CAFE_LINK_GAME_INFO_TAP_MENU.CHAR_COMBINE);
	}
}
