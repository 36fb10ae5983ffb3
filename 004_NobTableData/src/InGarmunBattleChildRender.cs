/*
 * Renders one guild member's row on the guild battle board: area, leader character, level, name
 * and up to two combat results. A click on the leader icon fetches that member's defence deck and
 * hands it to the shared battle map window. Init caches the widgets and hides the row. SetUserData
 * must run before SetBattleData, because SetBattleData and the deck request read the member uid
 * that SetUserData stores.
 */
using UnityEngine;


using noblesse;
using static noblesse.Common;
using NetWork;
using NobTableData;

public class InGarmunBattleChildRender : MonoBehaviour {
	private Transform m_transform = null;
	
	/// <summary>
	/// Null until SetUserData; the deck button does nothing while it is null or its uid is 0.
	/// </summary>
	private GarmunBattleMemberInfo m_userInfo = null;

	private Transform m_trBattleResult_1 = null;
	private Transform m_trBattleResult_2 = null;
	private Transform m_trDailyPoint = null;

	private UILabel m_lbMyNickName = null;
	private UILabel m_lbMyLevel = null;
	private UILabel m_lbAreaPos = null;
	private UILabel m_lbDailyPoint = null;
	private UILabel m_lbJoinFlag = null;
	private UILabel m_lbBattleInfo_1 = null;
	private UILabel m_lbResult_1 = null;
	private UILabel m_lbBattleInfo_2 = null;
	private UILabel m_lbResult_2 = null;

	private UISprite m_spLeaderIcon = null;
	private UISprite m_spLeaderRank = null;
	private UISprite m_spJoinFlag = null;
	private UISprite m_spResult_1 = null;
	private UISprite m_spResult_2 = null;

	private NoblessButton m_btnBattleDeck = null;

	public void Init()
	{
		m_transform = transform;
		
		m_trBattleResult_1 = m_transform.FindChild("Info_1").transform;
		m_trBattleResult_2 = m_transform.FindChild("Info_2").transform;
		m_trDailyPoint = m_transform.FindChild("sp_point").transform;

		m_lbMyNickName = m_transform.FindChild("sp_myInfo/lb_name").GetComponent<UILabel>();
		m_lbMyLevel = m_transform.FindChild("sp_myInfo/lb_level").GetComponent<UILabel>();
		m_lbAreaPos = m_transform.FindChild("Sprite/sp_area/lb_area").GetComponent<UILabel>();
		m_lbDailyPoint = m_transform.FindChild("sp_point/lb_point").GetComponent<UILabel>();
		m_lbJoinFlag = m_transform.FindChild("sp_join/lb_join").GetComponent<UILabel>();
		m_lbBattleInfo_1 = m_trBattleResult_1.FindChild("sp_info/lb_info").GetComponent<UILabel>();
		m_lbResult_1 = m_trBattleResult_1.FindChild("sp_result/lb_result").GetComponent<UILabel>();
		m_lbBattleInfo_2 = m_trBattleResult_2.FindChild("sp_info/lb_info").GetComponent<UILabel>();
		m_lbResult_2 = m_trBattleResult_2.FindChild("sp_result/lb_result").GetComponent<UILabel>();

		m_btnBattleDeck = m_transform.FindChild("sp_myTeamIcon").GetComponent<NoblessButton>();
		m_btnBattleDeck.setMethod(gameObject, "ShowGarmunBattleDeck", string.Empty, string.Empty);

		m_spLeaderIcon = m_transform.FindChild("sp_myTeamIcon/sp_icon").GetComponent<UISprite>();
		m_spLeaderRank = m_transform.FindChild("sp_myTeamIcon/sp_rank").GetComponent<UISprite>();
		m_spJoinFlag = m_transform.FindChild("sp_join").GetComponent<UISprite>();
		m_spResult_1 = m_trBattleResult_1.FindChild("sp_result").GetComponent<UISprite>();
		m_spResult_2 = m_trBattleResult_2.FindChild("sp_result").GetComponent<UISprite>();

		// Both result panels start hidden; SetBattleData shows each one only when its log is
		// present.
		m_trBattleResult_1.gameObject.SetActive(false);
		m_trBattleResult_2.gameObject.SetActive(false);

		m_transform.gameObject.SetActive(false);
	}

	public void SetUserData(GarmunBattleMemberInfo info)
	{
		m_userInfo = info;

		// 위치
		m_lbAreaPos.text = string.Format(LanguageManager.GetText("UiText_876"), info.AreaPosition);

		// 대표 캐릭터 설정
		var charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(info.leaderInfo.item_id);
		// A missing character row shows Default_Image with rank sprite 1.
		if(charData == null)
		{
			m_spLeaderIcon.spriteName = "Default_Image";
			m_spLeaderRank.spriteName = "1";
			m_spLeaderRank.MakePixelPerfect();
			m_spLeaderRank.transform.localScale *= 0.7f;
		}
		else
		{
			m_spLeaderIcon.spriteName = charData.basePath;
			// The rank sprite name is Rank0 plus the table value; for example, value 3 gives
			// Rank03.
			m_spLeaderRank.spriteName = Util.CombineString("Rank0", charData.value.ToString());
			// The sprite is sized pixel-perfect first and then scaled to 70% of that size.
			m_spLeaderRank.MakePixelPerfect();
			m_spLeaderRank.transform.localScale *= 0.7f;
		}

		// A uid not found in guild member data is shown as level 1.
		if(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunMemberData(info.uid) == null)
		{
			m_lbMyLevel.text = Util.CombineString("Lv.", "1");
		}
		else
		{
			m_lbMyLevel.text = Util.CombineString("Lv.", Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunMemberData(info.uid).level.ToString());
		}

		// Nick
		if(info.name == string.Empty)
		{
			m_lbMyNickName.text = LanguageManager.GetText("GuildTxt.01");
		}
		else
		{
			m_lbMyNickName.text = info.name.ToString();
		}

		m_transform.gameObject.SetActive(true);
	}

	public void SetBattleData(GuildBattleCombatLog BattleLog1, GuildBattleCombatLog BattleLog2)
	{
		m_trDailyPoint.gameObject.SetActive(true);
		m_spJoinFlag.gameObject.SetActive(true);
		
		// 점수
		m_lbDailyPoint.text = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunBattleMember(m_userInfo.uid).dailyPoint.ToString();

		// With both logs null the member counts as not joined, and both result panels are hidden.
		if(BattleLog1 == null && BattleLog2 == null) 
		{
			// 참가 없음
			m_spJoinFlag.spriteName = "Special_Not_Check";
			m_lbJoinFlag.text =	LanguageManager.GetText("GuildTxt.04");
			m_trBattleResult_1.gameObject.SetActive(false);
			m_trBattleResult_2.gameObject.SetActive(false);
		}
		else
		{
			// 참가
			m_spJoinFlag.spriteName = "Special_Check";
			m_lbJoinFlag.text =	LanguageManager.GetText("GuildTxt.05");
			
			if(BattleLog1 != null)
			{
				// An opponent with an empty name is shown as Lv.1 with the placeholder name.
				if(BattleLog1.target_name == string.Empty)
				{
					m_lbBattleInfo_1.text = Util.CombineString("Lv.1 ", LanguageManager.GetText("GuildTxt.01"));
				}
				else
				{
					m_lbBattleInfo_1.text = Util.CombineString("Lv.", BattleLog1.target_lv.ToString(), " ", BattleLog1.target_name);
				}
				
				// 승리자 true
				m_spResult_1.color = BattleLog1.win_falg == true ? new Color(0.18f, 0.9294f, 0.1215f) : new Color(1f, 0.1176f, 0.1176f);
				m_lbResult_1.color = BattleLog1.win_falg == true ? new Color(0.18f, 0.9294f, 0.1215f) : new Color(1f, 0.1176f, 0.1176f);
				m_lbResult_1. text = BattleLog1.win_falg == true ? LanguageManager.GetText("GuildTxt.02") : LanguageManager.GetText("GuildTxt.03");
				m_trBattleResult_1.gameObject.SetActive(true);
			}

			if(BattleLog2 != null)
			{
				if(BattleLog2.target_name == string.Empty)
				{
					m_lbBattleInfo_2.text = Util.CombineString("Lv.1 ", LanguageManager.GetText("GuildTxt.01"));
				}
				else
				{
					m_lbBattleInfo_2.text = Util.CombineString("Lv.", BattleLog2.target_lv.ToString(), " ", BattleLog2.target_name);
				}
				
				// 승리자 true
				m_spResult_2.color = BattleLog2.win_falg == true ? new Color(0.18f, 0.9294f, 0.1215f) : new Color(1f, 0.1176f, 0.1176f);
				m_lbResult_2.color = BattleLog2.win_falg == true ? new Color(0.18f, 0.9294f, 0.1215f) : new Color(1f, 0.1176f, 0.1176f);
				m_lbResult_2.text =	BattleLog2.win_falg == true ? LanguageManager.GetText("GuildTxt.02") : LanguageManager.GetText("GuildTxt.03");
				m_trBattleResult_2.gameObject.SetActive(true);
			}
		}	
		
		m_transform.gameObject.SetActive(true);
	}

	private void ShowGarmunBattleDeck()
	{
		// A uid of 0 marks a row with no real member, so no request is sent.
		if(m_userInfo == null || m_userInfo.uid == 0) { return; }

		SendGarmunBattleMemberCombatInfo();
	}

	private void SendGarmunBattleMemberCombatInfo()
	{
		Request req = new Request();
		req.command = Request.Command.GUILD_BATTLE_MEMBER_COMBAT_INFO;
		req.guild_battle_member_combat_info = new Request.GuildBattleMemberCombatInfo();
		req.guild_battle_member_combat_info.target_uid = m_userInfo.uid;
		// One handler serves both the success and failure callbacks.
		Singleton<NetworkManager>.Instance.Send(req, ReceiveGarmunBattleMemberCombatInfo, ReceiveGarmunBattleMemberCombatInfo, false);
	}

	private void ReceiveGarmunBattleMemberCombatInfo(Response res) {
		if(res.result == Response.Result.SUCCESS)
		{
			Response.GuildBattleMemberCombatInfo guildBattleMemberCombatInfo = res.guild_battle_member_combat_info;
			// The defence deck window receives both the combat data and this row's member info.
			windowGarmunBattleMap.instance.m_objOurDefenceDeck.SetData(guildBattleMemberCombatInfo, m_userInfo);
		}
		else if(res.result == Response.Result.GUILD_CONTENTS_TIME_ERROR) {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_387"));
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}
}
