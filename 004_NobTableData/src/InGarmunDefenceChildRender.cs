/*
 * Renders one guild-battle combat log entry as a two-sided row, with a member of the player's
 * guild on one side and an enemy member on the other, and lets the player open either member's
 * defence deck. Init caches every label, sprite and button under fixed child paths and hides the
 * row, so it must run before SetData, which fills the row from the log and shows it. Clicking a
 * leader panel records the chosen side in isMyBattleDeck and sends a member combat info request.
 * The response handler reads that flag to pass the matching member info to the battle map's
 * defence deck window.
 */
using UnityEngine;

public class InGarmunDefenceChildRender : MonoBehaviour {

	private Transform m_transform				= null;

	/// <summary>
	/// Looked up in SetData from the player's guild by the log's target_id; ShowMyBattleDeck does
	/// nothing while this is null or has uid 0.
	/// </summary>
	private GarmunBattleMemberInfo m_myMemberInfo = null;
	/// <summary>
	/// Looked up from the enemy guild by the log's member_id, so the log's member is drawn on the
	/// Target side.
	/// </summary>
	private GarmunBattleMemberInfo m_targetMemberInfo = null;

	/// <summary>
	/// Set by the two Show methods just before sending, and read again in the response handler to
	/// choose which member info goes to the deck window.
	/// </summary>
	private bool isMyBattleDeck = false;

	//버튼
	private NoblessButton m_btnMyBattleDeck		= null;
	private NoblessButton m_btnTargetBattleDeck	= null;

	//참가자 라벨
	private UILabel m_lbMyGarmunLevel			= null;
	private UILabel m_lbMyGarmunName 			= null;
	private UILabel m_lbMyLevel					= null;
	private UILabel m_lbMyName					= null;
	private UILabel m_lbTargetGarmunLevel		= null;
	private UILabel m_lbTargetGarmunName 		= null;
	private UILabel m_lbTargetLevel				= null;
	private UILabel m_lbTargetName				= null;

	//승패 정보
	private UISprite m_spMyResult				= null;
	private UILabel m_lbMyResult				= null;
	private UISprite m_spTargetResult			= null;
	private UILabel m_lbTargetResult			= null;

	//대표 방어덱 정보
	private UISprite m_spMyLeaderRound			= null;
	private UISprite m_spMyLeaderIcon			= null;
	private UISprite m_spMyLeaderRank			= null;

	private UISprite m_spTargetLeaderRound		= null;
	private UISprite m_spTargetLeaderIcon		= null;
	private UISprite m_spTargetLeaderRank		= null;

	public void Init() {

		m_transform = transform;

		//참가자 정보 셋팅
		m_lbMyGarmunLevel		= m_transform.FindChild("MyGarmunData/lb_level").GetComponent<UILabel>();
		m_lbMyGarmunName		= m_transform.FindChild("MyGarmunData/lb_name").GetComponent<UILabel>();
		m_lbMyLevel				= m_transform.FindChild("MyUserData/lb_level").GetComponent<UILabel>();
		m_lbMyName				= m_transform.FindChild("MyUserData/lb_name").GetComponent<UILabel>();
		m_lbTargetGarmunLevel	= m_transform.FindChild("TargetGarmunData/lb_level").GetComponent<UILabel>();
		m_lbTargetGarmunName 	= m_transform.FindChild("TargetGarmunData/lb_name").GetComponent<UILabel>();
		m_lbTargetLevel			= m_transform.FindChild("TargetUserData/lb_level").GetComponent<UILabel>();
		m_lbTargetName			= m_transform.FindChild("TargetUserData/lb_name").GetComponent<UILabel>();

		//승패정보 셋팅
		m_spMyResult			= m_transform.FindChild("MyLeaderData/sp_result").GetComponent<UISprite>();
		m_lbMyResult			= m_transform.FindChild("MyLeaderData/sp_result/lb_result").GetComponent<UILabel>();
		m_spTargetResult		= m_transform.FindChild("TargetLeaderData/sp_result").GetComponent<UISprite>();
		m_lbTargetResult		= m_transform.FindChild("TargetLeaderData/sp_result/lb_result").GetComponent<UILabel>();

		//대표덱 정보 셋팅
		m_spMyLeaderRound		= m_transform.FindChild("MyLeaderData").GetComponent<UISprite>();
		m_spMyLeaderIcon		= m_transform.FindChild("MyLeaderData/sp_icon").GetComponent<UISprite>();
		m_spMyLeaderRank		= m_transform.FindChild("MyLeaderData/sp_rank").GetComponent<UISprite>();
		m_spTargetLeaderRound	= m_transform.FindChild("TargetLeaderData").GetComponent<UISprite>();
		m_spTargetLeaderIcon	= m_transform.FindChild("TargetLeaderData/sp_icon").GetComponent<UISprite>();
		m_spTargetLeaderRank	= m_transform.FindChild("TargetLeaderData/sp_rank").GetComponent<UISprite>();


		//버튼 등록
		m_btnMyBattleDeck		= m_transform.FindChild("MyLeaderData").GetComponent<NoblessButton>();
		// The handler is bound by its method name as a string, so renaming ShowMyBattleDeck or
		// ShowTargetBattleDeck needs these strings changed too.
		m_btnMyBattleDeck.setMethod(gameObject,"ShowMyBattleDeck");
		m_btnTargetBattleDeck	= m_transform.FindChild("TargetLeaderData").GetComponent<NoblessButton>();
		m_btnTargetBattleDeck.setMethod(gameObject,"ShowTargetBattleDeck");

		//비활성화
		m_transform.gameObject.SetActive(false);
	}


	public void SetData(noblesse.Common.GuildBattleCombatLog info) {

		//길드원 정보
		m_myMemberInfo = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunBattleMember(info.target_id);
		m_targetMemberInfo = Singleton<WorldData>.Instance.m_enemyData.m_guildData.GetGarmunBattleMember(info.member_id);

		//참가자 정보 셋팅
		m_lbMyGarmunLevel.text	= Util.CombineString("Lv.",Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().level.ToString());
		m_lbMyGarmunName.text	= Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().garmunName;
		// An empty target_name falls back to the localized GuildTxt.01 text.
		m_lbMyName.text			= info.target_name == string.Empty?LanguageManager.GetText("GuildTxt.01"):info.target_name.ToString();
		// Level 0 gives the literal "Lv.0"; otherwise, for example, target_lv 12 becomes "Lv.12".
		m_lbMyLevel.text		= info.target_lv == 0?"Lv.0":Util.CombineString("Lv.", info.target_lv.ToString());

		// The enemy guild level is not read directly; it is derived from the guild experience in
		// the battle record through the level table.
		m_lbTargetGarmunLevel.text	= Util.CombineString("Lv.",Singleton<WorldData>.Instance.m_tableLoader.GetGuildLevel(Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleRecord.guild_exp).ToString());
		m_lbTargetGarmunName.text	= Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleRecord.guild_name;
		m_lbTargetName.text		= info.member_name;
		m_lbTargetLevel.text	= Util.CombineString("Lv.", info.member_lv.ToString());



		//승패정보
		m_spMyLeaderRound.color	= !info.win_falg ? new Color(0.18f,0.9294f,0.1215f) : new Color(1,0.1176f,0.1176f);
		m_spMyResult.color		= !info.win_falg ? new Color(0.18f,0.9294f,0.1215f) : new Color(1,0.1176f,0.1176f);


		m_lbMyResult.text		= !info.win_falg ? LanguageManager.GetText("GuildTxt.02"):LanguageManager.GetText("GuildTxt.03");

		//대표 방어덱 정보
		NobTableData.CharTableData leaderdata	= Singleton<WorldData>.Instance.m_tableLoader.GetCharData(info.target_leader.item_id);

		// With no table row for the leader's item id, a default icon and the Rank01 badge are set,
		// so the slot does not keep a sprite from an earlier entry.
		if (leaderdata == null) {
			m_spMyLeaderIcon.spriteName		= "Default_Image";
			m_spMyLeaderRank.spriteName		= "Rank01";
			m_spMyLeaderRank.MakePixelPerfect();
			m_spMyLeaderRank.transform.localScale	*= 0.7f;
		}
		else {
			m_spMyLeaderIcon.spriteName		= leaderdata.basePath;
			// The badge name is "Rank0" plus the table value, so value 3 gives "Rank03". The badge
			// is made pixel perfect and its scale is then multiplied by 0.7.
			m_spMyLeaderRank.spriteName		= Util.CombineString("Rank0", leaderdata.value.ToString());
			m_spMyLeaderRank.MakePixelPerfect();
			m_spMyLeaderRank.transform.localScale	*= 0.7f;
		}

		m_spTargetLeaderRound.color = info.win_falg ? new Color(0.18f, 0.9294f, 0.1215f) : new Color(1, 0.1176f, 0.1176f);
		m_spTargetResult.color = info.win_falg ? new Color(0.18f, 0.9294f, 0.1215f) : new Color(1, 0.1176f, 0.1176f);
		m_lbTargetResult.text = info.win_falg ? LanguageManager.GetText("GuildTxt.02") : LanguageManager.GetText("GuildTxt.03");

		// Same fallback and badge rules as the my-side leader, using the log member's leader.
		NobTableData.CharTableData targetLeaderdata = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(info.member_leader.item_id);
		if (targetLeaderdata == null) {
			m_spTargetLeaderIcon.spriteName		= "Default_Image";
			m_spTargetLeaderRank.spriteName		= "Rank01";
			m_spTargetLeaderRank.MakePixelPerfect();
			m_spTargetLeaderRank.transform.localScale	*= 0.7f;
		}
		else {
			m_spTargetLeaderIcon.spriteName		= targetLeaderdata.basePath;
			m_spTargetLeaderRank.spriteName		= Util.CombineString("Rank0", targetLeaderdata.value.ToString());
			m_spTargetLeaderRank.MakePixelPerfect();
			m_spTargetLeaderRank.transform.localScale	*= 0.7f;
		}

		m_transform.gameObject.SetActive(true);

	}

	// 나의 방어덱 보기
	void ShowMyBattleDeck() {
		// A missing member or uid 0 leaves no one to ask the server about, so the click is
		// ignored.
		if (m_myMemberInfo == null || m_myMemberInfo.uid == 0) {
			return;
		}
		isMyBattleDeck = true;

		SendGarmunBattleMemberCombatInfo();

	}

	// 상대 유저 방어덱 보기
	void ShowTargetBattleDeck() {
		if (m_targetMemberInfo == null || m_targetMemberInfo.uid == 0) {
			return;
		}
		isMyBattleDeck = false;

		SendGarmunBattleMemberCombatInfo();
	}
	
	//전투 기록 보기
	private void SendGarmunBattleMemberCombatInfo() {
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.GUILD_BATTLE_MEMBER_COMBAT_INFO;
		request.guild_battle_member_combat_info = new noblesse.Request.GuildBattleMemberCombatInfo();
		// The flag picks whose uid is sent; the Show methods have already checked that this member
		// is non-null with a nonzero uid.
		request.guild_battle_member_combat_info.target_uid = isMyBattleDeck?m_myMemberInfo.uid:m_targetMemberInfo.uid;

		// The same handler is passed for both callbacks, so failures arrive there too and are told
		// apart by res.result.
		Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveGarmunBattleMemberCombatInfo, ReceiveGarmunBattleMemberCombatInfo);
	}

	private void ReceiveGarmunBattleMemberCombatInfo(noblesse.Response res) {
		if (res.result == noblesse.Response.Result.SUCCESS) {
			noblesse.Response.GuildBattleMemberCombatInfo battledata = res.guild_battle_member_combat_info;

			// Both branches fill the same deck window; only the member info passed with the server
			// data differs.
			if (isMyBattleDeck) {
				windowGarmunBattleMap.instance.m_objOurDefenceDeck.SetData(battledata, m_myMemberInfo);
			}
			else {
				windowGarmunBattleMap.instance.m_objOurDefenceDeck.SetData(battledata, m_targetMemberInfo);
			}
			
		}
		else if(res.result == noblesse.Response.Result.GUILD_CONTENTS_TIME_ERROR){
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_387"));
		}
		else {
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

}
