/*
 * Shows the main PvP window: the player's league, record, score and rank, a reward gauge, and
 * buttons to enter a match, open the hall of fame, or open the extra info window. UiInit builds
 * the parts, binds the slider's three callbacks, and requests the player's PvP info. The reply is
 * written into the shared m_pvpInfo in player data, which DrawMyInfo later reads. The rank-reward
 * and gauge-reward requests update that same shared data in their handlers and then call Draw, so
 * the screen shows the new state.
 */
using noblesse;
using static noblesse.Define;
using NobDefine;
using NobTableData;
using NetWork;
using System.Collections.Generic;
using UnityEngine;


public class WindowPVPInfo : WindowBase
{
	#region Member Field
	MyInfo m_myInfo;
	PvpRankInfoUi m_rankInfo;

	RewardGuageSlider m_rewardSlider;

	NoblessButton btnInto;
	NoblessButton m_btnHof;
	#endregion

	#region Class - MyInfo
	/// <summary>
	/// Holds the labels and emblem of the player info panel. Init must run before Draw, because
	/// Draw writes through the fields that Init looks up.
	/// </summary>
	class MyInfo
	{
		public UISprite spEmblem;
		public UILabel lbLeague;

		public UILabel lbWinLose;
		public UILabel lbWinLoseRate;

		public UILabel lbScore;
		public UILabel lbAllRank;
		public UILabel lbStreakWin;

		GameObject m_infoHide;

		public MyInfo() { }
		public void Init(Transform parent)
		{
			spEmblem = parent.FindChild("SpriteEmblem").GetComponent<UISprite>();
			lbLeague = parent.FindChild("LabelLeague").GetComponent<UILabel>();
			lbWinLose = parent.FindChild("LabelWinLose").GetComponent<UILabel>();
			lbWinLoseRate = parent.FindChild("LabelWinLose/rate").GetComponent<UILabel>();
			lbScore = parent.FindChild("LabelScore").GetComponent<UILabel>();
			lbAllRank = parent.FindChild("LabelAllRank").GetComponent<UILabel>();
			lbStreakWin = parent.FindChild("LabelStreakWin").GetComponent<UILabel>();
			m_infoHide = parent.FindChild("InfoHide").gameObject;
		}

		public void Draw(PVPInfo p)
		{
			lbLeague.text = p.curLeagueData.leagueName;

			// The emblem number counts down from the top of the league table. For example, with 15
			// leagues, tableIndex 15 gives emblem 0.
			int imageIdx = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic.Count - p.curLeagueData.tableIndex;
			spEmblem.spriteName = CONTENT_SPRITE_NAME.EMBLEM_NAME_PREFIX + imageIdx;
			spEmblem.MakePixelPerfect();

			int total = p.winCnt + p.loseCnt;
			// The InfoHide object is shown only when the player has played no games.
			NGUITools.SetActive(m_infoHide, total == 0 ? true : false);

			// With no games, the rate is 0, so nothing is divided by zero. For example, 7 wins and
			// 3 losses give 70.00.
			float rate = total <= 0 ? 0 : (float)p.winCnt / total * 100;
			lbWinLose.text = string.Format(LanguageManager.GetText("UiText_339"), p.winCnt, p.loseCnt);
			lbWinLoseRate.text = string.Format(LanguageManager.GetText("UiText_955"), rate.ToString("N2"));

			lbScore.text = string.Format(LanguageManager.GetText("UiText_426"), p.score);

			// Only ranks above 1000 show a percentage, based on the part of the field past 1000.
			// For example, rank 1500 of 11000 gives (500 / 10000) × 100 = 5.0. Other ranks show
			// the plain rank number.
			rate = ((float)p.allRank - 1000) / ((float)p.TotalRankCount - 1000) * 100;
			lbAllRank.text = p.allRank > 1000 ? string.Format(LanguageManager.GetText("UiText_361"), p.allRank, rate.ToString("N1")) : string.Format(LanguageManager.GetText("UiText_422"), p.allRank);
			lbStreakWin.text = string.Format(LanguageManager.GetText("UiText_157"), p.streakWinCnt);
		}
	}
	#endregion

	#region Overridden
	public override void UiInit()
	{
		base.UiInit();
		m_myInfo = new MyInfo();
		m_myInfo.Init(transform.FindChild("myInfo"));

		m_rankInfo = transform.FindChild("rankInfo").GetComponent<PvpRankInfoUi>();
		m_rankInfo.Init();

		m_rewardSlider = transform.FindChild("playreward").GetComponent<RewardGuageSlider>();
		m_rewardSlider.Init(Constant.Examine_Day, Constant.Examine_Time, 1, 5, "00197");
		m_rewardSlider.OnClickInfo += OnClickInfo;
		m_rewardSlider.OnClickReward += GetRankReward;
		m_rewardSlider.OnClickScoreReward += GetScoreReward;

		btnInto = transform.FindChild("btnInto").GetComponent<NoblessButton>();
		btnInto.soundFileName = "ui_btn_start";
		btnInto.setMethod(gameObject, "OnClickInto");

		m_btnHof = transform.FindChild("btnHof").GetComponent<NoblessButton>();
		m_btnHof.setMethod(gameObject, "OnClickHOF");

		// The PvP info request is sent once, during UiInit.
		GetMyPvpInfo();
	}
	#endregion
	#region Send/Receive

	void GetMyPvpInfo()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.GET_PVP_INFO;
		NetworkManager.Instance.Send(req, OnReciveGetMyPvpInfo);
	}

	/// <summary>
	/// Stores the reply in shared player data and then checks for a pending rematch. This handler
	/// does not redraw the window.
	/// </summary>
	void OnReciveGetMyPvpInfo(noblesse.Response res)
	{
		WorldData.Instance.m_playerData.m_pvpInfo.SetData(res.get_pvp_info);

		//대결 신청 체크
		if (null != LobbyUIManager.Instance)
		{
			LobbyUIManager.Instance.CheckPvpRematching();
		}
	}
	#endregion
	#region UI Handler Method
	void OnClickInfo()
	{
		LobbyUIManager.Instance.Open(UI_Type.PVP_AddInfo);
	}

	void GetRankReward()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.PVP_RANK_REWARD;
		NetworkManager.Instance.Send(req, OnReciveRankReward);
	}

	/// <summary>
	/// A reply with either reward id at 0 is only logged, and the reward button and flags stay as
	/// they were.
	/// </summary>
	void OnReciveRankReward(noblesse.Response res)
	{
		if (res.pvp_rank_reward.league_reward == 0 || res.pvp_rank_reward.total_reward == 0)
		{
			Debuger.LogError("reward is null == " + res.pvp_rank_reward.league_reward + " :: " + res.pvp_rank_reward.total_reward);
			return;
		}

		m_rewardSlider.SetRewardButtonAction(false);

		PVPLeagueInfoData pvp = Singleton<WorldData>.Instance.m_tableLoader.GetPvpLeagueInfoData(res.pvp_rank_reward.league_reward);
		RewardRankingData total = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingData(res.pvp_rank_reward.total_reward);

		// Both entries are built with ItemData(1). One carries the league ruby amount and the
		// other the ranking ruby amount, for the popup list.
		List<ItemData> list = new List<ItemData>();
		ItemData leagueItem = new ItemData(1);
		leagueItem.amount = pvp.RubyAmount;
		list.Add(leagueItem);
		ItemData totalItem = new ItemData(1);
		totalItem.amount = total.RubyAmount;
		list.Add(totalItem);

		EventLobbyPresent.instance.IsRefresh = true;
		LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
		string UiText_953 = LanguageManager.GetText("UiText_953");//보상
		string LeagueMsg = string.Format(LanguageManager.GetText("UiText_954"), pvp.leagueName);
		LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Reward_List, list, UiText_953, LeagueMsg);

		// Clears the pending league-reward flag before the redraw, so the slider is drawn without
		// it.
		WorldData.Instance.m_playerData.m_pvpInfo.isGettingLeagueReward = false;
		Draw();
	}

	void GetScoreReward()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.PVP_GUAGE_REWARD;
		// The same handler serves success and failure, so it checks the result code itself.
		NetworkManager.Instance.Send(req, OnReciveScoreReward, OnReciveScoreReward);
	}

	void OnReciveScoreReward(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			RewardScoreTableData rewardData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardScoreData(1, res.pvp_guage_reward.reward_index);
			string itemName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(rewardData.RS_RewIndex).name;
			int amount = rewardData.RS_RewAmount;
			CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_363"), itemName, amount));

			WorldData.Instance.m_playerData.m_pvpInfo.lastPlayRewardIdx = res.pvp_guage_reward.reward_index;
			// The local gauge score is reduced by 5 with no new fetch. The redraw then shows the
			// lower score and the new last reward index.
			WorldData.Instance.m_playerData.m_pvpInfo.playScore -= 5;

			EventLobbyPresent.instance.IsRefresh = true;
			LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);

			Draw();
		}
		else
		{
			CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_364"))));
		}
	}

	void OnClickInto()
	{
		// The stage's last and recent info are both set to PvP stage 2001 before the deck window
		// opens.
		WorldData.Instance.m_playerData.m_StageData.SetLastInfo(DungeonMode.PVP, 2001);
		WorldData.Instance.m_playerData.m_StageData.SetRecentInfo(DungeonMode.PVP, 2001);

		LobbyUIManager.Instance.Open(UI_Type.DeckAndFriend);
	}
	#endregion

	#region Draw
	/// <summary>
	/// Each redraw resets the top menu to PvP stamina, then refreshes the player panel and the rank
	/// list.
	/// </summary>
	protected override void Draw()
	{
		base.Draw();
		LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Stamina_PVP);

		DrawMyInfo();
		m_rankInfo.SetActive();
	}

	void DrawMyInfo()
	{
		PVPInfo pvpInfo = WorldData.Instance.m_playerData.m_pvpInfo;

		m_rewardSlider.Draw(
			pvpInfo.playScore,
			pvpInfo.lastPlayRewardIdx,
			pvpInfo.isGettingLeagueReward,
			1);

		m_myInfo.Draw(pvpInfo);
	}
	#endregion


	void OnClickHOF()
	{
		hallOfFameType.curType = hallOfFameType.TYPE.PVP_HALL_OF_FAME;
		LobbyUIManager.Instance.Open(UI_Type.HallOfFame);
	}

}
