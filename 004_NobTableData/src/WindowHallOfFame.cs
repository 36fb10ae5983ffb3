/*
 * Shows the lobby's hall-of-fame window, with five tabs for player PvP, wave, raid, guild raid and
 * guild PvP rankings. The chosen tab is kept in the static hallOfFameType.curType, and each draw
 * or tab change runs SetData. SetData reads that tab's cached list from WorldData's rank data. If
 * nothing is cached, SetData sends a server request, files the reply in the cache and then runs
 * SetData again. Filled lists are shown as rank slots, and the first slot is selected, which fills
 * the detail panel, the guild mark and the leader character model.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using System.Collections.Generic;
using NetWork;
using noblesse;
using NobTableData;

/// <summary>
/// Holds the hall-of-fame tab in a static field, so the value stays between window instances until
/// UiInit resets it.
/// </summary>
public static class hallOfFameType
{
	/// <summary>
	/// These values are cast straight to Define.HallOfFameType when a request is sent, so they must
	/// stay in step with the server's numbering, starting at 1.
	/// </summary>
	public enum TYPE
	{
		PVP_HALL_OF_FAME = 1,
		WAVE_HALL_OF_FAME,
		RAID_HALL_OF_FAME,
		RAID_GUILD,
		PVP_GUILD
	}

	public static TYPE curType = TYPE.PVP_HALL_OF_FAME;
}

[Guid("0F03CEDA-6545-408D-B5C3-41CED4C47DCD")]
public class WindowHallOfFame : WindowBase
{
	int m_refreshDelay = 60;

	private UIToggle m_btnPVP = null;
	private UIToggle m_btnWave = null;
	private UIToggle m_btnGuildRaidSingle = null;
	private UIToggle m_btnGuildRaid = null;
	private UIToggle m_btnGuildPVP = null;

	private GameObject m_charInfoGroup = null;
	private GameObject m_objGUildMark = null;
	private UISprite m_spMarkSymbol = null;
	private UISprite m_spMarkBackground = null;
	private UILabel m_lbGuildLevel = null;
	private UILabel m_lbGuildName = null;
	private UILabel m_lbWaiting = null;
	private UIScrollView m_scrollView = null;
	private UIGrid m_grid = null;
	private List<RankSlot> m_items;

	private UILabel m_lbGrade = null;
	private UILabel m_lbName = null;
	private UILabel m_lbSteak = null;
	private UILabel m_lbScore = null;
	private UILabel m_lbScoreName = null;
	private UILabel m_lbRank = null;
	private UILabel m_lbRankName = null;

	private GameObject m_objSelected = null;

	private RankSlot m_SelectSlot = null;

	private int refrashedTime;

	/// <summary>
	/// Drops the cached references and empties the slot list. This assumes UiInit ran, because
	/// m_items is only created there.
	/// </summary>
	void OnDestroy()
	{
		m_SelectSlot = null;
		m_objSelected = null;
		m_spMarkSymbol = null;
		m_spMarkBackground = null;
		m_items.Clear();
	}

	/// <summary>
	/// After the base close, shows the lobby top menu again and removes the leader model that
	/// OnClickListItem loaded, if the lobby manager still exists.
	/// </summary>
	public override void Close()
	{
		base.Close();

		if (LobbyUIManager.Instance)
		{
			LobbyUIManager.Instance.topMenu.gameObject.SetActive(true);
			LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
		}
	}


	/// <summary>
	/// Binds the five tab toggles to one toggle group, and every tab's change event goes to
	/// OnclickTabButton. It collects all existing rank slots, including inactive ones, and clears
	/// the hall-of-fame cache. As a result, the first SetData for each tab finds no list and asks
	/// the server. It finishes by resetting the shared tab to player PvP.
	/// </summary>
	public override void UiInit()
	{
		base.UiInit();

		m_btnPVP = transform.FindChild("Grid/btnTab (1)").GetComponent<UIToggle>();
		m_btnPVP.onChange.Add(new EventDelegate(this, "OnclickTabButton"));
		m_btnPVP.group = (int)NobDefine.UI_TOGGLE_GROUP.HallOfFame;
		m_btnPVP.GetComponent<UIToggleAddOn>().Init();

		m_btnWave = transform.FindChild("Grid/btnTab (2)").GetComponent<UIToggle>();
		m_btnWave.onChange.Add(new EventDelegate(this, "OnclickTabButton"));
		m_btnWave.group =(int)NobDefine.UI_TOGGLE_GROUP.HallOfFame;
		m_btnWave.GetComponent<UIToggleAddOn>().Init();

		m_btnGuildRaidSingle = transform.FindChild("Grid/btnTab (3)").GetComponent<UIToggle>();
		m_btnGuildRaidSingle.onChange.Add(new EventDelegate(this, "OnclickTabButton"));
		m_btnGuildRaidSingle.group = (int)NobDefine.UI_TOGGLE_GROUP.HallOfFame;
		m_btnGuildRaidSingle.GetComponent<UIToggleAddOn>().Init();

		m_btnGuildRaid = transform.FindChild("Grid/btnTab (4)").GetComponent<UIToggle>();
		m_btnGuildRaid.onChange.Add(new EventDelegate(this, "OnclickTabButton"));
		m_btnGuildRaid.group = (int)NobDefine.UI_TOGGLE_GROUP.HallOfFame;
		m_btnGuildRaid.GetComponent<UIToggleAddOn>().Init();

		m_btnGuildPVP = transform.FindChild("Grid/btnTab (5)").GetComponent<UIToggle>();
		m_btnGuildPVP.onChange.Add(new EventDelegate(this, "OnclickTabButton"));
		m_btnGuildPVP.group = (int)NobDefine.UI_TOGGLE_GROUP.HallOfFame;
		m_btnGuildPVP.GetComponent<UIToggleAddOn>().Init();

		m_objGUildMark = transform.FindChild("BG_GarmunMark").gameObject;

		m_spMarkBackground = m_objGUildMark.transform.FindChild("MarkBackground").GetComponent<UISprite>();
		m_spMarkSymbol = m_objGUildMark.transform.FindChild("MarkSymbol").GetComponent<UISprite>();
		m_lbGuildLevel = m_objGUildMark.transform.FindChild("LabelLevel").GetComponent<UILabel>();
		m_lbGuildName = m_objGUildMark.transform.FindChild("LabelName").GetComponent<UILabel>();
		m_objGUildMark.SetActive(false);

		m_scrollView = transform.FindChild("ScrollView").GetComponent<UIScrollView>();
		m_grid = m_scrollView.GetComponentInChildren<UIGrid>();
		m_objSelected = transform.FindChild("SpriteSelect").gameObject;
		m_objSelected.SetActive(false);

		// Passing true includes inactive slots, so slots hidden in the prefab are still found and
		// reused.
		m_items = new List<RankSlot>(m_grid.GetComponentsInChildren<RankSlot>(true));
		for (int n = 0; n < m_items.Count; n++)
		{
			m_items[n].Init();
			m_items[n].GetComponent<NoblessButton>().setMethod(this.gameObject, "OnClickListItem", string.Empty, string.Empty);
			m_items[n].GetComponent<NoblessButton>().IsScaleChange = false;
		}
		Singleton<WorldData>.Instance.m_rankData.RemoveAllHOFList();

		m_charInfoGroup = transform.FindChild("CharInfo").gameObject;
		m_lbName = m_charInfoGroup.transform.FindChild("LabelName").GetComponent<UILabel>();
		m_lbSteak = m_charInfoGroup.transform.FindChild("LabelSteak").GetComponent<UILabel>();
		m_lbGrade = m_charInfoGroup.transform.FindChild("LabelGrade").GetComponent<UILabel>();
		m_lbScore = m_charInfoGroup.transform.FindChild("LabelScore").GetComponent<UILabel>();
		m_lbScoreName = m_charInfoGroup.transform.FindChild("LabelScoreName").GetComponent<UILabel>();
		m_lbRank = m_charInfoGroup.transform.FindChild("LabelRank").GetComponent<UILabel>();
		m_lbRankName = m_charInfoGroup.transform.FindChild("LabelRankName").GetComponent<UILabel>();

		m_charInfoGroup.transform.FindChild("Btn_Ok").GetComponent<NoblessButton>().setMethod(this.gameObject, "OnClickFight", string.Empty, string.Empty);

		m_lbWaiting = transform.FindChild("LabelWaiting").GetComponent<UILabel>();

		hallOfFameType.curType = hallOfFameType.TYPE.PVP_HALL_OF_FAME;
	}

	/// <summary>
	/// Checks the toggle that matches curType, then runs the tab handler directly, so the list is
	/// shown even if setting the toggles raises no change event.
	/// </summary>
	protected override void Draw()
	{
		base.Draw();

		m_btnPVP.Set(hallOfFameType.curType == hallOfFameType.TYPE.PVP_HALL_OF_FAME);
		m_btnWave.Set(hallOfFameType.curType == hallOfFameType.TYPE.WAVE_HALL_OF_FAME);
		m_btnGuildRaidSingle.Set(hallOfFameType.curType == hallOfFameType.TYPE.RAID_HALL_OF_FAME);
		m_btnGuildRaid.Set(hallOfFameType.curType == hallOfFameType.TYPE.RAID_GUILD);
		m_btnGuildPVP.Set(hallOfFameType.curType == hallOfFameType.TYPE.PVP_GUILD);

		OnclickTabButton();
	}

	/// <summary>
	/// Starts from player PvP, so if the group reports no selected toggle, that tab is used.
	/// Otherwise it maps the selected toggle to its type, with an error log for an unknown toggle,
	/// and always ends in SetData.
	/// </summary>
	void OnclickTabButton()
	{
		hallOfFameType.curType = hallOfFameType.TYPE.PVP_HALL_OF_FAME;
		GameObject obj = UIToggleAddOn.GetSelectToggle(NobDefine.UI_TOGGLE_GROUP.HallOfFame);
		if (obj != null)
		{
			UIToggle selectToggle = obj.GetComponent<UIToggle>();
			if (selectToggle == m_btnPVP)
			{
				hallOfFameType.curType = hallOfFameType.TYPE.PVP_HALL_OF_FAME;
			}
			else if (selectToggle == m_btnWave)
			{
				hallOfFameType.curType = hallOfFameType.TYPE.WAVE_HALL_OF_FAME;
			}
			else if (selectToggle == m_btnGuildRaidSingle)
			{
				hallOfFameType.curType = hallOfFameType.TYPE.RAID_HALL_OF_FAME;
			}
			else if (selectToggle == m_btnGuildRaid)
			{
				hallOfFameType.curType = hallOfFameType.TYPE.RAID_GUILD;
			}
			else if (selectToggle == m_btnGuildPVP)
			{
				hallOfFameType.curType = hallOfFameType.TYPE.PVP_GUILD;
			}
			else
			{
				Debug.LogError("undefined button");
			}
		}
		SetData();
	}

	/// <summary>
	/// Clears the detail labels, the selection and all slots first, so nothing from the previous
	/// tab stays on screen. A null list means the tab was never fetched: a request is sent and the
	/// reply calls this method again. An empty list shows that tab's waiting text and hides the
	/// detail panel, guild mark and model. Otherwise the slots are filled in list order and the
	/// first one is selected. The scroll view is returned to the top in every case.
	/// </summary>
	void SetData()
	{
		List<RankData.RankInfo> list = Singleton<WorldData>.Instance.m_rankData.GetHOFList(hallOfFameType.curType);

		m_lbName.text = string.Empty;
		m_lbSteak.text = string.Empty;
		m_lbGrade.text = string.Empty;
		m_lbScore.text = string.Empty;
		m_lbRank.text = string.Empty;
		m_SelectSlot = null;

		for (int n = 0; n < m_items.Count; n++)
		{
			m_items[n].SetActive(false);
		}

		// null체크 후 서버에서 데이터 불러오고 다시 실행
		if (list == null)
		{
			SendGetHofData();
		}
		else
		{
			if (list.Count == 0)
			{
				string backText = "";
				switch (hallOfFameType.curType)
				{
					case hallOfFameType.TYPE.PVP_HALL_OF_FAME:
						backText = "UiText_5487";
						break;
					case hallOfFameType.TYPE.WAVE_HALL_OF_FAME:
						backText = "UiText_5488";
						break;
					case hallOfFameType.TYPE.RAID_HALL_OF_FAME:
						backText = "UiText_5489";
						break;
					case hallOfFameType.TYPE.RAID_GUILD:
						backText = "UiText_5501";
						break;
					case hallOfFameType.TYPE.PVP_GUILD:
						backText = "UiText_5500";
						break;
					default:
						Debuger.LogError("undefined type");
						break;
				}

				m_lbWaiting.text = LanguageManager.GetText(backText);
				m_charInfoGroup.SetActive(false);
				m_objGUildMark.SetActive(false);
				
				LobbyUIManager.Instance.characterObjectManager.SetActive(false);
			}
			else
			{
				m_charInfoGroup.SetActive(true);
				m_lbWaiting.text = string.Empty;

				// Ensures there are at least list.Count slots before indexing. For example, 10
				// slots and 14 entries create 4 clones, while 14 slots and 6 entries create none,
				// and the loop below hides slots 6 to 13.
				AddSlot(list.Count); // 슬롯 추가
				for (int n = 0; n < list.Count; n++)
				{
					m_items[n].SetData(list[n]);
					m_items[n].SetActive(true);
				}

				// 더슬롯
				for (int n = list.Count; n < m_items.Count; n++)
				{
					m_items[n].SetActive(false);
				}

				// Selecting the first slot fills the detail panel. The list is known to be
				// non-empty here.
				OnClickListItem(m_items[0].gameObject);
			}
		}

		m_scrollView.SetDragAmount(0f, 0f, false);
		m_scrollView.ResetPosition();
	}
	/// <summary>
	/// Grows the slot pool to count by cloning the first slot, so m_items must hold at least one
	/// slot. The selection marker is first moved back under the window, because it may be parented
	/// to a slot, and then a clone of that slot would carry its own copy of the marker. Nothing
	/// happens when the pool is already big enough, apart from the grid reposition.
	/// </summary>
	void AddSlot(int count)
	{
		m_objSelected.transform.parent = transform;

		RankSlot org = m_items[0];
		Transform orginTransform = org.transform;
		for (int n = m_items.Count; n < count; n++)
		{
			Transform trans = GameObject.Instantiate(orginTransform) as Transform;
			RankSlot slot = trans.GetComponent<RankSlot>();
			m_items.Add(slot);
			trans.parent = m_grid.transform;
			trans.localScale = Vector3.one;
			slot.Init();

		}
		m_grid.Reposition();
	}

	/// <summary>
	/// Called both by slot buttons and by SetData, with a slot's GameObject, and it reads that
	/// slot's RankInfo. The text, score format, rank label and guild mark depend on the current
	/// tab.
	/// </summary>
	void OnClickListItem(GameObject go)
	{
		m_SelectSlot = go.GetComponent<RankSlot>();

		m_lbGrade.text = m_SelectSlot.RankInfo.season_rank + "위";
		m_lbName.text = "[FFAE00FF]Lv. " + m_SelectSlot.RankInfo.level + "[-] " + m_SelectSlot.RankInfo.nick_name;

		// A streak of 0 hides the label. A streak of 2 is shown as 3 with the rank, since one is
		// added to the stored week count.
		if (m_SelectSlot.RankInfo.steak > 0)
		{
			string text = "UiText_5479";
			if (hallOfFameType.curType == hallOfFameType.TYPE.PVP_GUILD)
			{
				text = "UiText_5589";
			}

			m_lbSteak.text = string.Format(LanguageManager.GetText(text), m_SelectSlot.RankInfo.steak + 1, m_SelectSlot.RankInfo.season_rank);
			m_lbSteak.gameObject.SetActive(true);
		}
		else
		{
			m_lbSteak.gameObject.SetActive(false);
		}

		switch (hallOfFameType.curType)
		{
			case hallOfFameType.TYPE.PVP_HALL_OF_FAME:
				// The league grade is worked out from both score and rank, and it picks the league
				// name from the table and the label color.
				NobDefine.PVP_League_Grade grade = Util.GetPVPLeagueGrade(m_SelectSlot.RankInfo.season_score, m_SelectSlot.RankInfo.season_rank);

				m_lbRank.text = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic[(int)grade].leagueName;
				m_lbRank.color = Util.GetPVPRankLabelColor(grade);

				m_lbRank.gameObject.SetActive(true);
				m_lbRankName.gameObject.SetActive(true);
				m_objGUildMark.SetActive(false);
				// The shown score never goes below 1000. A stored 850 shows as 1,000, while 1250
				// shows as 1,250.
				m_lbScore.text = string.Format(LanguageManager.GetText("UiText_357"), Util.NumToCommaStr(Mathf.Max(1000f, (float)m_SelectSlot.RankInfo.season_score)));

				break;
			case hallOfFameType.TYPE.WAVE_HALL_OF_FAME:
			case hallOfFameType.TYPE.RAID_HALL_OF_FAME:
				m_lbRank.gameObject.SetActive(false);
				m_lbRankName.gameObject.SetActive(false);
				m_objGUildMark.SetActive(false);
				m_lbScore.text = string.Format(LanguageManager.GetText("UiText_357"), Util.NumToCommaStr(m_SelectSlot.RankInfo.season_score));
				
				break;
			// On guild tabs, the main name label shows the guild level and guild name. The guild
			// mark labels show the entry's user level and nick name instead.
			case hallOfFameType.TYPE.RAID_GUILD:
			case hallOfFameType.TYPE.PVP_GUILD:
				m_lbRank.gameObject.SetActive(false);
				m_lbRankName.gameObject.SetActive(false);

				m_spMarkBackground.spriteName = "Background_" + m_SelectSlot.RankInfo.markBackground;
				m_spMarkSymbol.spriteName = "Symbol_" + m_SelectSlot.RankInfo.markSymbol;
				m_lbName.text = "[FFAE00FF]Lv. " + m_SelectSlot.RankInfo.guildLevel + "[-] " + m_SelectSlot.RankInfo.guildName;
				m_lbGuildLevel.text = "Lv" + m_SelectSlot.RankInfo.level;
				m_lbGuildName.text = m_SelectSlot.RankInfo.nick_name;
				m_lbScore.text = string.Format(LanguageManager.GetText("UiText_357"), Util.NumToCommaStr(m_SelectSlot.RankInfo.season_score));

				m_objGUildMark.SetActive(true);
				break;
			default:
				m_objGUildMark.SetActive(false);
				break;
		}

		// The leader model is only loaded when leader data is present. Without it, the model from
		// the last selection stays as it was.
		if (m_SelectSlot.RankInfo.leader_info != null)
		{
			CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_SelectSlot.RankInfo.leader_info.item_id);
			LobbyUIManager.Instance.characterObjectManager.LoadCharacter
				(
					charData, 
					new Vector3(-205, -220, -1), Vector3.one, 0
				);
			LobbyUIManager.Instance.characterObjectManager.SetActive(true);
		}

		// Moves the marker under the chosen slot at zero offset. Turning it off and then on makes
		// Unity raise its disable and enable events again, even when it was already active.
		m_objSelected.transform.parent = m_SelectSlot.transform;
		m_objSelected.transform.localPosition = Vector3.zero;

		m_objSelected.SetActive(false);
		m_objSelected.SetActive(true);
	}

	/// <summary>
	/// Requests the list for curType. The callback reads the type back from the captured request,
	/// so the reply is tied to the type asked for, not to whatever tab is current when it arrives.
	/// </summary>
	void SendGetHofData()
	{
		Request req = new Request();
		req.command = Request.Command.HALL_OF_FAME;
		req.hall_of_fame = new Request.HallOfFame();

		req.hall_of_fame.type = (Define.HallOfFameType)hallOfFameType.curType; //타입에 따른 명예의전당 리스트
		NetworkManager.Instance.Send(req, res => OnReciveGetHofData(res, (hallOfFameType.TYPE)req.hall_of_fame.type));
	}

	void OnReciveGetHofData(Response res, hallOfFameType.TYPE type)
	{
		// Replies are filed under the type they were asked for, even if another tab is shown by then.
		int count = res.hall_of_fame.hall_of_fame_info.Count;
		// With no entries, only MakeHOFList is called for that type and no items are added.
		// SetData below then reads the cache again.
		if (count == 0)
		{
			Singleton<WorldData>.Instance.m_rankData.MakeHOFList(type);
		}
		else
		{
			List<RankData.RankInfo> listInfo = new List<RankData.RankInfo>();
			for (int n = 0; n < count; n++)
			{
				noblesse.Common.HallOfFameInfo hofInfo = res.hall_of_fame.hall_of_fame_info[n];
				RankData.RankInfo rankInfo = new RankData.RankInfo()
				{
					leader_info = hofInfo.leader_info,
					level = hofInfo.user_level,
					nick_name = hofInfo.nick_name,
					season_rank = hofInfo.season_rank,
					season_score = hofInfo.season_score,
					steak = hofInfo.consecutive_week,
					type = type,
					user_id = hofInfo.user_id,
					guild_id = hofInfo.guild_id,
					guildLevel = Singleton<WorldData>.Instance.m_tableLoader.GetGuildLevel(hofInfo.guild_exp),
					guildName = hofInfo.guild_name,
					markBackground = hofInfo.guild_mark_id,
					markSymbol = hofInfo.guild_symbol_id
				};
				listInfo.Add(rankInfo);
			}

			// 현재 SeasonRank로 순차정렬
			listInfo.Sort(delegate(RankData.RankInfo d1, RankData.RankInfo d2)
			{
				return d1.season_rank.CompareTo(d2.season_rank);
			});
			
			for (int n = 0; n < listInfo.Count; n++)
			{
				Singleton<WorldData>.Instance.m_rankData.AddHOFInfo(listInfo[n]);
			}
		}

		// Redraws from curType, not from type, so if the tab changed while waiting, the tab now
		// shown is drawn. If that tab is still uncached, it sends its own request.
		SetData();
	}

	/// <summary>
	/// Starts a battle against the selected entry's user. It does nothing when no slot is selected,
	/// such as after an empty list.
	/// </summary>
	private void OnClickFight()
	{
		if (m_SelectSlot != null)
		{
			FriendVisit.Instance.StartFriendBattle(m_SelectSlot.RankInfo.nick_name, m_SelectSlot.RankInfo.level, m_SelectSlot.RankInfo.user_id);
		}
	}

	/// <summary>
	/// Adds random sample entries for the given type straight into the cache. Range(3, 10) on
	/// integers excludes 10, so 3 to 9 entries are made, each with a fixed leader item.
	/// </summary>
	void makedummy(hallOfFameType.TYPE t)
	{
		var maxCnt = UnityEngine.Random.Range(3, 10);
		for (int i = 0; i < maxCnt; i++)
		{
			RankData.RankInfo rankInfo = new RankData.RankInfo()
			{
				leader_info = new noblesse.Common.ItemInfo() { item_id = 10005, is_character = true, item_uid = i, level = 1 },
				steak = UnityEngine.Random.Range(0, 10),
				level = UnityEngine.Random.Range(1, 99),
				nick_name = "이름" + t.ToString() + i,
				season_rank = UnityEngine.Random.Range(1, 15),
				season_score = (uint)UnityEngine.Random.Range(1, 9999999),
				type = t,
				user_id = i,

				guildLevel = UnityEngine.Random.Range(1, 25),
				guildName = "길드 " + i,
				guild_id = i,
				markBackground = UnityEngine.Random.Range(1, 5),
				markSymbol = UnityEngine.Random.Range(1, 5),
			};
			Singleton<WorldData>.Instance.m_rankData.AddHOFInfo(rankInfo);
		}
	}
}
