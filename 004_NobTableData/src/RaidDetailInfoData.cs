/*
 * Drives a raid info popup with two main tabs: a ranking page split into guild member, guild and
 * individual rankings, and a reward page split into score and rank rewards. Init must run once
 * before Show. It caches child objects, wires toggles and buttons to handler methods by name,
 * builds row pools, fills both reward lists from the table loader and then hides the popup. Show
 * always opens on the member ranking tab. Member and guild rankings are drawn from data already
 * held in WorldData and EventLobbyGarmun, while the individual ranking is fetched from the server
 * and paged locally through m_raidRankPage and m_raidRankMembers.
 */
using UnityEngine;
using System.Collections.Generic;

public class RaidDetailInfoData : MonoBehaviour
{
	Transform			m_transform;
	NoblessButton		m_btnClose;
	NoblessToggle m_mainToggle_Rank;
	NoblessToggle m_mainToggle_Reward;
	Transform m_mainRankUI;
	Transform m_mainRewardUI;

	NoblessToggle m_toggle_member;
	NoblessToggle m_toggle_garmun;
	NoblessToggle m_toggle_person;
	NoblessToggle m_toggle_score;
	NoblessToggle m_toggle_rank;
	Transform		m_trGarmunRankUI;
	/// <summary>
	/// Row for the player's own guild; it is also the template cloned for every row in
	/// m_guildRankRenders.
	/// </summary>
	GarmunRaidRankingRender m_myGuildRankRenders;
	/// <summary>
	/// Grows on demand in AddGarmunRankChildSlot and never shrinks; rows past the current data
	/// count are closed rather than removed.
	/// </summary>
	List<GarmunRaidRankingRender>	m_guildRankRenders;
	UIScrollView m_guildRankScroll;
	UIGrid m_guildRankGrid;

	Transform		m_trMemberRankUI;
	List<RaidMemberRankRender> m_raidMemberRanks;
	UIScrollView m_raidMemberScroll;
	UIGrid m_raidMemberGrid;

	Transform		m_trPersonRankUI;
	List<RaidPersonRankRender> m_raidPersonRanks;
	/// <summary>
	/// Row for the player's own individual entry, filled from my_raid_info in each successful
	/// response, and also the template cloned for the paged rows.
	/// </summary>
	RaidPersonRankRender m_raidPersonPrefabs;
	UIScrollView m_personScroll;
	UIGrid m_personGrid;
	UILabel m_lbPersonRankRange;
	NoblessButton m_btnPageDown;
	NoblessButton m_btnPageUp;

	Transform m_trScoreUI;
	List<RaidRewardRender> m_scoreRewards;

	Transform m_trRankUI;
	List<RaidRewardRender> m_rankRewards;

	/// <summary>
	/// Zero-based page of the individual ranking; page p starts at member index p times
	/// MAX_RAID_RANK_PAGE. Reset to 0 on every successful response.
	/// </summary>
	int m_raidRankPage;
	/// <summary>
	/// Full individual ranking from the last successful response; it stays null until then, and
	/// paging indexes into it.
	/// </summary>
	List<noblesse.Common.RaidMemberInfo> m_raidRankMembers;
	public void Init()
	{
		m_transform = transform;

		m_mainRankUI = m_transform.FindChild("RankInfo");
		m_mainToggle_Rank = m_transform.FindChild("toggle_rank").GetComponent<NoblessToggle>();
		// Handlers are bound by method-name strings here and in the setMethod calls below, so
		// renaming a handler also means changing its string.
		EventDelegate delegateFunc = new EventDelegate(this, "OnToggleMainRank");
		EventDelegate.Add(m_mainToggle_Rank.onChange, delegateFunc);

		m_mainToggle_Reward = m_transform.FindChild("toggle_reward").GetComponent<NoblessToggle>();
		delegateFunc = new EventDelegate(this, "OnToggleMainReward");
		EventDelegate.Add(m_mainToggle_Reward.onChange, delegateFunc);


		m_toggle_member = m_mainRankUI.FindChild("btnTab (1)").GetComponent<NoblessToggle>();
		delegateFunc = new EventDelegate(this, "OnToggleGarmunMember");
		EventDelegate.Add(m_toggle_member.onChange, delegateFunc);
		m_toggle_garmun = m_mainRankUI.FindChild("btnTab (2)").GetComponent<NoblessToggle>();
		delegateFunc = new EventDelegate(this, "OnToggleGarmunRank");
		EventDelegate.Add(m_toggle_garmun.onChange, delegateFunc);
		m_toggle_person = m_mainRankUI.FindChild("btnTab (3)").GetComponent<NoblessToggle>();
		delegateFunc = new EventDelegate(this, "OnTogglePersonRank");
		EventDelegate.Add(m_toggle_person.onChange, delegateFunc);


		m_trGarmunRankUI = m_mainRankUI.FindChild ("GarmunRank").transform;
		m_myGuildRankRenders = m_trGarmunRankUI.FindChild ("GarmunRankChild").GetComponent<GarmunRaidRankingRender> ();
		m_myGuildRankRenders.Init (true);
		m_guildRankRenders = new List<GarmunRaidRankingRender>();
		m_guildRankScroll = m_trGarmunRankUI.FindChild("ScrollView").GetComponent<UIScrollView>();
		m_guildRankGrid = m_trGarmunRankUI.FindChild("ScrollView/Grid").GetComponent<UIGrid>();
		m_trGarmunRankUI.gameObject.SetActive(false);

		m_trMemberRankUI = m_mainRankUI.FindChild ("MemberRank").transform;
		m_raidMemberScroll = m_mainRankUI.FindChild ("MemberRank").GetComponent<UIScrollView> ();
		m_raidMemberGrid = m_trMemberRankUI.FindChild ("Grid").GetComponent<UIGrid>();
		m_raidMemberRanks = new List<RaidMemberRankRender> ();
		// The hidden BG_Member object is the template: MAX_GARMUN_MEMBER clones are made once and
		// reused, so members beyond that count are never shown.
		GameObject originalMember = m_mainRankUI.FindChild ("BG_Member").gameObject;
		originalMember.gameObject.SetActive (false);
		for (int i = 0; i < NobDefine.Constant.MAX_GARMUN_MEMBER; ++i)
		{
			GameObject m_member = GameObject.Instantiate (originalMember) as GameObject;
			m_member.transform.parent = m_trMemberRankUI.FindChild ("Grid").transform;
			m_member.transform.localPosition = Vector3.zero;
			m_member.transform.localScale = Vector3.one;
			RaidMemberRankRender rankRender = m_member.GetComponent<RaidMemberRankRender>();
			rankRender.Init ();
			m_raidMemberRanks.Add(rankRender);
		}
		// Reposition runs after all clones are parented so the grid lays them out in one pass.
		m_raidMemberGrid.Reposition ();
		m_trMemberRankUI.gameObject.SetActive(false);

		m_trPersonRankUI = m_mainRankUI.FindChild ("PersonRank").transform;
		m_personScroll = m_mainRankUI.FindChild("PersonRank/ScrollView").GetComponent<UIScrollView>();
		m_personGrid = m_mainRankUI.FindChild("PersonRank/ScrollView/Grid").GetComponent<UIGrid>();
		m_lbPersonRankRange = m_mainRankUI.FindChild ("PersonRank/lb_personRankRange").GetComponent<UILabel>();
		m_btnPageDown = m_mainRankUI.FindChild("PersonRank/btnPageDown").GetComponent<NoblessButton>();
		m_btnPageDown.setMethod(gameObject, "OnRaidRankPageDown", string.Empty, string.Empty);
		m_btnPageUp = m_mainRankUI.FindChild("PersonRank/btnPageUp").GetComponent<NoblessButton>();
		m_btnPageUp.setMethod(gameObject, "OnRaidRankPageUp", string.Empty, string.Empty);
		m_raidPersonRanks = new List<RaidPersonRankRender>();
		m_raidPersonPrefabs = m_trPersonRankUI.FindChild("PersonRankChild").GetComponent<RaidPersonRankRender>();
		m_raidPersonPrefabs.Init(false);
		// Builds one page of rows up front. The same constant is the page size in
		// SetPersonRaidRankData, so the row count and the page size stay equal.
		AddPersonChildSlot(NobDefine.Constant.MAX_RAID_RANK_PAGE);
		m_trPersonRankUI.gameObject.SetActive(false);


		m_mainRewardUI = m_transform.FindChild("RewardInfo");
		
		m_trScoreUI = m_mainRewardUI.FindChild("ScoreReward").transform;
		m_trScoreUI.gameObject.SetActive(false);
		m_trRankUI = m_mainRewardUI.FindChild("RankReward").transform;
		m_trRankUI.gameObject.SetActive(false);
		m_toggle_score = m_mainRewardUI.FindChild("btnTab (1)").GetComponent<NoblessToggle>();
		delegateFunc = new EventDelegate(this, "OnToggleScore");
		EventDelegate.Add(m_toggle_score.onChange, delegateFunc);
		m_toggle_rank = m_mainRewardUI.FindChild("btnTab (2)").GetComponent<NoblessToggle>();
		delegateFunc = new EventDelegate(this, "OnToggleRank");
		EventDelegate.Add(m_toggle_rank.onChange, delegateFunc);

		m_scoreRewards = new List<RaidRewardRender>();
		// Children of each reward Grid must be named item_0 up to item_(childCount-1); a gap in
		// the names makes FindChild return null and the GetComponent call throw.
		for(int i = 0; i < m_trScoreUI.transform.FindChild("Grid").childCount; ++i)
		{
			RaidRewardRender reward = m_trScoreUI.transform.FindChild("Grid").FindChild("item_"+i).GetComponent<RaidRewardRender>();
			reward.Init();
			m_scoreRewards.Add(reward);
		}

		m_rankRewards = new List<RaidRewardRender>();
		for(int i = 0; i < m_trRankUI.transform.FindChild("Grid").childCount; ++i)
		{
			RaidRewardRender reward = m_trRankUI.transform.FindChild("Grid").FindChild("item_"+i).GetComponent<RaidRewardRender>();
			reward.Init();
			m_rankRewards.Add(reward);
		}

		// Reward rows are filled only here during Init; switching to the reward tabs just shows or
		// hides panels and does not redraw them.
		System.Collections.Generic.List<NobTableData.RewardRankingData> listReward = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.GUILDRAID_MODE);		

		m_btnClose = m_transform.FindChild ("btnClose").GetComponent<NoblessButton> ();
		m_btnClose.setMethod (gameObject, "Close", string.Empty, string.Empty);
		DrawRankRewad (listReward, NobDefine.RankRewardType.PVP_Rank_Reward);
		DrawScoreReward (Singleton<WorldData>.Instance.m_tableLoader.GuildRaidRewardDic);
		// Init leaves the popup hidden; Show must be called to display it.
		Close ();
	}

	/// <summary>
	/// Fills rank reward row i from rewardList[i] and hides rows past the end of the list; entries
	/// beyond the row count are dropped. Example: 3 rewards and 5 rows fill rows 0-2 and hide rows
	/// 3-4.
	/// </summary>
	void DrawRankRewad(System.Collections.Generic.List<NobTableData.RewardRankingData> rewardList, NobDefine.RankRewardType type)
	{
		for(int i = 0; i < m_rankRewards.Count; ++i)
		{
			if(rewardList.Count > i)
			{
				m_rankRewards[i].SetData(rewardList[i], type);
			}
		}

		for(int i = rewardList.Count; i < m_rankRewards.Count; ++i)
		{
			m_rankRewards[i].gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Assigns rewards in dictionary enumeration order, not key order, then hides the unused rows.
	/// The dictionary must hold no more entries than m_scoreRewards has rows, because i indexes the
	/// list without a bound check.
	/// </summary>
	void DrawScoreReward(System.Collections.Generic.Dictionary<int, NobTableData.GuildRaidRewardTableData> rewardDic)
	{
		System.Collections.Generic.Dictionary<int ,NobTableData.GuildRaidRewardTableData>.Enumerator iterReward = rewardDic.GetEnumerator();
		int i = 0;
		while(iterReward.MoveNext())
		{
			m_scoreRewards[i].SetData(iterReward.Current.Value);
			++i;
		}

		for(; i < m_scoreRewards.Count; ++i)
		{
			m_scoreRewards[i].gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Always reopens on the rank page with the member sub-tab selected, whatever tab was open when
	/// the popup was closed.
	/// </summary>
	public void Show()
	{		
		m_mainToggle_Rank.Set (true);
		m_mainToggle_Reward.Set (false);
		OnToggleMainRank();
		NGUITools.SetActive(m_transform.gameObject, true);
	}

	public void Close()
	{
		NGUITools.SetActive(m_transform.gameObject, false);
	}
	private void OnDestroy()
	{
		m_guildRankRenders = null;
		m_raidMemberRanks = null;
		m_raidPersonRanks = null;
		m_scoreRewards = null;
		m_rankRewards = null;
		m_raidRankMembers = null;
	}
	/// <summary>
	/// Selects the member sub-tab and calls its handler directly, so the member list is re-sorted
	/// and redrawn each time the rank page is entered.
	/// </summary>
	void OnToggleMainRank()
	{
		m_mainToggle_Rank.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_mainToggle_Reward.GetComponent<UIToggleChangeLabelColor>().invalidate();

		m_toggle_member.Set (true);
		m_toggle_garmun.Set (false);
		m_toggle_garmun.Set (false);
		m_toggle_member.Set (true);
		m_toggle_person.Set (false);
		
		OnToggleGarmunMember ();
		m_mainRankUI.gameObject.SetActive (true);
		m_mainRewardUI.gameObject.SetActive (false);
	}

	/// <summary>
	/// Resets the reward page to the score sub-tab each time it is entered.
	/// </summary>
	void OnToggleMainReward()
	{
		m_mainToggle_Rank.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_mainToggle_Reward.GetComponent<UIToggleChangeLabelColor>().invalidate();

		m_toggle_score.Set (true);
		m_toggle_rank.Set (false);

		OnToggleScore ();

		m_mainRankUI.gameObject.SetActive (false);
		m_mainRewardUI.gameObject.SetActive (true);
	}

	void OnToggleGarmunMember()
	{
		m_toggle_garmun.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggle_member.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggle_person.GetComponent<UIToggleChangeLabelColor>().invalidate();
		
		DrawRaidMemeberRank();
		// Scroll is reset to its start so a redrawn list is not shown mid-way.
		m_raidMemberScroll.SetDragAmount(0, 0);
		m_trMemberRankUI.gameObject.SetActive (true);
		m_trGarmunRankUI.gameObject.SetActive (false);
		m_trPersonRankUI.gameObject.SetActive (false);
	}
	void OnToggleGarmunRank()
	{
		m_toggle_garmun.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggle_member.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggle_person.GetComponent<UIToggleChangeLabelColor>().invalidate();
		
		DrawGuildRaidRank();
		m_guildRankScroll.SetDragAmount(0, 0);
		m_trMemberRankUI.gameObject.SetActive (false);
		m_trGarmunRankUI.gameObject.SetActive (true);
		m_trPersonRankUI.gameObject.SetActive (false);
	}

	/// <summary>
	/// Unlike the other two sub-tabs, this one switches no panels. The individual panel appears
	/// only when the server answers SUCCESS, so on failure the previously shown panel stays
	/// visible.
	/// </summary>
	void OnTogglePersonRank()
	{
		m_toggle_garmun.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggle_member.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggle_person.GetComponent<UIToggleChangeLabelColor>().invalidate();

		SendRaidPersonRank();
	}

	void OnToggleScore()
	{
		m_toggle_rank.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggle_score.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_trScoreUI.gameObject.SetActive(true);
		m_trRankUI.gameObject.SetActive(false);
	}

	void OnToggleRank()
	{
		m_toggle_rank.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggle_score.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_trScoreUI.gameObject.SetActive(false);
		m_trRankUI.gameObject.SetActive(true);
	}

	/// <summary>
	/// Sorts the shared guild list in place, highest total damage first, so the new order is kept
	/// for every other reader of that list. Row i gets rank i+1, and List.Sort is unstable, so
	/// members with equal damage have no fixed order.
	/// </summary>
	void DrawRaidMemeberRank()
	{
		Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Sort(
			delegate(GarmunMemberRaidData x, GarmunMemberRaidData y)
			{
				return y.raidTotalDamage.CompareTo(x.raidTotalDamage);
			});

		for(int i = 0; i < Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Count; ++i)
		{
			if(m_raidMemberRanks.Count > i)
			{
				m_raidMemberRanks[i].SetData(Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData[i], i+1);
			}
		}

		// Example: 7 members and 30 rows close rows 7 to 29.
		for(int i = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Count; i < m_raidMemberRanks.Count; ++i)
		{
			m_raidMemberRanks[i].Close();
		}
	}

	/// <summary>
	/// Clones the own-guild row until the pool holds count rows. It never removes rows, so a call
	/// with a smaller count leaves the pool as it is.
	/// </summary>
	void AddGarmunRankChildSlot(int count)
	{
		Transform fisrtChild = m_myGuildRankRenders.transform;
		for(int i = m_guildRankRenders.Count ; i < count; ++i)
		{
			Transform tr = GameObject.Instantiate(fisrtChild) as Transform;
			GarmunRaidRankingRender child = tr.GetComponent<GarmunRaidRankingRender>();
			m_guildRankRenders.Add(child);
			tr.parent = m_guildRankGrid.transform;
			tr.localScale = Vector3.one;
			tr.localPosition = Vector3.zero;
			child.Init(false);
		}
		m_guildRankGrid.Reposition();
	}

	void AddPersonChildSlot(int count)
	{
		Transform fisrtChild = m_raidPersonPrefabs.transform;
		for(int i = m_raidPersonRanks.Count ; i < count; ++i)
		{
			Transform tr = GameObject.Instantiate(fisrtChild) as Transform;
			RaidPersonRankRender child = tr.GetComponent<RaidPersonRankRender>();
			m_raidPersonRanks.Add(child);
			tr.parent = m_personGrid.transform;
			tr.localScale = Vector3.one;
			tr.localPosition = Vector3.zero;
			// New rows start hidden; SetPersonRaidRankData decides which ones show.
			tr.gameObject.SetActive(false);
			child.Init(true);
		}
		m_personGrid.Reposition();
	}

	/// <summary>
	/// The own-guild rank and damage come from WorldData, and the list comes from
	/// EventLobbyGarmun.instance, so that instance and its raid UI must exist when this tab is
	/// opened.
	/// </summary>
	void DrawGuildRaidRank()
	{
		m_myGuildRankRenders.SetMyData(Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidRank, Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidGarmunDamage);
		AddGarmunRankChildSlot(EventLobbyGarmun.instance.m_raidUI.m_guildRaidRanks.Count);
		for(int i = 0; i < EventLobbyGarmun.instance.m_raidUI.m_guildRaidRanks.Count ; ++i)
		{
			m_guildRankRenders[i].SetData(EventLobbyGarmun.instance.m_raidUI.m_guildRaidRanks[i]);
		}
		
		for(int i = EventLobbyGarmun.instance.m_raidUI.m_guildRaidRanks.Count ; i < m_guildRankRenders.Count; ++i)
		{
			m_guildRankRenders[i].Close();
		}
	}

	/// <summary>
	/// ReceiveRaidPersonRank is passed as both callbacks, so the handler tells success from failure
	/// by the result field.
	/// </summary>
	void SendRaidPersonRank()
	{
		noblesse.Request	req = new noblesse.Request();
		req.command = noblesse.Request.Command.GUILD_RAID_DAMAGE_RANK;

		Singleton<NetWork.NetworkManager>.Instance.Send(req, ReceiveRaidPersonRank, ReceiveRaidPersonRank, true);
	}

	void ReceiveRaidPersonRank(noblesse.Response res)
	{
		if(res.result == noblesse.Response.Result.SUCCESS)
		{
			GarmunMemberRaidData myGarmunMemberRaidData = new GarmunMemberRaidData(res.guild_raid_damage_rank.my_raid_info, true);
			m_raidPersonPrefabs.SetData(myGarmunMemberRaidData);

			m_raidRankMembers = new List<noblesse.Common.RaidMemberInfo>();
			// Keeps the response's list; paging reads straight from it.
			m_raidRankMembers = res.guild_raid_damage_rank.raid_member_list;
			m_raidRankPage = 0;

			SetPersonRaidRankData();
			m_trMemberRankUI.gameObject.SetActive(false);
			m_trGarmunRankUI.gameObject.SetActive(false);
			m_trPersonRankUI.gameObject.SetActive(true);
		}
		else
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_560"));
		}
	}

	/// <summary>
	/// Both page colliders are disabled first and re-enabled either on the rejected path below or
	/// at the end of SetPersonRaidRankData, which blocks further clicks while a page is handled.
	/// </summary>
	void OnRaidRankPageUp()
	{
		m_btnPageUp.GetComponent<BoxCollider>().enabled = false;
		m_btnPageDown.GetComponent<BoxCollider>().enabled = false;

		// The page wraps from MAX_RAID_RANK_PAGE - 1 back to 0, so the constant also caps how many
		// pages can be reached.
		if(m_raidRankPage == NobDefine.Constant.MAX_RAID_RANK_PAGE - 1)
		{
			m_raidRankPage = 0;
		}
		else
		{
			m_raidRankPage++;
		}

		// If the new page would start past the last member, the step is undone and a toast is
		// shown. Example with a constant of 10 and 25 members: page 2 to 3 gives start 30, which
		// is at least 25, so the page goes back to 2.
		if(m_raidRankPage * NobDefine.Constant.MAX_RAID_RANK_PAGE >= m_raidRankMembers.Count)
		{
			if(m_raidRankPage == 0)
			{
				m_raidRankPage = NobDefine.Constant.MAX_RAID_RANK_PAGE - 1;
			}
			else
			{
				m_raidRankPage--;
			}
			CommonMsgBox.ShowToastMessageByStringKey("UiText_5478");
			m_btnPageUp.GetComponent<BoxCollider>().enabled = true;
			m_btnPageDown.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			SetPersonRaidRankData();
		}
	}

	/// <summary>
	/// Mirror of OnRaidRankPageUp. Example with a constant of 10 and 25 members: from page 0 the
	/// index wraps to 9, start 90 lies past the list, and because the page equals 9 the undo sets
	/// it back to 0.
	/// </summary>
	void OnRaidRankPageDown()
	{
		m_btnPageUp.GetComponent<BoxCollider>().enabled = false;
		m_btnPageDown.GetComponent<BoxCollider>().enabled = false;
		if(m_raidRankPage == 0)
		{
			m_raidRankPage = NobDefine.Constant.MAX_RAID_RANK_PAGE - 1;
		}
		else
		{
			m_raidRankPage--;
		}

		if(m_raidRankPage * NobDefine.Constant.MAX_RAID_RANK_PAGE >= m_raidRankMembers.Count)
		{
			if(m_raidRankPage == NobDefine.Constant.MAX_RAID_RANK_PAGE - 1)
			{
				m_raidRankPage = 0;
			}
			else
			{
				m_raidRankPage++;
			}

			CommonMsgBox.ShowToastMessageByStringKey("UiText_5478");
			m_btnPageUp.GetComponent<BoxCollider>().enabled = true;
			m_btnPageDown.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			SetPersonRaidRankData();
		}
	}

	void SetPersonRaidRankData()
	{
		m_personScroll.SetDragAmount(0, 0);
		// The label shows the one-based start of the page (page 2 with a constant of 10 reads from
		// 21); its upper end is the start plus a fixed 10.
		m_lbPersonRankRange.text = string.Format(LanguageManager.GetText("UiText_5477"), m_raidRankPage * NobDefine.Constant.MAX_RAID_RANK_PAGE + 1, m_raidRankPage * NobDefine.Constant.MAX_RAID_RANK_PAGE + 10);
		// Example with a constant of 10 and 25 members on page 2: rows 0-4 show members 20-24 and
		// rows 5-9 are hidden.
		for(int i = 0; i < m_raidPersonRanks.Count; ++i)
		{
			int memberIdx = m_raidRankPage * NobDefine.Constant.MAX_RAID_RANK_PAGE + i;
			if(memberIdx < m_raidRankMembers.Count)
			{
				GarmunMemberRaidData memberRaidData = new GarmunMemberRaidData(m_raidRankMembers[memberIdx], true);
				m_raidPersonRanks[i].SetData(memberRaidData);
			}
			else
			{
				m_raidPersonRanks[i].gameObject.SetActive(false);
			}
		}

		// Re-enabling the colliders ends the click block set by the page handlers.
		m_btnPageUp.GetComponent<BoxCollider>().enabled = true;
		m_btnPageDown.GetComponent<BoxCollider>().enabled = true;
	}
}
