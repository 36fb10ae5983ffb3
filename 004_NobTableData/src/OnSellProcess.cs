using UnityEngine;
using System.Collections.Generic;
using NetWork;
using noblesse;

/// <summary>
/// Sell panel of the character window: collects characters to decompose, or bloodstones to sell,
/// from the inventory lists and sends them in one request. Init must run before Show.
/// </summary>
public class OnSellProcess : MonoBehaviour
{
	/// <summary>
	/// Bloodstones per sale; the auto register of EventLobbyCharacter stops at the same count.
	/// </summary>
	const int MAX_SELL_ITEM_COUNT = 20;

	Dictionary<int, CharData> m_dicSellChar = new Dictionary<int, CharData>();
	Dictionary<int, ItemData> m_dicSellItem = new Dictionary<int, ItemData>();
	NobDefine.INVENTORY_TYPE m_sellType;
	bool m_isDecomposition;

	UILabel m_lbCount;
	UILabel m_lbMoney;

	public Dictionary<int, CharData> Dic_SellChar { get { return m_dicSellChar; } }
	public NobDefine.INVENTORY_TYPE SendSellType { get { return m_sellType; } }

	/// <summary>
	/// True while a decomposition request is on its way.
	/// </summary>
	public bool IsDecomposition { get { return m_isDecomposition; } }

	public void Init()
	{
		m_lbCount = transform.FindChild("LabelCount").GetComponent<UILabel>();
		m_lbMoney = transform.FindChild("LabelMoney").GetComponent<UILabel>();
		transform.FindChild("Button_Sell").GetComponent<NoblessButton>().setMethod(gameObject, "OnClickSell");
		transform.FindChild("Button_AutoRegister").GetComponent<NoblessButton>().setMethod(gameObject, "OnClickAutoRegister");
	}

	/// <summary>
	/// isCharacter picks character decomposition, over the list of the characters that may be
	/// decomposed (no locked or deck character); otherwise bloodstones are sold.
	/// </summary>
	public void Show(bool isCharacter)
	{
		m_sellType = isCharacter ? NobDefine.INVENTORY_TYPE.Character : NobDefine.INVENTORY_TYPE.Item;
		m_dicSellChar.Clear();
		m_dicSellItem.Clear();
		if (isCharacter)
		{
			EventLobbyCharacter.Instance.CharacterDecompositionSlotUpdate();
			UpdateCharSlot();
		}
		else
			UpdateItemSlot();
	}

	public bool IsContainChar(CharData data)
	{
		return data != null && m_dicSellChar.ContainsKey(data.dbIndex);
	}

	public bool IsContainItem(ItemData data)
	{
		return data != null && m_dicSellItem.ContainsKey(data.dataIndex);
	}

	/// <summary>
	/// Adds the character, or takes it out when it is listed already.
	/// </summary>
	public void Set(CharData data)
	{
		if (IsContainChar(data))
			m_dicSellChar.Remove(data.dbIndex);
		else if (m_dicSellChar.Count < NobDefine.Constant.MAX_SELL_COUNT)
			m_dicSellChar.Add(data.dbIndex, data);
		UpdateCharSlot();
	}

	public void Set(ItemData data)
	{
		if (IsContainItem(data))
			m_dicSellItem.Remove(data.dataIndex);
		else if (m_dicSellItem.Count < MAX_SELL_ITEM_COUNT)
			m_dicSellItem.Add(data.dataIndex, data);
		UpdateItemSlot();
	}

	public void GroupSet(List<CharData> list)
	{
		m_dicSellChar.Clear();
		for (int i = 0; i < list.Count; i++)
			m_dicSellChar.Add(list[i].dbIndex, list[i]);
		UpdateCharSlot();
	}

	public void GroupSet(List<ItemData> list)
	{
		m_dicSellItem.Clear();
		for (int i = 0; i < list.Count; i++)
			m_dicSellItem.Add(list[i].dataIndex, list[i]);
		UpdateItemSlot();
	}

	/// <summary>
	/// Checks the listed characters in the character list and shows what they sell for (the
	/// sellGold of each one's cost table row).
	/// </summary>
	public void UpdateCharSlot()
	{
		SetCharScrollView scroll = EventLobbyCharacter.Instance.m_charScrollUI;
		scroll.CharacterSlotCheckOFF();
		int money = 0;
		foreach (CharData data in m_dicSellChar.Values)
		{
			scroll.SetSlotClick(data.dbIndex, true);
			money += Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(data.tableData.coIndex).sellGold;
		}

		m_lbCount.text = Util.CombineString(m_dicSellChar.Count.ToString(), "/", NobDefine.Constant.MAX_SELL_COUNT.ToString());
		m_lbMoney.text = Util.NumToCommaStr(money);
	}

	/// <summary>
	/// Selects the listed bloodstones in the item list and shows what they sell for.
	/// </summary>
	public void UpdateItemSlot()
	{
		ItemScrollView scroll = EventLobbyCharacter.Instance.m_ItemScrollList;
		scroll.RemoveSelectedSlotAll();
		int money = 0;
		foreach (ItemData item in m_dicSellItem.Values)
		{
			scroll.AddSelectedSlot(item);
			money += item.tableData.sellGold;
		}

		m_lbCount.text = Util.CombineString(m_dicSellItem.Count.ToString(), "/", MAX_SELL_ITEM_COUNT.ToString());
		m_lbMoney.text = Util.NumToCommaStr(money);
	}

	/// <summary>
	/// As HighMaterialCheck of the bloodstone enchant: 1 for a stone above grade A, 2 for an
	/// enchanted one, 0 for none, by the first listed stone that is either.
	/// </summary>
	public int HighItemCheck()
	{
		foreach (ItemData item in m_dicSellItem.Values)
		{
			if (item.tableData.grade > NobDefine.ITEM_GRADE.A)
				return 1;
			else if (item.enchant_lv > 0)
				return 2;
		}
		return 0;
	}

	void OnClickAutoRegister()
	{
		if (m_sellType == NobDefine.INVENTORY_TYPE.Character)
			EventLobbyCharacter.Instance.AutoSetCharacterGroupSell();
		else
			EventLobbyCharacter.Instance.AutoSetStoneGroupSell();
	}

	void OnClickSell()
	{
		if ((m_sellType == NobDefine.INVENTORY_TYPE.Character ? m_dicSellChar.Count : m_dicSellItem.Count) == 0)
			return;

		LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Sell, false, gameObject, "SendSell");
	}

	void SendSell()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		Request req = new Request();
		if (m_sellType == NobDefine.INVENTORY_TYPE.Character)
		{
			req.command = Request.Command.CHARACTER_DECOMPOSITION;
			req.character_decomposition = new Request.CharacterDecomposition();
			req.character_decomposition.character_uid_list.AddRange(m_dicSellChar.Keys);
			req.character_decomposition.event_info = new noblesse.Common.EventQuestAction();
			List<noblesse.Common.EventQuestAction.UpdateAction> list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_DECOMPOSITION);
			req.character_decomposition.event_info.event_update = list.Count != 0;
			req.character_decomposition.event_info.update_list.AddRange(list);

			m_isDecomposition = true;
			Singleton<NetworkManager>.Instance.Send(req, OnReceiveDecomposition, OnReceiveDecomposition, true);
		}
		else
		{
			req.command = Request.Command.SELL_ITEM;
			req.sell_item = new Request.SellItem();
			req.sell_item.inven_type = (int)NobDefine.INVENTORY_TYPE.Item;
			req.sell_item.uid_list.AddRange(m_dicSellItem.Keys);
			Singleton<NetworkManager>.Instance.Send(req, OnReceiveSellItem, OnReceiveSellItem, true);
		}
	}

	void OnReceiveDecomposition(Response res)
	{
		m_isDecomposition = false;
		if (res.result != Response.Result.SUCCESS)
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
			return;
		}

		Singleton<EventQuestManager>.Instance.SetEventQuestClearData(m_dicSellChar.Count);
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		foreach (int dbIndex in m_dicSellChar.Keys)
			playerData.RemoveCharData(dbIndex);
		m_dicSellChar.Clear();

		playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, res.character_decomposition.money);
		playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.SoulFragment, res.character_decomposition.soul_fragment_count);
		playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.HighSoulFragment, res.character_decomposition.high_soul_fragment_count);
		CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_313"), res.character_decomposition.money));

		EventLobbyCharacter.Instance.CharacterDecompositionSlotUpdate();
		UpdateCharSlot();
	}

	void OnReceiveSellItem(Response res)
	{
		if (res.result != Response.Result.SUCCESS)
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
			return;
		}

		ItemScrollView scroll = EventLobbyCharacter.Instance.m_ItemScrollList;
		foreach (int dataIndex in m_dicSellItem.Keys)
		{
			Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.Item, dataIndex);
			scroll.RemoveSlotData(dataIndex);
		}
		m_dicSellItem.Clear();

		Singleton<SoundManager>.Instance.PlayUISound("ui_gold", 0f, 1f);
		Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, res.sell_item.money);
		CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_313"), res.sell_item.money));

		scroll.UpdateItemSlot(true);
		UpdateItemSlot();
	}
}
