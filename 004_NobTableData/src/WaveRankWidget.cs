/*
 * Shows the wave dungeon ranking as a pooled scrolling list with Top and Friend tabs, plus the
 * player's own score, rank and reward gauge. GetData reuses the list cached in WorldData when it
 * is younger than Constant.MAX_RANK_REFRESH_TIME seconds, and otherwise sends WAVE_RANKING_LIST
 * and draws from the reply. The first Draw instead requests the player's own dungeon info, and
 * that reply calls GetData again. Rows are grown by cloning the first row and surplus rows are
 * hidden. Gauge events send their own requests and update the shared player data before redrawing.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using NetWork;
using NobDefine;
using System;

public class WaveRankWidget : MonoBehaviour {
	UIScrollView m_scrollView;
	UIGrid m_grid;
	List<WaveRankItemRenderer> m_items;
	NoblessButton btnMoreLoad;

	UIToggle m_btnRankTop;
	UIToggle m_btnRankFriend;
	NoblessButton m_btnHelp;
	NoblessButton m_btnHof;

	UILabel m_lbMyScore;
	UILabel m_lbMyRank;
	RewardGuageSlider m_rewardSlider;

	/// <summary>
	/// Set by the selected tab; chooses the request type and the sort order used when drawing.
	/// </summary>
	WaveListType m_curType = WaveListType.Top;
	/// <summary>
	/// True until the first Draw, which spends the call on fetching the player's own info instead
	/// of drawing rows.
	/// </summary>
	bool m_isMyInfo = true;

	public void Init() {
		m_scrollView = transform.FindChild("Scroll View").GetComponent<UIScrollView>();
		m_grid = transform.FindChild("Scroll View/Grid").GetComponent<UIGrid>();
		// Passing true also collects rows on inactive objects, so hidden template rows join the
		// pool. At least one row is required, because AddSlot clones m_items[0].
		m_items = new List<WaveRankItemRenderer>(m_grid.GetComponentsInChildren<WaveRankItemRenderer>(true));

		btnMoreLoad = m_grid.transform.FindChild("MoreLoad").GetComponent<NoblessButton>();
		// MoreLoad calls GetData by name and starts hidden.
		btnMoreLoad.setMethod(this.gameObject, "GetData", string.Empty, string.Empty);
		btnMoreLoad.gameObject.SetActive(false);

		foreach (var item in m_items) {
			item.Init();
		}

		m_btnRankTop = transform.FindChild("btnRankTop").GetComponent<UIToggle>();
		m_btnRankTop.onChange.Add(new EventDelegate(this, "OnClickRank"));
		m_btnRankTop.GetComponent<UIToggleAddOn>().Init();

		m_btnRankFriend = transform.FindChild("btnRankFriend").GetComponent<UIToggle>();
		m_btnRankFriend.onChange.Add(new EventDelegate(this, "OnClickRank"));
		m_btnRankFriend.GetComponent<UIToggleAddOn>().Init();

		m_lbMyScore = transform.FindChild("WaveMyInfo/Myinfo/LabelScore").GetComponent<UILabel>();
		m_lbMyRank = transform.FindChild("WaveMyInfo/Myinfo/LabelRank").GetComponent<UILabel>();

		m_rewardSlider = transform.FindChild("WaveMyInfo/playreward").GetComponent<RewardGuageSlider>();
		m_rewardSlider.Init(Constant.Examine_Day, Constant.Examine_Time, 1, 5, "00197");
		// The info event calls ShowBeforeInfo, the reward event sends WAVE_RANK_REWARD, and the
		// score reward event sends WAVE_GUAGE_REWARD.
		m_rewardSlider.OnClickInfo += ShowBeforeInfo;
		m_rewardSlider.OnClickReward += GetRakingReward;
		m_rewardSlider.OnClickScoreReward += OnClickScoreReward;

		m_btnHelp = transform.FindChild("btnHelp").GetComponent<NoblessButton>();
		m_btnHelp.setMethod(this.gameObject, "ShowHelpUI", string.Empty, string.Empty);

		m_btnHof = transform.FindChild("btnHof").GetComponent<NoblessButton>();
		m_btnHof.setMethod(this.gameObject, "OnClickHOF", string.Empty, string.Empty);

	}

	void OnClickRank() {
		// The tab turned off reports too, before the tapped one is on: only the tab turned on picks the list.
		if (!UIToggle.current.value)
			return;
		Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0f, 1f);
		GameObject obj = UIToggleAddOn.GetSelectToggle(UI_TOGGLE_GROUP.Wave_Rank_Tab);
		// The selected toggle of the Wave_Rank_Tab group decides the type. An unknown object is
		// only logged, and the previous type is kept.
		if (obj == m_btnRankTop.gameObject) {			m_curType = WaveListType.Top;		} 
		else if (obj == m_btnRankFriend.gameObject) {	m_curType = WaveListType.Friend;	}
		else {	Debuger.LogError("undefined button : " + obj.name); }

		// Fetches or reuses the data for the new type, then resets the scroll position for the new
		// list.
		GetData ();
		m_scrollView.ResetPosition();
	}

	void Draw() {
		List<WaveRankInfo> rankInfos = Singleton<WorldData>.Instance.m_rankData.GetWaveRankList (m_curType);

		// On the first call only, hides every row and asks for the player's own info.
		// OnReciveGetMyInfo then calls GetData, which redraws with the flag cleared.
		if (m_isMyInfo) {
			m_isMyInfo = false;
			GetMyInfo();

			for (int i = 0; i < m_items.Count; i++) {
				m_items[i].gameObject.SetActive(false);
			}
			return;
		}

		// Top rows are ordered by their rank field; any other type is ordered by score, highest
		// first.
		if (m_curType == WaveListType.Top) {
			rankInfos.Sort(delegate(WaveRankInfo d1, WaveRankInfo d2) {
				return d1.rank.CompareTo(d2.rank);
			});
		}
		else {
			rankInfos.Sort(delegate(WaveRankInfo d1, WaveRankInfo d2) {
				return d2.waveInfo.wave_score.CompareTo(d1.waveInfo.wave_score);
			});
		}

		// Grows the pool so that each entry has a row; for example, 10 rows and 25 entries clone
		// 15 more rows.
		if (m_items.Count < rankInfos.Count) {
			AddSlot(rankInfos.Count);
		}

		int count = rankInfos.Count;
		for( int i = 0; i < count; i++) {
			var cp = m_items[i];
			cp.draw( rankInfos[i]);
			m_items[i].gameObject.SetActive(true);
		}

		// Rows past the list length stay pooled but are hidden.
		for( int i = count; i < m_items.Count; i++) {
			m_items[i].gameObject.SetActive(false);
		}

		// Moving MoreLoad to index m_items.Count places it after the rows, so Reposition lays it
		// out below them.
		btnMoreLoad.transform.SetSiblingIndex(m_items.Count);

		m_grid.Reposition();

		DrawMyInfo();
	}

	/// <summary>
	/// Clones the first row until the pool holds count rows, parents each clone under the grid with
	/// unit scale, and runs its Init. When count is at or below m_items.Count, nothing is added.
	/// </summary>
	void AddSlot(int count) {
		WaveRankItemRenderer tempItemRanker = m_items[0];
		Transform tempItem = tempItemRanker.transform;

		for (int i = m_items.Count; i < count; i++) {
			Transform slot = UnityEngine.Object.Instantiate<Transform>(tempItem);

			WaveRankItemRenderer itemRanker = slot.GetComponent<WaveRankItemRenderer> ();
			m_items.Add(itemRanker);

			slot.parent = m_grid.transform;
			slot.localScale = Vector3.one;
			itemRanker.Init();
		}
		
		m_grid.Reposition();
	}

	public void GetData() {
		DateTime lastTime = Singleton<WorldData>.Instance.m_rankData.GetWaveLastRefreshTime (m_curType);
		// Cached data younger than MAX_RANK_REFRESH_TIME seconds is redrawn without a request; the
		// age comes from the last refresh time stored for each type.
		if ((DateTime.Now-lastTime).TotalSeconds < Constant.MAX_RANK_REFRESH_TIME) {
			if (m_curType == WaveListType.Friend) {
				List<WaveRankInfo> rankInfos = Singleton<WorldData>.Instance.m_rankData.GetWaveRankList (m_curType);
				// The Friend order is score descending, with ties broken by accountUid ascending,
				// and ranks are then renumbered from 1. For example, scores 700 (uid 9), 700 (uid
				// 3) and 500 become ranks 1 (uid 3), 2 (uid 9) and 3.
				rankInfos.Sort(delegate(WaveRankInfo x, WaveRankInfo y) { 
					if (x.waveInfo.wave_score.Equals(y.waveInfo.wave_score)) { return x.accountUid.CompareTo(y.accountUid); }
					else				{	return y.waveInfo.wave_score.CompareTo(x.waveInfo.wave_score);		}
				});

				for (int i = 0; i < rankInfos.Count; i++) {
					rankInfos[i].rank = i+1;
				}
					
				if (m_items.Count < rankInfos.Count) {
					AddSlot(rankInfos.Count);
				}
				
				for( int i = 0; i < rankInfos.Count; i++) {
					var cp = m_items[i];
					cp.draw( rankInfos[i]);
					m_items[i].gameObject.SetActive(true);
				}
				
				for( int i = rankInfos.Count; i < m_items.Count; i++) {
					m_items[i].gameObject.SetActive(false);
				}
				
				btnMoreLoad.transform.SetSiblingIndex(m_items.Count);
				
				m_grid.Reposition();
				// SetDragAmount(0, 0) returns the refilled list to its start.
				m_scrollView.SetDragAmount (0, 0, false);

			}
			else {
				Draw ();
			}
			return;
		}

		Request req = new Request ();
		req.command = Request.Command.WAVE_RANKING_LIST;
		req.wave_ranking_list = new Request.WaveRankingList();

		// Top maps to type 1 and Friend to type 2; None leaves the field unset.
		switch (m_curType) {
		case WaveListType.None :										break;
		case WaveListType.Top :		req.wave_ranking_list.type = 1;		break;
		case WaveListType.Friend :	req.wave_ranking_list.type = 2;		break;
		default :	Debuger.LogError("undefined type" + m_curType);		break;
		}

		// Friend replies go to a handler that renumbers ranks. Other replies store the list and
		// then run DrawMyInfo and Draw.
		if (m_curType == WaveListType.Friend) {
			Singleton<NetworkManager>.Instance.Send (req, OnReceiveFriendGetData, null, true);
		}
		else {
			Singleton<NetworkManager>.Instance.Send (req, OnReceiveGetData, null, true);
		}

	}

	/// <summary>
	/// Stores the friend list, then applies the same score sort, renumbering and row fill as the
	/// cached Friend path in GetData.
	/// </summary>
	void OnReceiveFriendGetData(Response res) {
		Singleton<WorldData>.Instance.m_rankData.UpdateWaveRankInfo(m_curType, res.wave_ranking_list.wave_rank);
		List<WaveRankInfo> rankInfos = Singleton<WorldData>.Instance.m_rankData.GetWaveRankList (m_curType);
		rankInfos.Sort(delegate(WaveRankInfo x, WaveRankInfo y) { 
			if (x.waveInfo.wave_score.Equals(y.waveInfo.wave_score)) { return x.accountUid.CompareTo(y.accountUid); }
			else				{	return y.waveInfo.wave_score.CompareTo(x.waveInfo.wave_score);		}
		});

		for (int i = 0; i < rankInfos.Count; i++) {
			rankInfos[i].rank = i+1;
		}

		if (m_items.Count < rankInfos.Count) {
			AddSlot(rankInfos.Count);
		}

		for( int i = 0; i < rankInfos.Count; i++) {
			var cp = m_items[i];
			cp.draw( rankInfos[i]);
			m_items[i].gameObject.SetActive(true);
		}

		for( int i = rankInfos.Count; i < m_items.Count; i++) {
			m_items[i].gameObject.SetActive(false);
		}
		
		btnMoreLoad.transform.SetSiblingIndex(m_items.Count);
		
		m_grid.Reposition();
		m_scrollView.SetDragAmount (0, 0, false);

	}

	/// <summary>
	/// Stores the new list for the current type. DrawMyInfo runs before Draw, and Draw calls it
	/// again at its end unless it is spending the first-call flag.
	/// </summary>
	void OnReceiveGetData(Response res) {
		Singleton<WorldData>.Instance.m_rankData.UpdateWaveRankInfo(m_curType, res.wave_ranking_list.wave_rank);
		
		DrawMyInfo();
		Draw ();
	}

	/// <summary>
	/// Sends WAVE_DUNGEON_INFO with info_type 1. The reply is converted into nowWaveDungeonData,
	/// and GetData then runs again.
	/// </summary>
	void GetMyInfo() {
		Request req = new Request();
		req.command = noblesse.Request.Command.WAVE_DUNGEON_INFO;
		req.wave_dungeon_info = new Request.WaveDungeonInfo();
		req.wave_dungeon_info.info_type = 1;
		
		Singleton<NetworkManager>.Instance.Send(req, OnReciveGetMyInfo, null, true);
	}

	void OnReciveGetMyInfo(Response res) {
		Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData = MyWaveDungeonInfo.Convert(res.wave_dungeon_info);
		GetData ();
	}

	/// <summary>
	/// Reads only nowWaveDungeonData, so OnReciveGetMyInfo must have filled it first.
	/// </summary>
	void DrawMyInfo() {
		MyWaveDungeonInfo mydata = Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData;
		m_lbMyScore.text = string.Format(LanguageManager.GetText("UiText_360"), Util.NumToCommaStr(mydata.cur_info.wave_score), mydata.cur_info.wave_stage);

		// Percent position among players past the first 1000; for example, rank 1500 of 3000 gives
		// (500 / 2000) * 100 = 25.0, shown with one decimal.
		float asdf = ((float)mydata.cur_ranking - 1000f) / ((float)mydata.total_cnt - 1000f) * 100f;

		string strRank = string.Empty;
		// Ranks up to 1000 show the bare rank; larger ranks also show the percent.
		if (mydata.cur_ranking > 1000) {
			strRank = string.Format (LanguageManager.GetText("UiText_361"), mydata.cur_ranking, asdf.ToString("N1"));
		}
		else {
			strRank = string.Format (LanguageManager.GetText("UiText_159"), mydata.cur_ranking);
		}

		m_lbMyRank.text = strRank;

		// The gauge receives the score, the last claimed gauge reward and whether a rank reward is
		// pending.
		m_rewardSlider.Draw (mydata.guage_score, mydata.guage_last_reward, mydata.rank_reward, 2);
	}

	/// <summary>
	/// wave_list is loaded on demand: when it is missing, GetBeforeInfo fetches it, and that reply
	/// calls this method again to open WaveDungeonAddInfo.
	/// </summary>
	void ShowBeforeInfo() {
		MyWaveDungeonInfo mydata = Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData;
		if (mydata.wave_list == null) {
			GetBeforeInfo();
			return;
		}
		
		LobbyUIManager.Instance.Open(UI_Type.WaveDungeonAddInfo);
	}

	void GetBeforeInfo() {
		Request req = new Request();
		req.command = noblesse.Request.Command.WAVE_DUNGEON_INFO;
		req.wave_dungeon_info = new Request.WaveDungeonInfo();
		req.wave_dungeon_info.info_type = 2;
		
		Singleton<NetworkManager>.Instance.Send(req, OnReciveGetBeforeInfo, null, true);
	}

	void OnReciveGetBeforeInfo(Response res) {
		Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.wave_list = res.wave_dungeon_info.wave_list;
		GetData ();
		// GetData refreshes the list first, and this second call then finds wave_list set.
		ShowBeforeInfo ();
	}

	void GetRakingReward() {
		Request req = new Request();
		req.command = noblesse.Request.Command.WAVE_RANK_REWARD;
		
		Singleton<NetworkManager>.Instance.Send(req, OnReciveGetRakingReward, null, true);
	}

	void OnReciveGetRakingReward(Response res) {
		// A reward_index of 0 is logged, and nothing else changes.
		if (res.wave_rank_reward.reward_index == 0) {
			Debuger.LogError("reward is null == " + res.wave_rank_reward.reward_index);
			return;
		}

		// Disables the slider's reward button, looks up the ranking reward row, and shows its
		// RubyAmount as a single ItemData(1) entry in the reward popup.
		m_rewardSlider.SetRewardButtonAction (false);
		NobTableData.RewardRankingData rankingData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingData(res.wave_rank_reward.reward_index);
        List<ItemData> itemList = new List<ItemData>();
		ItemData item = new ItemData(1);
		item.amount = rankingData.RubyAmount;
		itemList.Add(item);
		// Flags the present box for refresh and lights the post icon.
		EventLobbyPresent.instance.IsRefresh = true;
		LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
		string title = LanguageManager.GetText("UiText_362");
		LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Reward_List, itemList, title, string.Empty);
		// Clearing rank_reward means the next DrawMyInfo passes no pending rank reward to the
		// gauge.
		Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.rank_reward = false;

	}

	void OnClickScoreReward() {
		Request req = new Request();
		req.command = noblesse.Request.Command.WAVE_GUAGE_REWARD;
		
		// The same handler is given for both callbacks, so it branches on res.result.
		Singleton<NetworkManager>.Instance.Send(req, OnReciveGetScoreReward, OnReciveGetScoreReward, true);
	}

	void OnReciveGetScoreReward(Response res) {
		if (res.result == Response.Result.SUCCESS) {
			// Looks up gauge reward group 2 at the returned index to get the item name and amount
			// for the toast.
			NobTableData.RewardScoreTableData rankingData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardScoreData(2, res.wave_guage_reward.reward_index);
			string itemName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(rankingData.RS_RewIndex).name;
			int itemCount = rankingData.RS_RewAmount;
			CommonMsgBox.ShowToastMessage( string.Format(LanguageManager.GetText("UiText_363"), itemName, itemCount));
			Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.guage_last_reward = res.wave_guage_reward.reward_index;
			// Each claim spends 5 gauge points (for example, 12 becomes 7) before the gauge is
			// redrawn.
			Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.guage_score -= 5;
			
			EventLobbyPresent.instance.IsRefresh = true;
			LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
			DrawMyInfo();
		}
		else {
			// Any other result shows a translated failure toast and changes no data.
			CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_364"))));
		}
	}

	// 명예의 전당 호출 부분
	void OnClickHOF() {
		hallOfFameType.curType = hallOfFameType.TYPE.WAVE_HALL_OF_FAME;
		LobbyUIManager.Instance.Open(UI_Type.HallOfFame);
	}

	// 도움말 보여주기
	void ShowHelpUI() {
		Util.CafeLinkHelp(5,3);
	}
}
