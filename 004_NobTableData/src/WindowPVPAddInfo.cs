/*
 * Builds the extra PvP information window, which has three tabs: past-season records, season
 * rewards and league score ranges. UiInit finds the tab roots and fixed item slots, wires the
 * toggle callbacks, and fills the reward and league tabs once from table data. The past-season tab
 * is drawn from the shared m_pvpInfo.m_recordInfo in player data. When that list is still null, it
 * is fetched with a PVP_RECORD request, and the response handler stores it and redraws. m_curTab
 * holds the selected tab and controls which tab root is active. It is updated from the top toggle
 * group.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using noblesse;
using static noblesse.Define;
using NobDefine;
using NobTableData;
using NetWork;

public class WindowPVPAddInfo : WindowBase
{
	#region Member Field
	/// <summary>
	/// The three top tab toggles, in the order btnTab (1) to btnTab (3). They share one toggle
	/// group, so selecting one triggers OnClickBtnTab.
	/// </summary>
	List<UIToggleAddOn> m_toggleTabs;
	GameObject TabBefore;
	GameObject TabRewardInfo;
	GameObject TabLeagueInfo;

	//지난 시즌 탭
	UIGrid gridBefore;
	/// <summary>
	/// The five fixed record slots of the past-season grid. A record in position i is drawn into
	/// slot i.
	/// </summary>
	List<GameObject> beforeItems;
	UILabel lbBefore;

	//시즌 보상 탭
	List<UIToggleAddOn> m_toggleRewards;
	/// <summary>
	/// Slots under LeagueReward/Grid. DrawLeagueReward fills them with one row per league.
	/// </summary>
	List<WaveRankRewardItem> m_leagueRewards;
	/// <summary>
	/// Slots under RankReward/Grid. DrawRankRewad fills them from the PvP ranking reward table.
	/// </summary>
	List<WaveRankRewardItem> m_rankRewads;

	/// <summary>
	/// These grid roots are shown or hidden as a whole by OnClickBtnRewardTab to switch between the
	/// rank and league reward lists.
	/// </summary>
	Transform Tr_RewardLeague;
	Transform Tr_RewardRank;


	//최종 현재 탭
	int m_curTab = 1;
	#endregion

	#region Overridden.
	/// <summary>
	/// The tab roots must be found first, because InitRewardtab and InitLeagueTab look up their
	/// children under TabRewardInfo and TabLeagueInfo.
	/// </summary>
	public override void UiInit()
	{
		base.UiInit();
		TabBefore = transform.FindChild("TabBefore").gameObject;
		TabRewardInfo = transform.FindChild("TabRewardInfo").gameObject;
		TabLeagueInfo = transform.FindChild("TabLeagueInfo").gameObject;

		m_toggleTabs = new List<UIToggleAddOn>();
		for (int i = 1; i <= 3; i++)
		{
			var tab = transform.FindChild("btnTab (" + i + ")").GetComponent<UIToggleAddOn>();
			tab.GetComponent<UIToggle>().group = (int)NobDefine.UI_TOGGLE_GROUP.PVP_Info_Tab_Top;
			tab.GetComponent<UIToggle>().onChange.Add(new EventDelegate(this, "OnClickBtnTab"));
			tab.Init();
			m_toggleTabs.Add(tab);
		}

		//지난 시즌 탭
		gridBefore = TabBefore.transform.FindChild("Grid").GetComponent<UIGrid>();
		lbBefore = TabBefore.transform.FindChild("LabelNotFound").GetComponent<UILabel>();
		beforeItems = new List<GameObject>();
		// Each slot is drawn with null, which hides all of its parts. No stale content shows
		// before DrawBeforeTab fills it.
		for (int i = 1; i <= 5; i++)
		{
			beforeItems.Add(gridBefore.transform.FindChild("item (" + i + ")").gameObject);
			SetPVPLeagueData(gridBefore.transform.FindChild("item (" + i + ")").gameObject, null);
		}

		//확인
		btnClose.setMethod(this.gameObject, "OnClickClose");

		InitRewardtab();
		InitLeagueTab();

		// The opening tab follows the current value of m_curTab, which starts at 1 (past season).
		TabBefore.SetActive(m_curTab.Equals(1));
		TabRewardInfo.SetActive(m_curTab.Equals(2));
		TabLeagueInfo.SetActive(m_curTab.Equals(3));
	}

	void OnClickClose()
	{
		LobbyUIManager.Instance.CloseWindow();
	}
	#endregion

	#region Method - BeforeInfo
	/// <summary>
	/// Fills the past-season slots from the cached record list, or starts a server fetch when
	/// nothing is cached yet. OnReciveBeforeInfo calls this method again once the list is stored.
	/// </summary>
	void DrawBeforeTab()
	{
		List<noblesse.Response.PvpRecord.RecordInfo> recordInfo = WorldData.Instance.m_playerData.m_pvpInfo.m_recordInfo;
		if (null == recordInfo)
		{
			GetBeforeInfo();
			return;
		}

		int count = recordInfo.Count;
		// An empty list clears every slot and shows the not-found label in place of records.
		if (count.Equals(0))
		{
			for (int i = 0; i < beforeItems.Count; i++)
			{
				GameObject item = beforeItems[i];
				SetPVPLeagueData(item, null);
			}

			lbBefore.gameObject.SetActive(true);
			return;
		}

		gridBefore.gameObject.SetActive(true);
		lbBefore.gameObject.SetActive(false);
		// Records are written directly into beforeItems[i], so the record count must not be more
		// than the five slots.
		for (int i = 0; i < count; i++)
		{
			GameObject item = beforeItems[i];
			SetPVPLeagueData(item, recordInfo[i]);
			item.SetActive(true);
		}

		// Slots after the last record are cleared, so fewer records than slots leaves the tail
		// empty.
		for (int i = count; i < beforeItems.Count; i++)
		{
			GameObject item = beforeItems[i];
			SetPVPLeagueData(item, null);
		}
	}

	/// <summary>
	/// The sprite number counts down from 15 as the grade value rises. For example, grade 3 gives
	/// "pvp_emblem_12".
	/// </summary>
	string GetPVPEmblem(PVP_League_Grade rankValue)
	{
		string result = string.Empty;
		result = "pvp_emblem_" + (15 - (int)rankValue);
		return result;
	}

	/// <summary>
	/// A null record hides every part of the slot. A non-null record derives its grade from score
	/// and total rank, then looks up that grade's league row to get the name shown.
	/// </summary>
	void SetPVPLeagueData(GameObject item, noblesse.Response.PvpRecord.RecordInfo recordInfo)
	{
		UISprite ColorBase = item.transform.FindChild("ColorBase").GetComponent<UISprite>();
		UISprite EmblemSprite = item.transform.FindChild("Emblem").GetComponent<UISprite>();
		UILabel LabelLeagueName = item.transform.FindChild("LabelLeagueName").GetComponent<UILabel>();
		UILabel LabelSeason = item.transform.FindChild("LabelSeason").GetComponent<UILabel>();
		UILabel LabelLeague = item.transform.FindChild("LabelLeague").GetComponent<UILabel>();
		UILabel LabelScore = item.transform.FindChild("LabelScore").GetComponent<UILabel>();
		UILabel LabelTotal = item.transform.FindChild("LabelTotal").GetComponent<UILabel>();

		if (null == recordInfo)
		{
			NGUITools.SetActive(ColorBase.gameObject, false);
			NGUITools.SetActive(EmblemSprite.gameObject, false);
			NGUITools.SetActive(LabelLeagueName.gameObject, false);
			NGUITools.SetActive(LabelSeason.gameObject, false);
			NGUITools.SetActive(LabelLeague.gameObject, false);
			NGUITools.SetActive(LabelScore.gameObject, false);
			NGUITools.SetActive(LabelTotal.gameObject, false);
			return;
		}

		// The same grade value is used for the emblem, the league table lookup and the colour of
		// the base and both league labels.
		PVP_League_Grade rankValue = Util.GetPVPLeagueGrade((uint)recordInfo.pvp_score, recordInfo.total_rank);
		PVPLeagueInfoData data = Singleton<WorldData>.Instance.m_tableLoader.GetPvpLeagueInfoData((int)rankValue);
		EmblemSprite.spriteName = GetPVPEmblem(rankValue);
		ColorBase.color = Util.GetPVPRankLabelColor(rankValue);
		LabelLeagueName.text = data.leagueName; // 상위 몇 퍼센트 이런 리그가 아니라 대충 일반유저, 그랜드 마스터... 이런 리그 이름
		LabelLeagueName.color = Util.GetPVPRankLabelColor(rankValue);
		LabelSeason.text = Util.CombineString(recordInfo.pvp_inning.ToString());
		LabelLeague.text = data.leagueName; // LabelLeagueName과 같음
		LabelLeague.color = Util.GetPVPRankLabelColor(rankValue);
		LabelScore.text = string.Format(LanguageManager.GetText("UiText_426"), Util.NumToCommaStr(recordInfo.pvp_score));//점수 :
		LabelTotal.text = string.Format(LanguageManager.GetText("UiText_159"), Util.NumToCommaStr(recordInfo.total_rank));//전체순위 :

		NGUITools.SetActive(ColorBase.gameObject, true);
		NGUITools.SetActive(EmblemSprite.gameObject, true);
		NGUITools.SetActive(LabelLeagueName.gameObject, true);
		NGUITools.SetActive(LabelSeason.gameObject, true);
		NGUITools.SetActive(LabelLeague.gameObject, true);
		NGUITools.SetActive(LabelScore.gameObject, true);
		NGUITools.SetActive(LabelTotal.gameObject, true);
	}
	#endregion

	#region Server Protocol - BeforeInfo
	/// <summary>
	/// Requests the player's past-season records. The reply lands in OnReciveBeforeInfo.
	/// </summary>
	void GetBeforeInfo()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.PVP_RECORD;
		NetworkManager.Instance.Send(req, OnReciveBeforeInfo);
	}

	protected void OnReciveBeforeInfo(noblesse.Response res)
	{
		// The reply is cached in shared player data, so later Show calls draw from the cache
		// without another request.
		WorldData.Instance.m_playerData.m_pvpInfo.m_recordInfo = res.pvp_record.record;
		DrawBeforeTab();
	}
	#endregion

	#region Method - RewardInfo
	/// <summary>
	/// Wires the two reward sub-tabs to their own toggle group, binds every child slot of both
	/// grids, and fills them once. Slot lookups use "item_" + index, so child names must run from
	/// item_0 to childCount − 1.
	/// </summary>
	void InitRewardtab()
	{
		m_toggleRewards = new List<UIToggleAddOn>();

		for (int i = 1; i <= 2; i++)
		{
			var tab = TabRewardInfo.transform.FindChild("btnTab (" + i + ")").GetComponent<UIToggleAddOn>();
			tab.GetComponent<UIToggle>().group = (int)NobDefine.UI_TOGGLE_GROUP.PVP_Info_Tab_Reward;
			tab.GetComponent<UIToggle>().onChange.Add(new EventDelegate(this, "OnClickBtnRewardTab"));
			tab.Init();
			m_toggleRewards.Add(tab);
		}

		//리그 점수 보상
		m_leagueRewards = new List<WaveRankRewardItem>();
		Tr_RewardLeague = TabRewardInfo.transform.FindChild("LeagueReward/Grid").transform;

		for (int i = 0; i < Tr_RewardLeague.childCount; i++)
		{
			WaveRankRewardItem script = Tr_RewardLeague.FindChild("item_" + i).GetComponent<WaveRankRewardItem>();
			script.Init();
			m_leagueRewards.Add(script);
		}

		//리그 순위
		m_rankRewads = new List<WaveRankRewardItem>();
		Tr_RewardRank = TabRewardInfo.transform.FindChild("RankReward/Grid").transform;

		for (int i = 0; i < Tr_RewardRank.childCount; i++)
		{
			WaveRankRewardItem script = Tr_RewardRank.FindChild("item_" + i).GetComponent<WaveRankRewardItem>();
			script.Init();
			m_rankRewads.Add(script);
		}

		List<RewardRankingData> rewardData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(DungeonStartIdx.PVP_MODE);
		Dictionary<int, PVPLeagueInfoData> leagueReward = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic;

		List<RewardRankingData> leagueData = new List<RewardRankingData>();
		// Builds one reward row per league table entry. minRank and maxRank are both set to the
		// entry's tableIndex, and the row carries that league's ruby amount.
		foreach (var pair in leagueReward)
		{
			RewardRankingData data = new RewardRankingData();
			PVPLeagueInfoData pvpParam = pair.Value;

			data.type = (int)RankRewardType.PVP_League_Reward;
			data.minRank = pvpParam.tableIndex;
			data.maxRank = pvpParam.tableIndex;
			data.RubyAmount = pvpParam.RubyAmount;
			leagueData.Add(data);
		}

		DrawRankRewad(rewardData, RankRewardType.PVP_Rank_Reward);
		DrawLeagueReward(leagueData, RankRewardType.PVP_League_Reward);
	}

	/// <summary>
	/// Fills as many slots as both lists allow. Slots beyond the reward count are deactivated,
	/// while extra rewards beyond the slot count are not shown.
	/// </summary>
	void DrawRankRewad(List<RewardRankingData> rewardList, RankRewardType type)
	{
		for (int i = 0; i < m_rankRewads.Count && i < rewardList.Count; i++)
		{
			m_rankRewads[i].SetData(rewardList[i], type);
		}

		for (int i = rewardList.Count; i < m_rankRewads.Count; i++)
		{
			m_rankRewads[i].gameObject.SetActive(false);
		}
	}

	void DrawLeagueReward(List<RewardRankingData> rewardList, RankRewardType type)
	{
		for (int i = 0; i < m_leagueRewards.Count && i < rewardList.Count; i++)
		{
			m_leagueRewards[i].SetData(rewardList[i], type);
		}

		for (int i = rewardList.Count; i < m_leagueRewards.Count; i++)
		{
			m_leagueRewards[i].gameObject.SetActive(false);
		}
	}
	#endregion

	#region Method - LeagueInfo
	/// <summary>
	/// Fills five league rows, stepping three table indices at a time from the top of the league
	/// table. For example, with 15 entries, leagueIdx is 15, 12, 9, 6 and 3. Each row reads entries
	/// leagueIdx and leagueIdx − 2, so both keys must exist.
	/// </summary>
	void InitLeagueTab()
	{
		Dictionary<int, PVPLeagueInfoData> leagueDic = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic;

		Transform Tr_GridLeague = TabLeagueInfo.transform.FindChild("Grid");
		for (int i = 0; i < 5; i++)
		{
			GameObject child = Tr_GridLeague.FindChild("Child_" + i).gameObject;

			int leagueIdx = leagueDic.Count - i * 3;

			//UiText_950 : ~{0}
			//UiText_951 : {0}~
			//UiText_952 : {0}~{1}

			if (0 == leagueDic[leagueIdx].minScore)
				child.transform.FindChild("score").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_950"), leagueDic[leagueIdx - 2].maxScore);
			else if (99999 < leagueDic[leagueIdx - 2].maxScore)
				child.transform.FindChild("score").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_951"), leagueDic[leagueIdx].minScore);
			else
				child.transform.FindChild("score").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_952"), leagueDic[leagueIdx - 2].maxScore, leagueDic[leagueIdx].minScore);

			// The emblem suffix follows the loop step: 0, 3, 6, 9, 12.
			child.transform.FindChild("emblem").GetComponent<UISprite>().spriteName = CONTENT_SPRITE_NAME.EMBLEM_NAME_PREFIX + i * 3;
			child.transform.FindChild("emblem").GetComponent<UISprite>().MakePixelPerfect();
		}
	}
	#endregion

	#region UI Handler Method
	/// <summary>
	/// Reads the selected top tab and switches the tab roots to match. When the reward tab is
	/// picked, it also runs the reward sub-tab logic so one of its lists is visible.
	/// </summary>
	void OnClickBtnTab()
	{
		Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0f, 1f);
		m_curTab = UIToggleAddOn.GetSelectIdx((int)NobDefine.UI_TOGGLE_GROUP.PVP_Info_Tab_Top);

		if (m_curTab.Equals(2))
			OnClickBtnRewardTab();

		TabBefore.SetActive(m_curTab.Equals(1));
		TabRewardInfo.SetActive(m_curTab.Equals(2));
		TabLeagueInfo.SetActive(m_curTab.Equals(3));

		foreach (var item in m_toggleTabs)
		{
			// Labels are refreshed on every top tab so their colours follow the new selection.
			item.GetComponent<UIToggleChangeLabelColor>().invalidate();
		}
	}

	/// <summary>
	/// Shows one reward list for the selected sub-tab. When no sub-tab is selected (−1), it falls
	/// back to the first one, the rank list.
	/// </summary>
	void OnClickBtnRewardTab()
	{
		int curTab = UIToggleAddOn.GetSelectIdx((int)NobDefine.UI_TOGGLE_GROUP.PVP_Info_Tab_Reward);

		if (curTab == -1)
			curTab = 1;

		// Clicking the matching toggle keeps the toggle's selected state in step with the grid
		// that is shown.
		if (curTab.Equals(1))//리그 순위
			m_toggleRewards[0].GetComponent<UIToggle>().OnClick();
		else if (curTab.Equals(2))//리그 점수
			m_toggleRewards[1].GetComponent<UIToggle>().OnClick();

		Tr_RewardRank.gameObject.SetActive(curTab.Equals(1));
		Tr_RewardLeague.gameObject.SetActive(curTab.Equals(2));
	}
	#endregion

	#region OnShow Window
	/// <summary>
	/// The past-season tab is redrawn, or fetched, on each show only while it is the current tab.
	/// </summary>
	public override void Show()
	{
		if (m_curTab.Equals(1))
			DrawBeforeTab();

		base.Show();
	}
	#endregion
}
