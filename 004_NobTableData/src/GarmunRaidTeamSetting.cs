using UnityEngine;
using System.Collections.Generic;
using NetWork;
using noblesse;
using NobDefine;

/// <summary>
/// Guild raid team panel of GarmunRaidReady. Own characters tapped in the shared scroll view fill
/// the raid deck (DECK_RAID, positions 1 to 4); one of them may be a guild member's lent hero,
/// picked on the register panel and kept with PlayerData.AddRaidFriendCharacter, where the raid
/// looks it up. Start switches to the raid deck and enters the raid (a practice run skips the
/// server). Init must run before Show.
/// </summary>
public class GarmunRaidTeamSetting : MonoBehaviour
{
	Transform m_transform;
	List<SlotData> m_deckSlots;
	CharData m_mercenary;
	int m_mercenaryMember;

	public Transform m_raidRegisterPanel;

	public void Init()
	{
		m_transform = transform;

		m_deckSlots = new List<SlotData>();
		for (int i = 0; i < Constant.MY_DECK_COUNT; i++)
		{
			GameObject go = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
			go.transform.parent = m_transform.FindChild(Util.CombineString("DeckSlot/", (i + 1).ToString()));
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
			go.AddComponent<SetDeckPosition>().m_deckPosition = (DECK_POS)(i + 1);
			SlotData slot = go.GetComponent<SlotData>();
			slot.Init(true, gameObject, "OnClickDeckSlot", false);
			m_deckSlots.Add(slot);
		}

		m_raidRegisterPanel = m_transform.FindChild("RaidRegister");
		m_raidRegisterPanel.gameObject.SetActive(false);

		m_transform.FindChild("Btn_Mercenary").GetComponent<NoblessButton>().setMethod(gameObject, "OnClickMercenary");
		m_transform.FindChild("Btn_Start").GetComponent<NoblessButton>().setMethod(gameObject, "OnClickStart");

		// Starts hidden; the holder window shows this panel only when m_RaidUIType is 2.
		gameObject.SetActive(false);
	}

	public void Show()
	{
		gameObject.SetActive(true);
		CloseDark();
	}

	public void Close()
	{
		m_raidRegisterPanel.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Closes the register panel and lists the own characters again.
	/// </summary>
	public void CloseDark()
	{
		m_raidRegisterPanel.gameObject.SetActive(false);
		GarmunRaidReady.instance.m_charScrollView.GarmunRaidCharacter();
		DrawDeck();
	}

	void DrawDeck()
	{
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		SetCharScrollView scroll = GarmunRaidReady.instance.m_charScrollView;
		scroll.CharacterSlotCheckOFF();

		for (int i = 0; i < m_deckSlots.Count; i++)
		{
			int dbIndex = playerData.GetDeckCharacter(DECK_NUM.DECK_RAID, (DECK_POS)(i + 1));
			CharData data = playerData.GetCharByDataIndex(dbIndex);
			if (data == null)
				data = playerData.GetRaidFriendCharacter(dbIndex);

			if (data == null)
			{
				m_deckSlots[i].Reset();
				continue;
			}
			m_deckSlots[i].SetCharData(data);
			scroll.SetSlotClick(dbIndex, true);
		}
	}

	/// <summary>
	/// The raid deck position holding dbIndex; 0 finds a free one. NONE when there is none.
	/// </summary>
	DECK_POS FindPos(int dbIndex)
	{
		for (int i = 0; i < m_deckSlots.Count; i++)
		{
			if (Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter(DECK_NUM.DECK_RAID, (DECK_POS)(i + 1)) == dbIndex)
				return (DECK_POS)(i + 1);
		}
		return DECK_POS.NONE;
	}

	void SetDeck(DECK_POS pos, int dbIndex)
	{
		Singleton<WorldData>.Instance.m_playerData.SetDeckData(DECK_NUM.DECK_RAID, pos, dbIndex, false, false);
	}

	/// <summary>
	/// The own or lent character at a raid deck position, as DrawDeck finds it; null when empty.
	/// </summary>
	CharData TeamCharacter(DECK_POS pos)
	{
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		int dbIndex = playerData.GetDeckCharacter(DECK_NUM.DECK_RAID, pos);
		return playerData.GetCharByDataIndex(dbIndex) ?? playerData.GetRaidFriendCharacter(dbIndex);
	}

	/// <summary>
	/// As the guild battle team refuses a second character of one group (groups 690 and 1 count as
	/// one): true, with its message, when the slot's character was used this week (GetUseCharAble)
	/// or one of its group, own or lent, is in the team at a position other than except.
	/// </summary>
	bool IsRefused(SlotData slot, DECK_POS except)
	{
		int group = slot.GetCharData().tableData.groupIndex;
		int paired = group == 690 ? 1 : group == 1 ? 690 : group;
		bool refused = slot.GetUseCharAble();
		for (int i = 0; i < m_deckSlots.Count && !refused; i++)
		{
			CharData member = TeamCharacter((DECK_POS)(i + 1));
			refused = member != null && (DECK_POS)(i + 1) != except && (member.tableData.groupIndex == group || member.tableData.groupIndex == paired);
		}
		if (refused)
			CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0020");
		return refused;
	}

	/// <summary>
	/// An own character joins at the first free position unless it is refused, or leaves when it is
	/// in the team.
	/// </summary>
	void OnClickSlot(GameObject obj)
	{
		SlotData slot = obj.GetComponent<SlotData>();
		CharData data = slot.GetCharData();
		DECK_POS pos = FindPos(data.dbIndex);
		if (pos != DECK_POS.NONE)
		{
			SetDeck(pos, 0);
		}
		else
		{
			pos = FindPos(0);
			if (pos == DECK_POS.NONE || IsRefused(slot, DECK_POS.NONE))
				return;
			SetDeck(pos, data.dbIndex);
		}
		DrawDeck();
	}

	void OnPressCharSlot(GameObject obj)
	{
		GarmunRaidReady.instance.m_charScrollView.m_btnFilter.GetComponent<BoxCollider>().enabled = false;
		CommonMsgBox.instance.ShowCharInfoPopup(obj.GetComponent<SlotData>().GetCharData(), null, false);
	}

	void OnClickDeckSlot(GameObject obj)
	{
		DECK_POS pos = obj.GetComponent<SetDeckPosition>().m_deckPosition;
		if (m_mercenary != null && FindPos(m_mercenary.dbIndex) == pos)
		{
			Singleton<WorldData>.Instance.m_playerData.RemoveRaidFriendCharacter(m_mercenary.dbIndex);
			m_mercenary = null;
		}
		SetDeck(pos, 0);
		DrawDeck();
	}

	void OnClickMercenary()
	{
		m_raidRegisterPanel.gameObject.SetActive(true);
		GarmunRaidReady.instance.m_charScrollView.GarmunRaidFriendCharacter();
	}

	/// <summary>
	/// A tapped member row lends its hero unless it is refused; it takes the place of the one lent
	/// before.
	/// </summary>
	void OnClickGarmunMemberRiadSlot(GameObject obj)
	{
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		SlotData slot = obj.GetComponent<RaidMecrenaryChildRender>().m_slotData;
		CharData data = slot.GetCharData();
		if (IsRefused(slot, m_mercenary != null ? FindPos(m_mercenary.dbIndex) : DECK_POS.NONE))
			return;

		if (m_mercenary != null)
		{
			DECK_POS old = FindPos(m_mercenary.dbIndex);
			if (old != DECK_POS.NONE)
				SetDeck(old, 0);
			playerData.RemoveRaidFriendCharacter(m_mercenary.dbIndex);
			m_mercenary = null;
		}

		DECK_POS pos = FindPos(0);
		if (pos != DECK_POS.NONE)
		{
			m_mercenary = data;
			m_mercenaryMember = playerData.m_guildData.GarmunMemberRaidData.Find(member => member.raidFriendData == data).raidFriendDbIndex;
			playerData.AddRaidFriendCharacter(data.dbIndex, data);
			SetDeck(pos, data.dbIndex);
		}
		CloseDark();
	}

	void OnClickStart()
	{
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		// A team without any character is not sent.
		bool isEmpty = true;
		for (int i = 0; i < m_deckSlots.Count; i++)
		{
			if (playerData.GetDeckCharacter(DECK_NUM.DECK_RAID, (DECK_POS)(i + 1)) != 0)
				isEmpty = false;
		}
		if (isEmpty)
			return;

		playerData.SetDeckNum(DECK_NUM.DECK_RAID, false);
		playerData.m_StageData.CurMode = Define.DungeonMode.GUILD_RAID;
		playerData.m_StageData.SetLastInfo(Define.DungeonMode.GUILD_RAID, (int)DungeonStartIdx.GUILDRAID_MODE);
		playerData.m_StageData.SetRecentInfo(Define.DungeonMode.GUILD_RAID, (int)DungeonStartIdx.GUILDRAID_MODE);

		if (playerData.m_StageData.m_isRaidPractice)
		{
			LoadRaid();
			return;
		}

		// The own heroes by uid, the lent one by its member's uid, and the groups the team uses.
		Request req = new Request();
		req.command = Request.Command.GUILD_RAID_START;
		req.guild_raid_start = new Request.GuildRaidStart();
		for (int i = 0; i < m_deckSlots.Count; i++)
		{
			CharData data = TeamCharacter((DECK_POS)(i + 1));
			if (data == null)
				continue;
			if (data == m_mercenary)
				req.guild_raid_start.help_member_uids.Add(m_mercenaryMember);
			else
				req.guild_raid_start.hero_uids.Add(data.dbIndex);
			req.guild_raid_start.add_group_id.Add(data.tableData.groupIndex);
		}
		Singleton<NetworkManager>.Instance.Send(req, OnReceiveStart, OnReceiveStart, true);
	}

	void OnReceiveStart(Response res)
	{
		if (res.result == Response.Result.SUCCESS)
			LoadRaid();
		else
			CommonMsgBox.ShowToastMessage(res.result.ToString());
	}

	void LoadRaid()
	{
		string sceneName = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().LastInfo.sceneName;
		StartCoroutine(Singleton<WorldData>.Instance.LoadScene(sceneName, true));
	}
}
