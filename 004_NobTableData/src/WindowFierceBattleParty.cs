/*
 * Edits the three fierce battle decks. UiInit binds three party panels (keys 0 to 2) and the dark
 * overlay button. Draw refreshes the panels, creates the character inventory scroll view on first
 * use and marks every character already placed in a deck. A state of NONE, REGISTER or
 * LEADERCHANGE decides what a deck slot click does: remove the hero, add the character picked from
 * the inventory, or make the hero leader. Each change is a TEAM_SETTING request. Its handler
 * writes the result to player data only after the server reports success, may request a new
 * leader, then redraws the affected panel and the inventory marks. The up and down buttons reorder
 * decks through player data and redraw both panels involved.
 */
using static noblesse.Common;
using static noblesse.Define;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WindowFierceBattleParty : WindowBase
{
	/// <summary>
	/// NONE is idle. REGISTER follows picking an inventory character. LEADERCHANGE follows the
	/// leader-change action. Both non-idle states show the dark overlay.
	/// </summary>
	private enum PARTY_STATE
	{
		NONE,
		REGISTER,
		LEADERCHANGE
	}

	private Transform m_transform;

	private NoblessButton m_btnRegisterDark;

	private NoblessButton m_btnLeaderChange;

	private WindowFierceBattleParty.PARTY_STATE m_curState;

	private CharData m_selectedCharData;

	private SetCharScrollView m_charScrollView;

	/// <summary>
	/// Keys 0 to 2 are the deck order given to each panel's Init and used by OnClickUp and
	/// OnClickDown.
	/// </summary>
	private Dictionary<int, FierceBattleParty> m_partyList;

	public override void UiInit()
	{
		base.UiInit();
		this.m_transform = base.transform;
		this.m_partyList = new Dictionary<int, FierceBattleParty>();
		for (int i = 0; i < 3; i++)
		{
			// Panels live under the child paths Deck1 to Deck3, so key i maps to Deck(i+1).
			FierceBattleParty component = this.m_transform.FindChild("DeckInfo/deckPanel/Deck" + (i + 1).ToString()).GetComponent<FierceBattleParty>();
			component.Init(i, this);
			this.m_partyList.Add(i, component);
		}
		this.m_btnRegisterDark = this.m_transform.FindChild("DeckInfo/deckPanel/RegisterDark").GetComponent<NoblessButton>();
	}

	protected override void Draw()
	{
		base.Draw();
		Dictionary<int, FierceBattleParty>.Enumerator enumerator = this.m_partyList.GetEnumerator();
		while (enumerator.MoveNext())
		{
			KeyValuePair<int, FierceBattleParty> current = enumerator.Current;
			current.Value.UpdateSlots();
		}
		// The inventory scroll view is created only on the first Draw; later Draws only refresh
		// its data. It is parented to this window with zero offset and unit scale so it follows
		// the window's layout.
		if (null == this.m_charScrollView)
		{
			UnityEngine.Object original = ResourcesLoader.Load("UI/Common/CharInvenScrollUI");
			GameObject gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
			gameObject.transform.parent = this.m_transform;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localScale = Vector3.one;
			this.m_charScrollView = gameObject.GetComponent<SetCharScrollView>();
			this.m_charScrollView.Init(4, false);
			this.m_charScrollView.SetEmptyMessage(string.Empty);
			this.m_charScrollView.m_FilterNum = 0;
		}
		// Binds this window's OnClickCharSlot and OnPressCharSlot by method name as the inventory
		// slot handlers.
		this.m_charScrollView.UpdateMyCharSlotData(base.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true);
		// Marks are applied after the slot data refresh so they land on the slots that are now
		// current.
		this.UpdateCheckSlots();
		this.UpdateState();
	}

	public void UpdateCheckSlots()
	{
		// Clears every mark, then marks each character found in the three decks. It runs again
		// after every add or delete so the marks match the decks.
		this.m_charScrollView.CharacterSlotCheckOFF();
		for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT * 3; i++)
		{
			// Turns the flat index into a deck and a position. If MY_DECK_COUNT were 5, i = 7
			// would give deck value 7/5+9 = 10 and position 7%5+1 = 3.
			NobDefine.DECK_NUM dECK_NUM = (NobDefine.DECK_NUM)(i / NobDefine.Constant.MY_DECK_COUNT + 9);
			NobDefine.DECK_POS dECK_POS = (NobDefine.DECK_POS)(i % NobDefine.Constant.MY_DECK_COUNT + 1);
			int deckCharacter = Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(dECK_NUM, dECK_POS);
			this.m_charScrollView.SetSlotClick(deckCharacter, true, false);
		}
	}

	private void OnClickCharSlot(GameObject obj)
	{
		// Picking an inventory character always selects it and enters REGISTER, whatever the
		// current state was.
		this.m_selectedCharData = obj.GetComponent<SlotData>().GetCharData();
		this.SetPartySettingState(WindowFierceBattleParty.PARTY_STATE.REGISTER);
	}

	private void OnPressCharSlot(GameObject obj)
	{
		// The info popup opens only when idle. The filter button's collider is switched off here
		// and not switched back on in this class.
		if (this.m_curState.Equals(WindowFierceBattleParty.PARTY_STATE.NONE))
		{
			CharData charData = obj.GetComponent<SlotData>().GetCharData();
			this.m_charScrollView.m_btnFilter.GetComponent<BoxCollider>().enabled = false;
			CommonMsgBox.instance.ShowCharInfoPopup(charData, null, false);
		}
	}

	/// <summary>
	/// Receives the deck and position of a clicked party slot, and acts according to the current
	/// state.
	/// </summary>
	public void OnClickSlot(NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS deckPos, SlotData slotData)
	{
		// When idle, clicking an occupied slot asks the server to remove that hero. Clicking an
		// empty slot does nothing.
		if (this.m_curState.Equals(WindowFierceBattleParty.PARTY_STATE.NONE))
		{
			CharData charData = slotData.GetCharData();
			if (charData != null)
			{
				this.RequestDeckSetting(TeamSettingType.TEAM_SETTING_TYPE_DELETE_HERO, deckNum, deckPos, charData.dbIndex);
			}
		}
		else if (this.m_curState.Equals(WindowFierceBattleParty.PARTY_STATE.REGISTER))
		{
			// The duplicate-group check covers all three decks, including the slot being targeted.
			// A blocked add shows "ToastMsg_8001" and sends nothing. The state returns to NONE in
			// every case, so another attempt needs a new pick from the inventory.
			if (null != slotData)
			{
				if (this.IsContainGroupIndex(this.m_selectedCharData.tableData.groupIndex))
				{
					CommonMsgBox.ShowToastMessageByStringKey("ToastMsg_8001");
				}
				else
				{
					this.RequestDeckSetting(TeamSettingType.TEAM_SETTING_TYPE_ADD_HERO, deckNum, deckPos, this.m_selectedCharData.dbIndex);
				}
			}
			this.SetPartySettingState(WindowFierceBattleParty.PARTY_STATE.NONE);
		}
		else if (this.m_curState.Equals(WindowFierceBattleParty.PARTY_STATE.LEADERCHANGE))
		{
			// The hero in the clicked slot becomes leader. The state returns to NONE even when the
			// slot is empty and no request is sent.
			CharData charData2 = slotData.GetCharData();
			if (charData2 != null)
			{
				this.RequestDeckSetting(TeamSettingType.TEAM_SETTING_TYPE_CHANGE_LEADER, deckNum, deckPos, charData2.dbIndex);
			}
			this.SetPartySettingState(WindowFierceBattleParty.PARTY_STATE.NONE);
		}
	}

	/// <summary>
	/// Drops the picked character and cancels any pending add or leader change.
	/// </summary>
	private void OnClickDark()
	{
		this.m_selectedCharData = null;
		this.SetPartySettingState(WindowFierceBattleParty.PARTY_STATE.NONE);
	}

	private void OnClickLeaderChange()
	{
		this.SetPartySettingState(WindowFierceBattleParty.PARTY_STATE.LEADERCHANGE);
	}

	private void SetPartySettingState(WindowFierceBattleParty.PARTY_STATE state)
	{
		this.m_curState = state;
		this.UpdateState();
	}

	/// <summary>
	/// The overlay is hidden when idle and shown in both selection states.
	/// </summary>
	private void UpdateState()
	{
		if (this.m_curState.Equals(WindowFierceBattleParty.PARTY_STATE.NONE))
		{
			this.m_btnRegisterDark.gameObject.SetActive(false);
		}
		else if (this.m_curState.Equals(WindowFierceBattleParty.PARTY_STATE.REGISTER))
		{
			this.m_btnRegisterDark.gameObject.SetActive(true);
		}
		else if (this.m_curState.Equals(WindowFierceBattleParty.PARTY_STATE.LEADERCHANGE))
		{
			this.m_btnRegisterDark.gameObject.SetActive(true);
		}
	}

	public SetCharScrollView GetScrollView()
	{
		return this.m_charScrollView;
	}

	/// <summary>
	/// Group indices 690 and 1 count as the same group: each one maps to the other in num, and a
	/// deck member matches if its group equals either. Example: picking a group-1 character while
	/// any deck holds a group-690 character returns true. Empty positions (0) are skipped, and the
	/// three decks are checked in turn, returning on the first match.
	/// </summary>
	private bool IsContainGroupIndex(int groupIndex)
	{
		int num = 0;
		if (groupIndex == 690)
		{
			num = 1;
		}
		else if (groupIndex == 1)
		{
			num = 690;
		}
		else
		{
			num = groupIndex;
		}
		Dictionary<NobDefine.DECK_POS, int>.Enumerator enumerator = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1).CharacterList.GetEnumerator();
		while (enumerator.MoveNext())
		{
			KeyValuePair<NobDefine.DECK_POS, int> current = enumerator.Current;
			if (current.Value != 0)
			{
				if (Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(current.Value).tableData.groupIndex == groupIndex || Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(current.Value).tableData.groupIndex == num)
				{
					return true;
				}
			}
		}
		enumerator = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_2).CharacterList.GetEnumerator();
		while (enumerator.MoveNext())
		{
			KeyValuePair<NobDefine.DECK_POS, int> current2 = enumerator.Current;
			if (current2.Value != 0)
			{
				if (Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(current2.Value).tableData.groupIndex == groupIndex || Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(current2.Value).tableData.groupIndex == num)
				{
					return true;
				}
			}
		}
		enumerator = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_3).CharacterList.GetEnumerator();
		while (enumerator.MoveNext())
		{
			KeyValuePair<NobDefine.DECK_POS, int> current3 = enumerator.Current;
			if (current3.Value != 0)
			{
				if (Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(current3.Value).tableData.groupIndex == groupIndex || Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(current3.Value).tableData.groupIndex == num)
				{
					return true;
				}
			}
		}
		return false;
	}

	public void RequestDeckSetting(TeamSettingType type, NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, int uid)
	{
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.TEAM_SETTING;
		request.team_setting = new noblesse.Request.TeamSetting();
		request.team_setting.type = type;
		// Deck and position enums travel to the server as ints. The response echoes them back, and
		// each handler casts them back to enums.
		request.team_setting.team_idx = (int)deckNum;
		request.team_setting.target_slot = (int)posNum;
		request.team_setting.hero_uid = uid;
		// Only add, delete and change-leader types send a request; for any other type the request
		// is built but never sent.
		if (type.Equals(TeamSettingType.TEAM_SETTING_TYPE_ADD_HERO))
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_charequip", 0f, 1f);
			// The same handler is passed for both callbacks, so it checks res.result itself.
			Singleton<NetWork.NetworkManager>.Instance.Send(request, new Action<noblesse.Response>(this.OnDeckAdd), new Action<noblesse.Response>(this.OnDeckAdd), false);
		}
		else if (type.Equals(TeamSettingType.TEAM_SETTING_TYPE_DELETE_HERO))
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_charreleasae", 0f, 1f);
			Singleton<NetWork.NetworkManager>.Instance.Send(request, new Action<noblesse.Response>(this.OnDeckDel), new Action<noblesse.Response>(this.OnDeckDel), false);
		}
		else if (type.Equals(TeamSettingType.TEAM_SETTING_TYPE_CHANGE_LEADER))
		{
			Singleton<NetWork.NetworkManager>.Instance.Send(request, new Action<noblesse.Response>(this.OnDeckLeader), new Action<noblesse.Response>(this.OnDeckLeader), false);
		}
	}

	public void OnDeckAdd(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			NobDefine.DECK_NUM dECK_NUM = (NobDefine.DECK_NUM)res.team_setting.team_idx;
			NobDefine.DECK_POS posNum = (NobDefine.DECK_POS)res.team_setting.target_slot;
			// Local deck data changes only after the server confirms. CheckDeckLeader then makes
			// sure the deck has a valid leader, for example when a hero is added to an empty deck.
			Singleton<WorldData>.Instance.m_playerData.SetDeckData(dECK_NUM, posNum, res.team_setting.hero_uid, false, false);
			this.CheckDeckLeader(dECK_NUM);
			this.UpdatePartySlots((NobDefine.DECK_NUM)res.team_setting.team_idx);
			this.UpdateCheckSlots();
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	private void OnDeckDel(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			NobDefine.DECK_NUM dECK_NUM = (NobDefine.DECK_NUM)res.team_setting.team_idx;
			NobDefine.DECK_POS dECK_POS = (NobDefine.DECK_POS)res.team_setting.target_slot;
			// Zero marks an empty position, which IsContainGroupIndex and CheckDeckLeader both
			// skip.
			Singleton<WorldData>.Instance.m_playerData.GetDeck(dECK_NUM).CharacterList[dECK_POS] = 0;
			this.CheckDeckLeader(dECK_NUM);
			this.UpdatePartySlots((NobDefine.DECK_NUM)res.team_setting.team_idx);
			this.UpdateCheckSlots();
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	public void OnDeckLeader(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			// Leader data is updated only after success. Inventory marks are untouched because
			// deck membership does not change.
			Singleton<WorldData>.Instance.m_playerData.SetDeckLeader((NobDefine.DECK_NUM)res.team_setting.team_idx, (NobDefine.DECK_POS)res.team_setting.target_slot);
			this.UpdatePartySlots((NobDefine.DECK_NUM)res.team_setting.team_idx);
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	/// <summary>
	/// If the deck's leader is no longer valid, a change-leader request is sent for the first
	/// occupied position in dictionary enumeration order. An empty deck sends nothing. The result
	/// arrives later through OnDeckLeader.
	/// </summary>
	private void CheckDeckLeader(NobDefine.DECK_NUM deckNum)
	{
		if (!Singleton<WorldData>.Instance.m_playerData.IsValidDeckLeder(deckNum))
		{
			DeckInfo deck = Singleton<WorldData>.Instance.m_playerData.GetDeck(deckNum);
			Dictionary<NobDefine.DECK_POS, int>.Enumerator enumerator = deck.CharacterList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				KeyValuePair<NobDefine.DECK_POS, int> current = enumerator.Current;
				if (current.Value > 0)
				{
					this.RequestDeckSetting(TeamSettingType.TEAM_SETTING_TYPE_CHANGE_LEADER, deckNum, current.Key, current.Value);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Moving up swaps with the previous deck and wraps around: order 0 swaps with 2, 1 with 0, and
	/// 2 with 1. No request is built here, and any other value does nothing.
	/// </summary>
	public void OnClickUp(int deckOrder)
	{
		if (deckOrder.Equals(0))
		{
			Singleton<WorldData>.Instance.m_playerData.SwapFierceBattleDeck(0, 2);
			this.m_partyList[0].UpdateSlots();
			this.m_partyList[2].UpdateSlots();
		}
		else if (deckOrder.Equals(1))
		{
			Singleton<WorldData>.Instance.m_playerData.SwapFierceBattleDeck(1, 0);
			this.m_partyList[1].UpdateSlots();
			this.m_partyList[0].UpdateSlots();
		}
		else if (deckOrder.Equals(2))
		{
			Singleton<WorldData>.Instance.m_playerData.SwapFierceBattleDeck(2, 1);
			this.m_partyList[2].UpdateSlots();
			this.m_partyList[1].UpdateSlots();
		}
	}

	/// <summary>
	/// Moving down swaps with the next deck and wraps around: 0 swaps with 1, 1 with 2, and 2 with
	/// 0.
	/// </summary>
	public void OnClickDown(int deckOrder)
	{
		if (deckOrder.Equals(0))
		{
			Singleton<WorldData>.Instance.m_playerData.SwapFierceBattleDeck(0, 1);
			this.m_partyList[0].UpdateSlots();
			this.m_partyList[1].UpdateSlots();
		}
		else if (deckOrder.Equals(1))
		{
			Singleton<WorldData>.Instance.m_playerData.SwapFierceBattleDeck(1, 2);
			this.m_partyList[1].UpdateSlots();
			this.m_partyList[2].UpdateSlots();
		}
		else if (deckOrder.Equals(2))
		{
			Singleton<WorldData>.Instance.m_playerData.SwapFierceBattleDeck(2, 0);
			this.m_partyList[2].UpdateSlots();
			this.m_partyList[0].UpdateSlots();
		}
	}

	/// <summary>
	/// Panels are matched by the deck number each one reports, not by dictionary key, and only
	/// matching panels are redrawn.
	/// </summary>
	private void UpdatePartySlots(NobDefine.DECK_NUM deckNum)
	{
		Dictionary<int, FierceBattleParty>.Enumerator enumerator = this.m_partyList.GetEnumerator();
		while (enumerator.MoveNext())
		{
			KeyValuePair<int, FierceBattleParty> current = enumerator.Current;
			if (current.Value.GetDeckNum().Equals(deckNum))
			{
				current.Value.UpdateSlots();
			}
		}
	}
}
