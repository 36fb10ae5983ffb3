/*
 * Previews and performs the evolution of a blood stone item into the item named by its table's
 * upgradeIndex. Init must run once first: it builds two slots from one loaded prefab, caches
 * labels and buttons, binds button handlers by name and hides the panel. Show passes the item to
 * Draw, which fills the current and next-item columns, the cost and the star row. The evolve
 * button runs a currency check and a confirm popup, then StartItemEvolution sends the request, and
 * OnItemEvolution rewrites the shared m_itemData in place from the server reply. Disabling the
 * panel puts the item list back into inventory mode.
 */
using noblesse;
using System.Collections.Generic;
using UnityEngine;

public class OnBloodStoneEvolution : MonoBehaviour
{
	/// <summary>
	/// Set to true on every OnDisable; nothing in this class resets or reads it.
	/// </summary>
	public static bool m_isBloodStoneInven = false;

	/// <summary>
	/// Slot prefab loaded once in Init and instantiated twice, once for each column.
	/// </summary>
	private UnityEngine.Object objectPath;
	/// <summary>
	/// Reused for both instances, so after Init it refers only to the second (evolution) slot.
	/// </summary>
	private GameObject slotObj;

	private Transform m_transform;

	private SlotData m_targetSlot;
	private UILabel m_lbTargetName;
	private UILabel m_lbTargetOption;

	private SlotData m_evolutionSlot;
	private UILabel m_lbEvolutionName;
	private UILabel m_lbEvolutionOption;
	private UILabel m_lbEvolutionTip;
	private NoblessButton m_btnEvolution;

	private Transform m_trEvolutionGold;
	private UILabel m_lbEvolutionGold;

	private List<GameObject> list_resultStar;

	/// <summary>
	/// Item being evolved: null until the first Show, set by Draw, then changed in place by
	/// OnItemEvolution.
	/// </summary>
	private ItemData m_itemData;

	private NoblessButton m_btnHelp;
	private NoblessButton m_btnClose;

	public ItemData EvolItemData { get { return m_itemData; } }

	/// <summary>
	/// Must run before Show; every FindChild path must exist under this transform, or the chained
	/// GetComponent call throws a NullReferenceException.
	/// </summary>
	public void Init()
	{
		objectPath = ResourcesLoader.Load("UI/Common/Slot");

		m_transform = transform;

		Transform CacheTrans = m_transform.FindChild("Background/BG_1");
		Transform CacheTrans2 = m_transform.FindChild("Background/BG_2");

		slotObj = Instantiate(objectPath) as GameObject;
		slotObj.transform.parent = CacheTrans;
		// Both slots sit 68 units above their background's origin, with unit scale so the parent's
		// scale applies.
		slotObj.transform.localPosition = new Vector3(0, 68f, 0);
		slotObj.transform.localScale = Vector3.one;

		m_targetSlot = slotObj.GetComponent<SlotData>();
		m_targetSlot.Init(true, null, "empty", false);

		m_lbTargetName = CacheTrans.FindChild("name").GetComponent<UILabel>();
		m_lbTargetOption = CacheTrans.FindChild("value").GetComponent<UILabel>();

		slotObj = Instantiate(objectPath) as GameObject;
		slotObj.transform.parent = CacheTrans2;
		slotObj.transform.localPosition = new Vector3(0, 68f, 0);
		slotObj.transform.localScale = Vector3.one;

		m_evolutionSlot = slotObj.GetComponent<SlotData>();
		m_evolutionSlot.Init(true, null, "empty", false);

		m_lbEvolutionName = CacheTrans2.FindChild("name").GetComponent<UILabel>();
		m_lbEvolutionOption = CacheTrans2.FindChild("value").GetComponent<UILabel>();

		m_btnEvolution = m_transform.FindChild("Button_Evolution").GetComponent<NoblessButton>();
		m_btnEvolution.setMethod(gameObject, "RequestItemEvolution");

		m_trEvolutionGold = m_transform.FindChild("Background_EvolutionGold");
		m_lbEvolutionGold = m_transform.FindChild("Background_EvolutionGold/LabelValue (1)").GetComponent<UILabel>();

		m_btnHelp = m_transform.FindChild("Background/help").GetComponent<NoblessButton>();
		m_btnHelp.setMethod(gameObject, "OnHelp");

		m_btnClose = m_transform.FindChild("Background/btnClose").GetComponent<NoblessButton>();
		m_btnClose.setMethod(gameObject, "Close");

		m_lbEvolutionTip = m_transform.FindChild("Background_Tip/tipMsg").GetComponent<UILabel>();

		list_resultStar = new List<GameObject>();
		// Caches the six star objects named 0 to 5; Draw indexes them by those positions.
		for (int i = 0; i < 6; ++i)
		{
			list_resultStar.Add(m_transform.FindChild("BG_Sucmsg/star/" + i.ToString()).gameObject);
		}

		// The panel starts hidden; Show activates it after drawing.
		NGUITools.SetActive(m_transform.gameObject, false);
	}

	private void Draw(ItemData itemData)
	{
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Point_PVP);
		// The label and handler are restored here because a successful evolution relabels the
		// button and clears its handler.
		m_btnEvolution.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_258");
		m_btnEvolution.setMethod(gameObject, "RequestItemEvolution");

		m_itemData = itemData;

		EventLobbyCharacter.Instance.Type_ItemAction = NobDefine.ItemActionType.EVOLUTION;

		m_lbTargetOption.text = string.Empty;
		m_lbEvolutionOption.text = string.Empty;

		m_lbTargetName.text = Util.CombineString("[E6DFB9]", m_itemData.tableData.name, "[-]");
		m_targetSlot.SetItemData(m_itemData, false, false, true);
		m_lbTargetOption.text = Util.GetMakeStringBloodStone(m_itemData);

		// Preview item built from the upgrade index, so the current table entry must name a valid
		// next item.
		ItemData EvolutionitemData = new ItemData(m_itemData.tableData.upgradeIndex);

		m_lbEvolutionName.text = Util.CombineString("[E6DFB9]", EvolutionitemData.tableData.name, "[-]");
		m_evolutionSlot.SetItemData(EvolutionitemData, false, false, true);
		m_lbEvolutionOption.text = Util.GetMakeStringBloodStone(EvolutionitemData);

		// Number of extra lines taken from evolStr, using integer division: a grade with integer
		// value 5 gives 2, so evolStr[0] and evolStr[1] are shown. It must stay at most 3, the
		// array's length.
		int count = (int)EvolutionitemData.tableData.grade / 2;
		string[] evolStr = new string[3];
		string sysTip = string.Empty;

		switch (EvolutionitemData.tableData.grade)
		{
			case NobDefine.ITEM_GRADE.C:
				evolStr[0] = LanguageManager.GetText("UiText_259");
				evolStr[1] = string.Empty;
				evolStr[2] = string.Empty;
				sysTip = LanguageManager.GetText("UiText_260");
				break;
			case NobDefine.ITEM_GRADE.B:
				evolStr[0] = LanguageManager.GetText("UiText_261");
				evolStr[1] = string.Empty;
				evolStr[2] = string.Empty;
				sysTip = LanguageManager.GetText("UiText_262");
				break;
			case NobDefine.ITEM_GRADE.A:
				evolStr[0] = LanguageManager.GetText("UiText_261");
				evolStr[1] = LanguageManager.GetText("UiText_259");
				evolStr[2] = string.Empty;
				sysTip = LanguageManager.GetText("UiText_263");
				break;
			case NobDefine.ITEM_GRADE.S:
				evolStr[0] = LanguageManager.GetText("UiText_261");
				evolStr[1] = LanguageManager.GetText("UiText_261");
				evolStr[2] = string.Empty;
				sysTip = LanguageManager.GetText("UiText_262");
				break;
			case NobDefine.ITEM_GRADE.SS:
				// Enchant level is zeroed only to build the two preview lines. Afterwards the item
				// is left at MAX_ITEM_ENCHANT, whatever its level was before.
				m_itemData.enchant_lv = 0;
				evolStr[0] = Util.GetMakeStringBloodStone(m_itemData, 1);
				evolStr[1] = Util.GetMakeStringBloodStone(m_itemData, 2);
				evolStr[2] = LanguageManager.GetText("systemTxt.003");
				sysTip = LanguageManager.GetText("systemTxt.002");

				m_itemData.enchant_lv = NobDefine.Constant.MAX_ITEM_ENCHANT;
				break;
		}

		m_lbEvolutionTip.text = sysTip;

		// Each extra line is appended on its own line in a green colour tag.
		for (int i = 0; i < count; i++)
		{
			m_lbEvolutionOption.text += Util.CombineString("\n[1DFF00FF]", evolStr[i], "[-]");
		}

		NGUITools.SetActive(m_trEvolutionGold.gameObject, true);
		// Cost comes from the current item's grade, not the preview's.
		m_lbEvolutionGold.text = Util.NumToCommaStr(GetEvolutionNeedPrice());

		// All stars are cleared first, so none carry over from an earlier item. D lights 2 stars,
		// C 3, B 4, A 5 and S 6; any other grade lights none.
		for (int i = 0; i < list_resultStar.Count; i++)
		{
			list_resultStar[i].SetActive(false);
		}

		switch (m_itemData.tableData.grade)
		{
			case NobDefine.ITEM_GRADE.D:
				list_resultStar[2].SetActive(true);
				list_resultStar[3].SetActive(true);
				break;
			case NobDefine.ITEM_GRADE.C:
				list_resultStar[1].SetActive(true);
				list_resultStar[2].SetActive(true);
				list_resultStar[3].SetActive(true);
				break;
			case NobDefine.ITEM_GRADE.B:
				list_resultStar[1].SetActive(true);
				list_resultStar[2].SetActive(true);
				list_resultStar[3].SetActive(true);
				list_resultStar[4].SetActive(true);
				break;
			case NobDefine.ITEM_GRADE.A:
				list_resultStar[0].SetActive(true);
				list_resultStar[1].SetActive(true);
				list_resultStar[2].SetActive(true);
				list_resultStar[3].SetActive(true);
				list_resultStar[4].SetActive(true);
				break;
			case NobDefine.ITEM_GRADE.S:
				list_resultStar[0].SetActive(true);
				list_resultStar[1].SetActive(true);
				list_resultStar[2].SetActive(true);
				list_resultStar[3].SetActive(true);
				list_resultStar[4].SetActive(true);
				list_resultStar[5].SetActive(true);
				break;
		}
	}

	/// <summary>
	/// A null item logs an error and leaves the panel untouched. The list is refreshed with false
	/// before drawing and repositioned after the panel is shown.
	/// </summary>
	public void Show(ItemData itemData)
	{
		if (itemData == null)
		{
			Debuger.LogError("itemData is null");
			return;
		}

		Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.BloodStoneEvolution);
		EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(false);

		Draw(itemData);
		NGUITools.SetActive(gameObject, true);
		EventLobbyCharacter.Instance.m_ItemScrollList.SetReposition();
	}

	/// <summary>
	/// Unity calls this whenever the panel is deactivated. It switches the item action back to
	/// INVEN and refreshes the list with true.
	/// </summary>
	public void OnDisable()
	{
		m_isBloodStoneInven = true;
		EventLobbyCharacter.Instance.Type_ItemAction = NobDefine.ItemActionType.INVEN;
		EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(true);
		NGUITools.SetActive(gameObject, false);
	}

	/// <summary>
	/// Maps the current grade to a Point_PVP cost. Grades outside D to S, such as SS, cost 0.
	/// </summary>
	int GetEvolutionNeedPrice()
	{
		int needGold = 0;

		switch (m_itemData.tableData.grade)
		{
			case NobDefine.ITEM_GRADE.D:
				needGold = NobDefine.PriceConstant.ITEM_EVOLUTION_GRADE_D;
				break;
			case NobDefine.ITEM_GRADE.C:
				needGold = NobDefine.PriceConstant.ITEM_EVOLUTION_GRADE_C;
				break;
			case NobDefine.ITEM_GRADE.B:
				needGold = NobDefine.PriceConstant.ITEM_EVOLUTION_GRADE_B;
				break;
			case NobDefine.ITEM_GRADE.A:
				needGold = NobDefine.PriceConstant.ITEM_EVOLUTION_GRADE_A;
				break;
			case NobDefine.ITEM_GRADE.S:
				needGold = NobDefine.PriceConstant.ITEM_EVOLUTION_GRADE_S;
				break;
			default:
				needGold = 0;
				break;
		}

		return needGold;
	}

	/// <summary>
	/// Does nothing before the first Show. A balance equal to the cost passes the check.
	/// </summary>
	void RequestItemEvolution()
	{
		if (m_itemData == null)
		{
			return;
		}

		if (GetEvolutionNeedPrice() <= Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Point_PVP))
		{
			// The confirm popup is given StartItemEvolution and Close as its callbacks on this
			// GameObject.
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.BloodStone_Evolution, false, gameObject, "StartItemEvolution", string.Empty, string.Empty, null, "Close");
		}
		else
		{
			CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
		}
	}

	void StartItemEvolution()
	{
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.EVOLUTION_EQUIP_ITEM;
		request.evolution_equip_item = new noblesse.Request.EvolutionEquipItem();
		request.evolution_equip_item.event_info = new noblesse.Common.EventQuestAction();

		// Pending event-quest clears for equip evolution travel with the request.
		List<noblesse.Common.EventQuestAction.UpdateAction> list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_EVOLUTION);

		// event_update is true only when at least one pending clear exists.
		if (list.Count == 0)
		{
			request.evolution_equip_item.event_info.event_update = false;
		}
		else
		{
			request.evolution_equip_item.event_info.event_update = true;
			request.evolution_equip_item.event_info.update_list.AddRange(list);
		}

		// An equipedCharDbIndex of 0 means the item is not equipped. Type 2 then addresses it by
		// its dataIndex; otherwise type 1 addresses it by character index plus slot.
		if (m_itemData.equipedCharDbIndex == 0)
		{
			request.evolution_equip_item.type = 2;
			request.evolution_equip_item.target_uid = m_itemData.dataIndex;
		}
		else
		{
			request.evolution_equip_item.type = 1;
			request.evolution_equip_item.target_uid = m_itemData.equipedCharDbIndex;
			request.evolution_equip_item.slot = m_itemData.slot;
		}

		// The same handler is passed for both callbacks, and OnItemEvolution branches on
		// res.result.
		Singleton<NetWork.NetworkManager>.Instance.Send(request, OnItemEvolution, OnItemEvolution, true);
	}

	/// <summary>
	/// On success it deducts the reported cost, replaces the item's table entry and options, shows
	/// the result popup, disables the button and refreshes quest, list and equip displays. On
	/// failure it shows a toast.
	/// </summary>
	void OnItemEvolution(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_itemevolution", 0f, 1f);

			EventLobbyCharacter.Instance.SetBloodStoneInvenLayerChange("UI");

			// The local balance is reduced by the server-reported use_honor, not by
			// GetEvolutionNeedPrice.
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Point_PVP, -res.evolution_equip_item.use_honor);

			LobbyUIManager.Instance.m_lobbyPopupBox.Close();

			// Rebuilds the item in place: the new table entry, enchant reset to zero, and an
			// option list whose first entry is the base stat with tableIndex 0, followed by each
			// server-sent add_option looked up by id.
			m_itemData.tableIndex = res.evolution_equip_item.next_index;
			m_itemData.tableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(m_itemData.tableIndex);
			m_itemData.enchant_exp = 0;
			m_itemData.enchant_lv = 0;
			m_itemData.optionList.Clear();

			NobTableData.ItemOptionTableData optionData = new NobTableData.ItemOptionTableData();
			optionData.tableIndex = 0;
			optionData.statType = m_itemData.tableData.statType;
			optionData.statValue = m_itemData.tableData.statValue;
			m_itemData.optionList.Add(optionData);

			for (int i = 0; i < res.evolution_equip_item.add_option.Count; i++)
			{
				NobTableData.ItemOptionTableData option = Singleton<WorldData>.Instance.m_tableLoader.GetItemOptionData(res.evolution_equip_item.add_option[i]);
				m_itemData.optionList.Add(option);
			}

			PopupGacha.instance.Show();
			PopupGacha.instance.ItemGet(m_itemData);

			// Hides the cost, relabels the button and clears its handler, so a second press does
			// nothing until Draw runs again.
			NGUITools.SetActive(m_trEvolutionGold.gameObject, false);
			m_btnEvolution.transform.FindChild("Label").GetComponent<UILabel>().text = LanguageManager.GetText("DefaultLocal_34");
			m_btnEvolution.setMethod(gameObject, string.Empty);

			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

			// The quest count advances only for items whose inventory type is Item.
			if (m_itemData.tableData.inventoryType == NobDefine.INVENTORY_TYPE.Item)
			{
				Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_EVOLUTION, 1, false);
			}

			if (Singleton<NaviManager>.Instance.IsCompleteQuest())
				Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();

			// The right-hand slot and option text now show the evolved item itself rather than the
			// preview.
			m_evolutionSlot.SetItemData(m_itemData, false, false, true);
			m_lbEvolutionOption.text = string.Empty;
			m_lbEvolutionOption.text = Util.GetMakeStringBloodStone(m_itemData);

			EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(true);

			// Redraws the owning character's stones only when the item is equipped.
			if (m_itemData.equipedCharDbIndex != 0)
			{
				EventLobbyCharacter.Instance.DrawEquipBloodStone(m_itemData.equipedCharDbIndex);
			}

			// A system chat message goes out only for grades above LIMIT_SYSTEM_MESSAGE_GRADE.
			if ((int)m_itemData.tableData.grade > NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
			{
				Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(NobDefine.CHAT_GETPAPH.Item_Evolution, false, res.evolution_equip_item.next_index, m_itemData, string.Empty);
			}
		}
		else
		{
			switch (res.result)
			{
				// Shows the same toast as the local balance check in RequestItemEvolution.
				case noblesse.Response.Result.HONOR_POINT_LACK:
					CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
					break;
				default:
					// Any other failure shows the raw result enum name.
					CommonMsgBox.ShowToastMessage(res.result.ToString());
					break;
			}
		}
	}

	/// <summary>
	/// Opens the help link for the BLOODSTONE tab, passing 3 as the second argument.
	/// </summary>
	void OnHelp()
	{
		Util.CafeLinkHelp((int)NobDefine.CAFE_LINK_TAP_MENU.BLOODSTONE, 3);
	}
}
