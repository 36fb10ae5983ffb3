/*
 * Drives one row of the guild member management list. Init caches the widgets, builds the
 * character slot and hides the row, and setData binds a member and shows the row. The grade button
 * rejects the player's own entry and any member whose grade index is lower than the player's.
 * Otherwise it passes the member to OnGarmunManager's m_memberGradeChange. The kick button opens a
 * confirmation popup that names SendGarmunKick as its action. A successful kick removes the member
 * from the store, updates the member count, hides this row and redraws the manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GarmunMemberManagerRender :MonoBehaviour {
	
	Transform m_transform;
	NoblessButton m_btnGradeChange;
	NoblessButton m_btnGarmunOut;
	UILabel m_lbLevel;
	UILabel m_lbNickName;
	UILabel m_lbLastLoginTime;
	UILabel m_lbGarmunPoint;
	UILabel m_lbGarmunGrade;
	UISprite m_spGarmunGradeMark;

	SlotData m_slotData;
	GarmunMemberData m_garmunMemberData;

	public void Init(){

		m_transform = transform;

		m_btnGradeChange = m_transform.FindChild("btn_gradeChange").GetComponent<NoblessButton>();
		m_btnGradeChange.setMethod( gameObject,"OnMemberGradeChange",string.Empty,string.Empty);

		m_btnGarmunOut = m_transform.FindChild("btn_garmunout").GetComponent<NoblessButton>();
		m_btnGarmunOut.setMethod( gameObject, "RequestGarmunKick", string.Empty,string.Empty);

		m_lbLevel = m_transform.FindChild("lb_level").GetComponent<UILabel>();
		m_lbNickName = m_transform.FindChild("lb_nickname").GetComponent<UILabel>();
		m_lbLastLoginTime = m_transform.FindChild("lb_lastLoginTime").GetComponent<UILabel>();
		m_lbGarmunPoint = m_transform.FindChild("lb_garmunpoint").GetComponent<UILabel>();

		m_lbGarmunGrade = m_transform.FindChild("sp_garmunGradeMark/lb_garmunGrade").GetComponent<UILabel>();
		m_spGarmunGradeMark = m_transform.FindChild("sp_garmunGradeMark").GetComponent<UISprite>();

		GameObject frame = Instantiate( ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
		frame.transform.parent = m_transform;
		frame.transform.localPosition = new Vector3(-286f, 0f, 0f);
		frame.transform.localScale = Vector3.one;

		m_slotData = frame.GetComponent<SlotData>();
		m_slotData.Init(true, null, "empty", false);

		NGUITools.SetActive(m_transform.gameObject, false);
	}

	public void setData( GarmunMemberData data )
	{
		// A null member leaves the row unchanged, including its earlier data and its visibility.
		if( data == null )
			return; 

		m_garmunMemberData = data;

		CharData charData = new CharData( m_garmunMemberData.leaderInfo.item_id );
		
		charData.level = m_garmunMemberData.leaderInfo.level;
		charData.str = m_garmunMemberData.leaderInfo.enchant_lv;

		m_slotData.SetCharData(charData,false,false,false,false);

		m_lbLevel.text =  "Lv. " +m_garmunMemberData.level.ToString();
		m_lbNickName.text = m_garmunMemberData.NickName;

		m_lbGarmunPoint.text = string.Format( LanguageManager.GetText( "UiText_426" ),Util.NumToCommaStr(m_garmunMemberData.point) );

		// lastLogin is used as seconds elapsed, so the span equals that many seconds. For example,
		// 90 gives one and a half minutes.
		DateTime lastTime = DateTime.Now.AddSeconds( -m_garmunMemberData.lastLogin );
		
		TimeSpan span = DateTime.Now - lastTime;
		
		m_lbLastLoginTime.text = string.Format( LanguageManager.GetText( "UiText_380" ),Util.GetTimeToString( span ));

		// The kick button is hidden for the master grade and for the player's own row, and shown
		// for every other member.
		if(m_garmunMemberData.grade == NobDefine.MemberGrade.Garmun_Grade_Master || m_garmunMemberData.NickName == Singleton<WorldData>.Instance.m_playerData.NickName)
		{
			m_btnGarmunOut.gameObject.SetActive(false);
		}else{
			m_btnGarmunOut.gameObject.SetActive(true);
		}

		int garmunGradeIndex = (int)m_garmunMemberData.grade;
		m_spGarmunGradeMark.spriteName = Util.CombineString("GuildGrade_", garmunGradeIndex.ToString());
		m_spGarmunGradeMark.MakePixelPerfect();

		m_lbGarmunGrade.text = LanguageManager.GetText("GuildGrade." + garmunGradeIndex );
		
		NGUITools.SetActive(m_transform.gameObject, true);
	}

	void OnMemberGradeChange()
	{
		List<GarmunMemberData> list = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetMemberList();
		GarmunMemberData myMemberData = null;
		for( int i = 0; i < list.Count; i++){
			if( list[i].NickName == Singleton<WorldData>.Instance.m_playerData.NickName)
			{
				myMemberData = list[i];
				break;
			}
		}

		// This is a reference comparison, so it matches only when the row holds the same object as
		// the store entry. If no entry has the player's nickname, myMemberData stays null and
		// won't match a bound row.
		if(myMemberData == m_garmunMemberData)
		{
            // 자신이야
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_466"));
			return;
		}

		// Compares the grade enum values as integers against the player's own entry in the guild
		// data. For example, target grade 1 against player grade 2 stops here with a toast.
		if( (int)m_garmunMemberData.grade < (int)Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade )
		{
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_467"));
			return;
		}
		
		OnGarmunManager.instance.m_memberGradeChange.setData( m_garmunMemberData );
	}
	
	void RequestGarmunKick()
	{
        // The popup gets SendGarmunKick as the method to call on this object, so the kick request
        // goes out only from there.
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("UiText_467"), string.Format(LanguageManager.GetText("UiText_468"), m_garmunMemberData.NickName), LanguageManager.GetText("UiText_471"), LanguageManager.GetText("UiText_469"), string.Empty, gameObject, "SendGarmunKick", 2, null, "Close");
		
	}
	
	void SendGarmunKick() {
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		
		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.GUILD_MEMBER_KICK;
		request.guild_member_kick = new noblesse.Request.GuildMemberKick();
		request.guild_member_kick.kick_type = 1;
		// The member is identified by dbIndex, the same key the store uses to remove it on
		// success.
		request.guild_member_kick.member_uid = m_garmunMemberData.dbIndex;
		Singleton<NetWork.NetworkManager>.Instance.Send( request, ReceiveGarmunMemberKick ,ReceiveGarmunMemberKick, true );
	}
	
	void ReceiveGarmunMemberKick( noblesse.Response res) {
		if( res.result == noblesse.Response.Result.SUCCESS )
		{
			// dbIndex is read before reset, which clears m_garmunMemberData. Running reset first
			// would leave a null to dereference here.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunMember( m_garmunMemberData.dbIndex );
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().memberCount = res.guild_member_kick.member_cnt;
			reset();
			OnGarmunManager.instance.Draw();
		}else
		{
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_451"));
			return;
		}
	}
	
	void reset()
	{
		m_garmunMemberData = null;
		NGUITools.SetActive(m_transform.gameObject, false);
		
		// Hiding a row changes the visible set, so the owning manager is asked to refresh its
		// scroll view.
		OnGarmunManager.instance.UpdateScroll();
	}
}
