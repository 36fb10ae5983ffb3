/*
 * Drives the guild raid lobby panel. Init wires the child widgets and buttons and starts a
 * one-second timer. Show then either redraws from cached raid data or starts a chain of three
 * server requests, where each reply handler sends the next request. The raid info reply fills the
 * shared GarmunRaidData and the score labels, the member reply rebuilds the member list, and the
 * rank reply stores the ranking, recomputes boss HP and calls Draw. A failed step shows a toast
 * and ends the chain, so Draw is not reached. The current boss phase comes from the local weekday.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using noblesse;
using static noblesse.Common;
using NetWork;
using NobDefine;

public class Garmun_Raid : MonoBehaviour {
	private const int RAID_WAIT_TIME = 600; // 초 

	private Transform m_transform = null;
	private NoblessButton m_btnRaidReady = null;
	private NoblessButton m_btnRaidMercenary = null;
	private NoblessButton m_btnRaidRanking = null;
	/// <summary>
	/// Holds the three phase renderers in phase order. Index i draws phase i+1, and both
	/// UpdateTimer and Draw rely on that mapping.
	/// </summary>
	private List<RaidBossRender> m_raidBossRenderList = null;

	private GameObject m_raidTestPlay = null;
	public GameObject RaidTestPlay {
		get { return m_raidTestPlay; }
	}

	private UISprite m_spMyGarmunBackground = null;
	private UISprite m_spMyGarmunSymbol = null;

	private UISprite m_spWeeklyGarmunBackground = null;
	private UISprite m_spWeeklyGarmunSymbol = null;

	private UISprite m_spCurRaidBoss = null;
	private UILabel m_lbRemainTime = null;

	private UILabel m_lbWeeklyGarmunName = null;
	private UILabel m_lbWeeklyRaidScore = null;

	private UILabel m_lbMyGarmunName = null;
	private UILabel m_lbMyWeeklyRaidScore = null;

	private UILabel m_lbMyGarmunRaidScore = null;
	private UILabel m_lbMyRaidRank = null;
	private UILabel m_lbMyRaidScore = null;

	private UILabel m_lbGetRaidGold = null;

	private NoblessButton m_btnHelp = null;

	private SlotData m_slotData = null;

	private RaidDetailInfoData m_raidDetailInfoData = null;
	public RaidDetailInfoData RaidDetailInfoData {
		get { return m_raidDetailInfoData; }
	}

	/// <summary>
	/// Replaced in place by each successful GUILD_RAID_RANK reply, and null until the first one
	/// arrives.
	/// </summary>
	public List<RaidGuildInfo> m_guildRaidRanks = null;

	private NoblessButton m_btnHof = null;

	/// <summary>
	/// Must run before Show, Draw or any reply handler, because every widget field is null until it
	/// is looked up here, and a missing child path fails here. Buttons are bound by method name
	/// string, so OnClickMercenary, OnClickRaidReady, OnClickRaidRanking, HelpRaidDungeon and
	/// OnClickHOF must keep those names.
	/// </summary>
	public void Init()
	{
		m_transform = transform;

		m_spCurRaidBoss = m_transform.FindChild("RaidBackground/RaidBossImage").GetComponent<UISprite>();
		m_lbRemainTime = m_transform.FindChild("lb_remainTime").GetComponent<UILabel>();

		m_raidTestPlay = m_transform.FindChild("RaidTestPlay").gameObject;

		Transform trRaidCharInfo = m_transform.FindChild("RaidCharInfo");
		m_btnRaidMercenary = trRaidCharInfo.FindChild("Btn_RaidChar").GetComponent<NoblessButton>();
		m_btnRaidMercenary.setMethod(gameObject, "OnClickMercenary", string.Empty, string.Empty);
		m_lbGetRaidGold = trRaidCharInfo.FindChild("RaidCharAddValue").GetComponent<UILabel>();

		// The supporting-character slot is built from a prefab at runtime instead of being found
		// in the hierarchy. It is scaled to 80% and set at a fixed local offset, and it stays
		// empty until a raid info reply fills it.
		UnityEngine.Object slotpPrefab = ResourcesLoader.Load("UI/Common/Slot");
		GameObject tempSlot = GameObject.Instantiate(slotpPrefab) as GameObject;
		tempSlot.transform.parent = trRaidCharInfo;
		tempSlot.transform.localPosition = new Vector3(-267f, -23f, 0f);
		tempSlot.transform.localScale = Vector3.one * 0.8f;
		m_slotData = tempSlot.GetComponent<SlotData>();
		m_slotData.Init(true, null, "empty", false);

		Transform trRaidWeekGarmunInfo = m_transform.FindChild("RaidWeekGarmunInfo");
		m_spWeeklyGarmunSymbol = trRaidWeekGarmunInfo.FindChild("spSymbol").GetComponent<UISprite>();
		m_spWeeklyGarmunBackground = trRaidWeekGarmunInfo.FindChild("spMarkBackground").GetComponent<UISprite>();
		m_lbWeeklyGarmunName = trRaidWeekGarmunInfo.transform.FindChild("lbName").GetComponent<UILabel>();
		m_lbWeeklyRaidScore = trRaidWeekGarmunInfo.transform.FindChild("totalScoreValue").GetComponent<UILabel>();

		Transform trRaidMyGarmunInfo = m_transform.FindChild("RaidMyGarmunInfo");
		m_spMyGarmunSymbol = trRaidMyGarmunInfo.FindChild("spSymbol").GetComponent<UISprite>();
		m_spMyGarmunBackground = trRaidMyGarmunInfo.FindChild("spMarkBackground").GetComponent<UISprite>();
		m_lbMyGarmunName = trRaidMyGarmunInfo.FindChild("lb_garmunName").GetComponent<UILabel>();
		m_lbMyRaidScore = trRaidMyGarmunInfo.FindChild("lb_myScoreValue").GetComponent<UILabel>();
		m_lbMyGarmunRaidScore = trRaidMyGarmunInfo.FindChild("lb_totalScoreValue").GetComponent<UILabel>();
		m_lbMyWeeklyRaidScore = trRaidMyGarmunInfo.FindChild("lb_beforeGarmunScoreValue").GetComponent<UILabel>();
		m_lbMyRaidRank = trRaidMyGarmunInfo.FindChild("lb_rankValue").GetComponent<UILabel>();

		m_btnRaidReady = m_transform.FindChild("Btn_MoveRaid").GetComponent<NoblessButton>();
		m_btnRaidReady.setMethod(this.gameObject, "OnClickRaidReady", string.Empty, string.Empty);

		m_btnRaidRanking = m_transform.FindChild("RaidBackground/Btn_RaidRank").GetComponent<NoblessButton>();
		m_btnRaidRanking.setMethod(this.gameObject, "OnClickRaidRanking", string.Empty, string.Empty);

		m_btnHelp = m_transform.FindChild("RaidBackground/IC_Help").GetComponent<NoblessButton>();
		m_btnHelp.setMethod(gameObject, "HelpRaidDungeon", string.Empty, string.Empty);

		m_raidBossRenderList = new List<RaidBossRender>();
		// Looks up the children named 1Phase, 2Phase and 3Phase, in that order.
		for(int iLoop = 1; iLoop < 4; ++iLoop) {
			RaidBossRender raidBossRender  = m_transform.FindChild("RaidBackground/" + iLoop.ToString() + "Phase").GetComponent<RaidBossRender>();
			raidBossRender.Init();
			m_raidBossRenderList.Add(raidBossRender);
		}

		m_raidDetailInfoData = m_transform.FindChild("RaidRewardInfo").GetComponent<RaidDetailInfoData>();
		m_raidDetailInfoData.Init();

		m_btnHof = base.transform.FindChild("RaidBackground/btnHof").GetComponent<NoblessButton>();
		m_btnHof.setMethod(gameObject, "OnClickHOF", string.Empty, string.Empty);

		// UpdateTimer first fires one second after Init and then every second while this component
		// lives.
		InvokeRepeating("UpdateTimer", 1.0f, 1.0f);
	}

	private void UpdateTimer()
	{
		// The repeating call does nothing while the panel is hidden.
		if(transform.gameObject.activeInHierarchy)
		{
			// Counts down to the fixed raid finish day and hour from the constants, the same text
			// Draw writes.
			TimeSpan teTimeSpan = Util.GetLeftTimeUntilTargetTime(NobDefine.Constant.RaidFinish_Day, NobDefine.Constant.RaidFinish_Time.Hour);
			m_lbRemainTime.text = string.Format(LanguageManager.GetText("00197"), Util.GetTimeToString(teTimeSpan));

			for(int iLoop = 0; iLoop < m_raidBossRenderList.Count; ++iLoop) {
				// Each renderer receives its own phase number (1 to 3) and today's phase. The
				// phase is recomputed from the local clock on every tick, so the display follows a
				// change of day without a redraw.
				m_raidBossRenderList[iLoop].UpdateTimer(iLoop+1, GetCurrentPhase(DateTime.Now.DayOfWeek));
			}
		}
	}

	/// <summary>
	/// Paints only from state already in place: timer, boss image and phase renderers. The score
	/// labels were filled earlier by ReceiveGuildRaidInfo and keep their text between calls.
	/// </summary>
	public void Draw()
	{
		int curRaidBossPhase = GetCurrentPhase(DateTime.Now.DayOfWeek);

		TimeSpan teTimeSpan = Util.GetLeftTimeUntilTargetTime(NobDefine.Constant.RaidFinish_Day, NobDefine.Constant.RaidFinish_Time.Hour);
		m_lbRemainTime.text = string.Format(LanguageManager.GetText("00197"),Util.GetTimeToString(teTimeSpan));

		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		
		TableLoader tableLoader = Singleton<WorldData>.Instance.m_tableLoader;
		// The monster ID is 76000000 plus phase times 100. For example, Wednesday gives phase 2
		// and ID 76000200, and that monster's character row supplies modelPath, with _M appended
		// to form the boss sprite name.
		NobTableData.CharTableData charTableRow = tableLoader.GetCharData(tableLoader.GetMonsterData(76000000 + curRaidBossPhase * 100).charIndex);
		m_spCurRaidBoss.spriteName = Util.CombineString(charTableRow.modelPath, "_M");

		for(int iLoop = 0;  iLoop < m_raidBossRenderList.Count; iLoop++) {
			m_raidBossRenderList[iLoop].Set(iLoop+1, curRaidBossPhase);
		}

		// Resets the practice flag in stage data on every draw.
		Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice = false;
		NGUITools.SetActive(transform.gameObject, true);
	}
	
	public void Show()
	{
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Point_Guild);
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Raid);
			
		// 레이드 화면을 처음 보여주거나 길드 정보 갱신이 요청된 경우 새로운 정보를 새로 가져온다.
		if(Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh || Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData == null) {
			GetGuildRaidInfo();
		}
		else {
			Draw();
		}
	}

	/// <summary>
	/// Sends when a refresh is flagged or the cached raid data is still null.
	/// </summary>
	public void GetGuildRaidInfo()
	{
		// The same condition as in Show is checked here because this method is public; a direct
		// call when neither condition holds sends nothing.
		if(Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh || Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData == null) {
			noblesse.Request req = new noblesse.Request();
			req.command = Request.Command.GUILD_RAID_INFO;
			// One handler is passed for both callbacks, so it must branch on res.result itself.
			Singleton<NetWork.NetworkManager>.Instance.Send(req, ReceiveGuildRaidInfo, ReceiveGuildRaidInfo);
		}
	}

	// GUILD_RAID_INFO
	private void ReceiveGuildRaidInfo(noblesse.Response res)
	{
		if(res.result == Response.Result.SUCCESS)
		{
			// Created on the first successful reply; later replies overwrite fields of this same
			// shared object.
			if(Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData == null) {
				Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData = new GarmunRaidData();
			}

			GarmunRaidData garmunRaidInfo = Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData;

			// An item_id of 0 means no supporting character is set. The slot is cleared, the gold
			// label reads 0 and the cached character is dropped.
			if(res.guild_raid_info.raid_hero.item_id == 0) {
				m_slotData.Reset();
				m_lbGetRaidGold.text = "0";
				garmunRaidInfo.raidSupportCharData = null;
			}
			else {
				// Rebuilds the supporting character from the reply; note that the enchant level is
				// stored in str.
				garmunRaidInfo.raidSupportCharData = new CharData(res.guild_raid_info.raid_hero.item_id);
				garmunRaidInfo.raidSupportCharData.level = res.guild_raid_info.raid_hero.level;
				garmunRaidInfo.raidSupportCharData.str = res.guild_raid_info.raid_hero.enchant_lv;
				garmunRaidInfo.raidSupportCharData.transLv = res.guild_raid_info.raid_hero.trans_lv;
				
				garmunRaidInfo.raidSupportCharData.improveList.Clear();
				// Improvement IDs that have no table row are logged and skipped, so the list never
				// holds null entries.
				for(int i = 0; i < res.guild_raid_info.raid_hero.remodeling_list.Count; ++i)
				{
					var improveData = Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveTableData(res.guild_raid_info.raid_hero.remodeling_list[i]);
					if(improveData == null)
					{
						Debuger.LogError("Can't Find ImproveData : " + res.guild_raid_info.raid_hero.remodeling_list[i]);
						continue;
					}
					garmunRaidInfo.raidSupportCharData.improveList.Add(improveData);
				}
				
				if(garmunRaidInfo.raidSupportCharData != null) {
					m_slotData.SetCharData(garmunRaidInfo.raidSupportCharData, false, false, false, false);
					// Support count is stored only in this branch; with item_id 0 the earlier
					// count is left as it was.
					garmunRaidInfo.raidSupportCount = res.guild_raid_info.support_cnt;
					m_lbGetRaidGold.text = Util.NumToCommaStr(garmunRaidInfo.GetRewardAmount());
				}
			}

			// 길드 레이드 랭킹 정보
			garmunRaidInfo.raidRank = res.guild_raid_info.guild_raid_rank;
			// These totals go into the shared raid data; raidGarmunDamage is what
			// UpdateGarmunRaidPhaseInfo later subtracts from boss HP.
			garmunRaidInfo.raidAllGarmunCount = res.guild_raid_info.guild_total_cnt;
			garmunRaidInfo.raidMyDamage = res.guild_raid_info.my_damage;
			garmunRaidInfo.raidGarmunDamage = res.guild_raid_info.guild_damage;
			garmunRaidInfo.raidYesterdayWeekDamage = res.guild_raid_info.yesterweek_damage;

			GarmunData myGarmun = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData();
			// Sprite names are built from mark numbers; for example, markBackground 4 gives
			// Background_4.
			m_spMyGarmunBackground.spriteName = Util.CombineString("Background_", myGarmun.markBackground.ToString());
			m_spMyGarmunSymbol.spriteName = Util.CombineString("Symbol_", myGarmun.markSymbol.ToString());
			m_lbMyGarmunName.text = myGarmun.garmunName;
			
			m_lbMyRaidScore.text = Util.NumToCommaStr(garmunRaidInfo.raidMyDamage);
			m_lbMyGarmunRaidScore.text = Util.NumToCommaStr(garmunRaidInfo.raidGarmunDamage);
			m_lbMyWeeklyRaidScore.text = Util.NumToCommaStr(garmunRaidInfo.raidYesterdayWeekDamage);
			// A rank of 0 or less shows a dash. Ranks 1 to 100 show the number itself, and any
			// higher rank also shows a percentile.
			if(garmunRaidInfo.raidRank <= 0) {
				m_lbMyRaidRank.text = string.Format(LanguageManager.GetText("UiText_159"), "-");
			}
			else {
				if(garmunRaidInfo.raidRank <= 100) {
					m_lbMyRaidRank.text = string.Format(LanguageManager.GetText("UiText_159"), garmunRaidInfo.raidRank);
				} else {
					// The percentile is taken over the guilds below the top 100. For example, rank
					// 150 of 600 guilds gives (150-100)/(600-100)*100 = 10.0, formatted with one
					// decimal.
					float fully =(float)(garmunRaidInfo.raidRank - 100) / (float)(garmunRaidInfo.raidAllGarmunCount - 100) * 100f;
					m_lbMyRaidRank.text = string.Format(LanguageManager.GetText("UiText_361"), garmunRaidInfo.raidRank, fully.ToString("N1"));
				}
			}

			// 1주간 최고의 기록
			if(res.guild_raid_info.win_guild_damage == 0) {
				// A top damage of 0 means no winning guild is reported. The mark sprites are
				// blanked, a placeholder name is shown, and the score reads 0.
				m_spWeeklyGarmunBackground.spriteName = string.Empty;
				m_spWeeklyGarmunSymbol.spriteName = string.Empty;
				m_lbWeeklyGarmunName.text = LanguageManager.GetText("UiText_558");
				m_lbWeeklyRaidScore.text = Util.NumToCommaStr(res.guild_raid_info.win_guild_damage);
			}
			else
			{
				m_spWeeklyGarmunBackground.spriteName = Util.CombineString("Background_", res.guild_raid_info.win_guild_mark.ToString());
				m_spWeeklyGarmunSymbol.spriteName = Util.CombineString("Symbol_", res.guild_raid_info.win_guild_symbol.ToString());
				m_lbWeeklyGarmunName.text = res.guild_raid_info.win_guild_name;
				m_lbWeeklyRaidScore.text = Util.NumToCommaStr(res.guild_raid_info.win_guild_damage);
			}

			// 길드원 사용가능 캐릭터 정보를 갱신한다.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.BenCharacterList.Clear();
			// The list is cleared first, so each reply replaces BenCharacterList rather than
			// extending it.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.BenCharacterList.AddRange(res.guild_raid_info.use_hero_gruop);
			// Second request of the chain; it is reached only when the raid info reply succeeds.
			GarmunMemberRaidInfo();
		}
		else if(res.result == Response.Result.DATA_NOT_FOUND) {
			// Only DATA_NOT_FOUND gets localized text; any other failure shows the raw result
			// name.
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_559"));
		}
		else {
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	private void OnClickRaidRanking()
	{
		m_raidDetailInfoData.Show();
	}

	private void OnClickMercenary()
	{
		// Sets the mode field on the shared GarmunRaidReady instance before opening that screen: 1
		// here, 2 in OnClickRaidReady.
		GarmunRaidReady.instance.m_RaidUIType = 1;
		LobbyUIManager.Instance.Open(UI_Type.GarmunRaid);
	}

	public void OnClickRaidReady()
	{
		GarmunRaidReady.instance.m_RaidUIType = 2;
		LobbyUIManager.Instance.Open(UI_Type.GarmunRaid);
	}

	private void GarmunMemberRaidInfo()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = Request.Command.GUILD_MEMBER_RAID_INFO;
		// Both the success and failure lambdas route to one handler, which checks the result.
		Singleton<NetWork.NetworkManager>.Instance.Send(req, (res) => {
			ReceiveGarmunMemberRaidInfo(res);
		}, (res) => {
			ReceiveGarmunMemberRaidInfo(res);
		});
	}

	private void ReceiveGarmunMemberRaidInfo(noblesse.Response res)
	{
		if(res.result == Response.Result.SUCCESS) {
			// Guild member raid data is cleared and refilled in reply order, with each entry built
			// with a second argument of false.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.ClearGarmunMemberRaidInfo();

			for(int iLoop = 0; iLoop < res.guild_member_raid_info.raid_member_list.Count; ++iLoop) {
				GarmunMemberRaidData garmunMemberRaidData = new GarmunMemberRaidData(res.guild_member_raid_info.raid_member_list[iLoop], false); 
				Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunMemberRaidInfo(garmunMemberRaidData);
			}

			// Third request of the chain; its reply is what finally calls Draw.
			SendGuildRaidRank();
		}
		else {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_560"));
		}
	}

	/// <summary>
	/// Static, and reads only WorldData. It needs m_myGarmunRaidData to exist, which holds when it
	/// runs from ReceiveGuildRaidRank, since that is reached only after ReceiveGuildRaidInfo has
	/// created the object.
	/// </summary>
	public static void UpdateGarmunRaidPhaseInfo()
	{
		long garmunDamage = Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidGarmunDamage;
		// Maximum HP always comes from the table row 76000100, whatever the current phase.
		long bossMaximumHp = Singleton<WorldData>.Instance.m_tableLoader.GetGuildRaidMonsterTableData(76000000 + 100).hp;
		long curBossHp = bossMaximumHp - garmunDamage;
		
		// Clamped so that overkill reads as 0. For example, HP 1,000,000 against 1,200,000 damage
		// gives -200,000, which becomes 0.
		if(curBossHp < 0) { curBossHp = 0; }

		Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.curRaidBossHP = curBossHp;
	}

	private void SendGuildRaidRank()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = Request.Command.GUILD_RAID_RANK;
		Singleton<NetWork.NetworkManager>.Instance.Send(req, ReceiveGuildRaidRank, ReceiveGuildRaidRank);
	}

	private void ReceiveGuildRaidRank(noblesse.Response res)
	{
		if(res.result == Response.Result.SUCCESS) {
			//! 길드 레이드 랭크정보
			if(m_guildRaidRanks == null) {
				m_guildRaidRanks = new List<RaidGuildInfo>();
			}
			// Cleared so the list holds exactly the latest reply's guilds, in reply order.
			m_guildRaidRanks.Clear();

			for(int i = 0; i < res.guild_raid_rank.guild_list.Count; ++i) {
				RaidGuildInfo raidGuildRank = res.guild_raid_rank.guild_list[i];
				m_guildRaidRanks.Add(raidGuildRank);
			}

			// Boss HP is updated before Draw so that the redraw sees the fresh value.
			UpdateGarmunRaidPhaseInfo();
			Draw();
		} 
		else {
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	public void RaidTestPlayPopupClose()
	{
		RaidTestPlay.gameObject.SetActive(false);
	}

	private void HelpRaidDungeon()
	{
		Util.CafeLinkHelp(6, 2);
	}

	private void OnClickHOF()
	{
		// The static type field is set before opening, so the hall of fame screen opens on the
		// raid list.
		hallOfFameType.curType = hallOfFameType.TYPE.RAID_HALL_OF_FAME;
		LobbyUIManager.Instance.Open(UI_Type.HallOfFame);
	}

	// 월,화:1단계, 수,목:2단계, 그 외 요일:3단계 이다.
	public int GetCurrentPhase(DayOfWeek week)
	{
		if( week.Equals(DayOfWeek.Monday) || week.Equals(DayOfWeek.Tuesday) ) {
			return 1;
		} else if( week.Equals(DayOfWeek.Wednesday) || week.Equals(DayOfWeek.Thursday) ) {
			return 2;
		} else {
			return 3;
		}
	}
}
