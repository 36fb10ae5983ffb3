/*
 * Drives an NGUI panel that shows either the player's own guild ("garmun") or another guild chosen
 * for viewing, and sends the server requests behind its buttons: attendance, news log,
 * intro/notice edits and withdrawal. Init must run once before anything else, because it caches
 * every child widget by path, builds the log rows and the four buff slots, and leaves the panel
 * hidden. For the own guild, Show asks the server for guild info; the response is stored in the
 * shared WorldData guild data, and Draw then fills the labels from that store. For another guild,
 * UnLikeInfo hides the own-guild controls, keeps the given GarmunData and asks for its details,
 * which ReceiveGarmunDetailInfo writes back into it and displays.
 */
using UnityEngine;
using System.Collections.Generic;
using NetWork;

public class GarmunInformation : MonoBehaviour
{
	/// <summary>
	/// Guards Init so the child lookups, button bindings and Instantiate calls happen only once per
	/// component.
	/// </summary>
	bool m_isInit = false;
	Transform m_transform = null;

	// 출석보상 UI
	GameObject m_objAttendReward = null;
	NoblessButton m_btnOk = null;				// 확인 버튼
	/// <summary>
	/// Holds one entry per child of AttendRewardList/grid, in child order, and each one is bound to
	/// attend-table row idx + 1.
	/// </summary>
	List<OnAttendRewardObject> m_listRewardObj = null;

	// 가르문 도움말
	GameObject m_objGarmunHelp = null;
	NoblessButton m_btnClose = null;			// 닫기 버튼

	// 가르문 로그 UI
	GameObject m_objGarmunLog = null;
	NoblessButton m_btnLogClose = null;			// 닫기 버튼
	UIScrollView m_scrollViewLog = null;		// 로그 스크롤 뷰
	UIGrid m_gridLog = null;					// 로그 그리드

	// UI 제어
	NoblessButton m_btnGarmunLog = null;		// 가르문 로그 버튼
	NoblessButton m_btnAttend = null;			// 출첵 버튼
	NoblessButton m_btnAttendReward = null;		// 출첵 보상 버튼
	NoblessButton m_btnHelp = null;				// 도움말 버튼

	// 값 입력
	UIInput m_inputIntroduce = null;			// 가르문 소개 input
	UIInput m_inputNotice = null;				// 가르문 공지 input

	// 기본정보
	UILabel m_lbGarmunName = null;				// 가르문 이름
	UILabel m_lbGarmunRank = null;				// 가르문 랭킹
	UILabel m_lbGarmunMember = null;			// 가르문 멤버
	UILabel m_lbGarmunMaster = null;			// 가르문 마스터
	UILabel m_lbGarmunLevel = null;				// 가르문 레벨
	UILabel m_lbGarmunAttendCurrent = null;		// 가르문 출석 현황
	UILabel m_lbGarmunAttendYester = null;		// 가르문 어제 출석 현황
	UILabel m_lbGarmunIntroduce = null;			// 가르문 소개
	UILabel m_lbGarmunNotice = null;			// 가르문 공지
	UILabel m_lbGarmunJoinOption = null;		// 가르문 가입신청여부

	// 가르문 버프
	List<SlotData> List_GarmunBuff = null;				// 가르문 스킬 슬롯
	/// <summary>
	/// Filled in the fixed order gold, exp, honor, character. SetGarmunSkillIcon indexes both lists
	/// with the same idx, so both must keep the same length.
	/// </summary>
	List<UILabel> List_GarmunBuffLevel = null;				// 가르문 버프 레벨

	// 가르문 마크
	UISprite m_spGarmunMarkBackground = null;	// 가르문 마크 배경
	UISprite m_spGarmunMarkSymbol = null;		// 가르문 마크 기호

	// 출첵 체크표시
	UISprite m_spCheck = null;

	// 레벨 슬라이더
	UISlider m_sliderLevel = null;				// 가르문 레벨 슬라이더

	// 가르문 탈퇴
	NoblessButton m_btnGarmunOut = null;		// 가르문 탈퇴 버튼

	/// <summary>
	/// Null until UnLikeInfo sets it. OnGarmunDetailInfo reads its dbIndex, and
	/// ReceiveGarmunDetailInfo writes the server's counts and messages back into the same object.
	/// </summary>
	GarmunData UnLikeGarmunInfo = null;			// 집어넣을 가르문 정보 

	/// <summary>
	/// Resolves every widget by its hierarchy path, so renaming or moving a child in the prefab
	/// breaks the matching FindChild here. Each button handler is passed as the name of a method of
	/// this class, so renaming a handler also means changing its string here.
	/// </summary>
	public void Init()
	{
		if( m_isInit == false )
		{
			m_transform = this.transform;
			Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh = true;

			// 출석 보상
			m_objAttendReward = m_transform.FindChild( "AttendRewardList" ).gameObject;
			m_btnOk = m_transform.FindChild( "AttendRewardList/btn_ok" ).GetComponent<NoblessButton>();
			m_btnOk.setMethod( gameObject, "CloseAttendReward", string.Empty, string.Empty );

			m_listRewardObj = new List<OnAttendRewardObject>();
			// Attend table ids start at 1 while child indices start at 0, so child idx is bound to
			// GetGuildAttendData(idx + 1).
			for( int idx = 0; idx < m_transform.FindChild( "AttendRewardList/grid" ).childCount; idx++ )
			{
				OnAttendRewardObject _onObj = m_transform.FindChild( "AttendRewardList/grid" ).GetChild( idx ).GetComponent<OnAttendRewardObject>();
				_onObj.Init( Singleton<WorldData>.Instance.m_tableLoader.GetGuildAttendData( idx + 1 ) );
				m_listRewardObj.Add( _onObj );
			}
			NGUITools.SetActive( m_objAttendReward, false );

			// 가르문 도움말
			m_objGarmunHelp = m_transform.FindChild( "GarmunHelpUI" ).gameObject;
			m_btnClose = m_transform.FindChild( "GarmunHelpUI/btn_close" ).GetComponent<NoblessButton>();
			m_btnClose.setMethod( gameObject, "CloseGarmunHelp", string.Empty, string.Empty );
			NGUITools.SetActive( m_objGarmunHelp, false );

			// 가르문 로그
			m_objGarmunLog = m_transform.FindChild( "GarmunLog" ).gameObject;
			m_btnLogClose = m_transform.FindChild( "GarmunLog/Sprite/btn_Close" ).GetComponent<NoblessButton>();
			m_btnLogClose.setMethod( gameObject, "CloseGarmunLog", string.Empty, string.Empty );
			m_scrollViewLog = m_transform.FindChild( "GarmunLog/ScrollView" ).GetComponent<UIScrollView>();
			m_gridLog = m_transform.FindChild( "GarmunLog/ScrollView/Grid" ).GetComponent<UIGrid>();

			// The hidden LogMsg template stays in the grid as row 0. The loop adds
			// MAX_GARMUNLOG_LENGTHEN - 1 clones, so the grid holds MAX_GARMUNLOG_LENGTHEN rows in
			// total, and OnGarmunLog fills them by child index.
			GameObject _baseMsg = m_gridLog.transform.FindChild( "LogMsg" ).gameObject;
			NGUITools.SetActive( _baseMsg, false );

			for( int idx = 1; idx < NobDefine.Constant.MAX_GARMUNLOG_LENGTHEN; idx++)
			{
				GameObject _o = Instantiate( _baseMsg ) as GameObject;
				_o.transform.parent = m_gridLog.transform;
				_o.transform.localPosition = Vector3.zero;
				_o.transform.localScale = Vector3.one;
				NGUITools.SetActive( _o, false );
			}

			// Lays out the template and its clones before the log panel is hidden.
			m_gridLog.Reposition();
			NGUITools.SetActive( m_objGarmunLog, false );

			// UI 제어
			m_btnGarmunLog = m_transform.FindChild( "Btn_GarmunLog" ).GetComponent<NoblessButton>();
			m_btnGarmunLog.setMethod( gameObject, "ShowGarmunLog", string.Empty, string.Empty );
			m_btnAttend		= m_transform.FindChild( "GarmunAttend/Btn_Attending" ).GetComponent<NoblessButton>();
			m_btnAttend.setMethod( gameObject, "SendGarmunAttend", string.Empty, string.Empty );
			m_btnAttendReward = m_transform.FindChild( "GarmunAttend/Btn_AttendReward" ).GetComponent<NoblessButton>();
			m_btnAttendReward.setMethod( gameObject, "ShowAttendReward", string.Empty, string.Empty );
			m_btnHelp 		= m_transform.FindChild( "btnHelp" ).GetComponent<NoblessButton>();
			m_btnHelp.setMethod( gameObject, "ShowHelpUI", string.Empty, string.Empty );


			// 값 입력
			m_inputIntroduce = m_transform.FindChild( "IntroduceBorder/Input_Introduce" ).GetComponent<UIInput>();
			// Submitting the intro input calls Submit_IntroduceEdit by name, and submitting the
			// notice input calls Submit_NoticeEdit.
			m_inputIntroduce.onSubmit.Add( new EventDelegate( this, "Submit_IntroduceEdit" ) );
			m_inputNotice = m_transform.FindChild( "NoticeBorder/Input_Notice" ).GetComponent<UIInput>();
			m_inputNotice.onSubmit.Add( new EventDelegate( this, "Submit_NoticeEdit" ) );
			
			// 기본 정보
			m_lbGarmunName = m_transform.FindChild( "BG_GarmunName/GarmunName" ).GetComponent<UILabel>();
			m_lbGarmunRank = m_transform.FindChild( "BG_RankTitle/value" ).GetComponent<UILabel>();
			m_lbGarmunMember = m_transform.FindChild( "BG_GarmunMember/value" ).GetComponent<UILabel>();
			m_lbGarmunMaster = m_transform.FindChild( "BG_GarmunMaster/value" ).GetComponent<UILabel>();
			m_lbGarmunLevel = m_transform.FindChild( "BG_GarmunLevel/value" ).GetComponent<UILabel>();
			m_lbGarmunAttendCurrent = m_transform.FindChild( "GarmunAttend/curValue" ).GetComponent<UILabel>();
			m_lbGarmunAttendYester = m_transform.FindChild( "GarmunAttend/yesterValue" ).GetComponent<UILabel>();
			m_lbGarmunIntroduce = m_transform.FindChild( "IntroduceBorder/IntroduceBox/Label" ).GetComponent<UILabel>();
			m_lbGarmunNotice = m_transform.FindChild( "NoticeBorder/NoticeBox/Label" ).GetComponent<UILabel>();
			m_lbGarmunJoinOption = m_transform.FindChild( "BG_GarmunJoin/GarmunJoin" ).GetComponent<UILabel>();

			// 가르문 버프 생성
			List_GarmunBuff = new List<SlotData>();
			List_GarmunBuffLevel = new List<UILabel>();
			// Each slot is scaled to 0.7 and spaced 80 units apart, so the x positions are -5, 75,
			// 155 and 235, all at y -18.
			for( int idx = 0; idx < 4; idx++ )
			{
				GameObject _go = Instantiate(ResourcesLoader.Load( "UI/Common/Slot" )) as GameObject;
				_go.transform.parent = m_transform.FindChild( "GarmunBuff" );
				_go.transform.localScale = Vector3.one * 0.7f;
				_go.transform.localPosition = new Vector3( (float)(-5 + idx * 80), -18f, 0f );
				SlotData _slotData = _go.GetComponent<SlotData>();
				_slotData.Init( true, null, "OnClickSlot", false );
				List_GarmunBuff.Add( _slotData );
			}

			// 레벨 표기 라벨
			List_GarmunBuffLevel.Add( m_transform.FindChild( "GarmunBuff/lb_goldLevel" ).GetComponent<UILabel>() );
			List_GarmunBuffLevel.Add( m_transform.FindChild( "GarmunBuff/lb_expLevel" ).GetComponent<UILabel>() );
			List_GarmunBuffLevel.Add( m_transform.FindChild( "GarmunBuff/lb_honorLevel" ).GetComponent<UILabel>() );			
			List_GarmunBuffLevel.Add( m_transform.FindChild( "GarmunBuff/lb_characterLevel" ).GetComponent<UILabel>() );						

			// 레벨 슬라이더
			m_sliderLevel = m_transform.FindChild( "BG_GarmunLevel/Slider" ).GetComponent<UISlider>();

			// 가르문 마크
			m_spGarmunMarkBackground = m_transform.FindChild( "BG_GarmunMark/MarkBackground" ).GetComponent<UISprite>();
			m_spGarmunMarkSymbol = m_transform.FindChild( "BG_GarmunMark/MarkSymbol" ).GetComponent<UISprite>();

			// 출첵 체크표시
			m_spCheck = m_transform.FindChild( "GarmunAttend/Btn_Attending/check" ).GetComponent<UISprite>();
			m_spCheck.gameObject.SetActive( false );

			// 가르문 탈퇴
			m_btnGarmunOut = m_transform.FindChild( "Btn_GarmunOut" ).GetComponent<NoblessButton>();
			m_btnGarmunOut.setMethod( gameObject, "RequestGarmunOut", string.Empty, string.Empty );

			// The panel ends hidden. It becomes visible only when Draw or ReceiveGarmunDetailInfo
			// activates it after server data arrives.
			NGUITools.SetActive( m_transform.gameObject, false );
			m_isInit = true;
		}
	}

	/// <summary>
	/// Fills the panel from the guild data held in WorldData, so OnReciveGuildInfo must store that
	/// data before calling this. The member request sent here answers asynchronously, so the grade
	/// checks below use whatever GarmunMemberData holds at this moment.
	/// </summary>
	void Draw()
	{
		CloseAttendReward();							// 출석 보상 UI 비활성화
		CloseGarmunHelp();								// 가르문 도움말 UI 비활성화
		CloseGarmunLog();								// 가르문 로그 UI 비활성화
		SendGarmunMemeber();							//소팅을 위해 멤버정보를 한번 요청해주자.
	
		GarmunData info = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData();

		// 가르문 마크
		m_spGarmunMarkBackground.spriteName = Util.CombineString( new string[] { "Background_", info.markBackground.ToString() } );
		m_spGarmunMarkSymbol.spriteName = Util.CombineString( new string[] { "Symbol_", info.markSymbol.ToString() } );

		// 레벨
		m_lbGarmunLevel.text = Util.CombineString( new string[] { "Lv.", info.level.ToString() } );

		// Treats each table maxExp as a cumulative threshold. For example, at level 3 with maxExp
		// 1000 for level 2 and 2500 for level 3, and exp 1600: the exp into this level is 600, the
		// level span is 1500, and the fraction is 0.4. At level 1 the lower bound is 0, so the
		// full exp counts.
		float _standardExp = info.level == 1 ? 0 : Singleton<WorldData>.Instance.m_tableLoader.GetGuildData( info.level - 1 ).maxExp;
		float _nextLvExp = Singleton<WorldData>.Instance.m_tableLoader.GetGuildData( info.level ).maxExp;
		float _curlvExp = info.level == 1 ? info.exp : info.exp - _standardExp;
		float _maxlvExp = _nextLvExp - _standardExp;
		float _percent = _curlvExp / _maxlvExp;

		m_sliderLevel.value = info.exp == 0 ? 0f : _percent;		
		// The label shows the fraction as a percentage with two decimals, so 0.4 becomes "40.00%".
		m_sliderLevel.transform.FindChild( "value" ).GetComponent<UILabel>().text = Util.CombineString( new string[] { ( _percent * 100f).ToString("N2"), "%" });
						
		// 기본 정보
		m_lbGarmunName.text = info.garmunName;
		m_lbGarmunRank.text = string.Format( LanguageManager.GetText( "UiText_422" ), info.rank );
		m_lbGarmunIntroduce.text = info.introduce;
		m_lbGarmunNotice.text = info.notice;

		// 가르문 멤버
		if( Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData != null )
		{
			NobDefine.MemberGrade tGrade = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade;
			// A master sees their own nickname as master and gets no withdrawal button.
			if( tGrade == NobDefine.MemberGrade.Garmun_Grade_Master )
			{
				// 마스터
				m_lbGarmunMaster.text = Singleton<WorldData>.Instance.m_playerData.NickName;
				m_btnGarmunOut.gameObject.SetActive( false );
			}
			else
			{
				m_lbGarmunMaster.text = info.masterNickname;
				m_btnGarmunOut.gameObject.SetActive( true );
			}

			// Only the master and submaster grades get the intro and notice inputs.
			if( tGrade == NobDefine.MemberGrade.Garmun_Grade_Master || tGrade == NobDefine.MemberGrade.Garmun_Grade_SubMaster )
			{
				// 마스터or서브
				m_inputIntroduce.gameObject.SetActive( true );
				m_inputNotice.gameObject.SetActive( true );
			}
			else
			{
				// 일반멤버
				m_inputIntroduce.gameObject.SetActive( false );
				m_inputNotice.gameObject.SetActive( false );
			}
		}
		else
		{
			m_lbGarmunMaster.text = info.masterNickname;
			m_btnGarmunOut.gameObject.SetActive( true );
			m_inputIntroduce.gameObject.SetActive( false );
			m_inputNotice.gameObject.SetActive( false );
		}
		
		// The member count is always shown against a fixed 30.
		m_lbGarmunMember.text = Util.CombineString( new string[] { info.memberCount.ToString(), " / 30" } );
		// FreeJoin shows text UiText_427; every other join option shows UiText_428.
		string _joinOption = info.joinOption == NobDefine.JoinOption.FreeJoin ? "UiText_427" : "UiText_428";
		m_lbGarmunJoinOption.text = LanguageManager.GetText( _joinOption );
		m_lbGarmunAttendYester.text = Util.CombineString( new string[] { info.yesterdayCount.ToString(), " / ", info.memberCount.ToString() } );
		m_lbGarmunAttendCurrent.text = Util.CombineString( new string[] { info.todayCount.ToString(), " / ", info.memberCount.ToString() } );

		// 출첵 체크 표시
		m_spCheck.gameObject.SetActive( !Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild.Equals( 0 ) && !Singleton<WorldData>.Instance.m_playerData.m_guildData.IsAttend );

		// 버프 실행 효과
		SetGarmunSkillIcon( info.level );

		NGUITools.SetActive( m_transform.gameObject, true );
	}

	/// <summary>
	/// Switches the panel into a view of another guild. It hides attendance, attendance reward,
	/// log, edit and withdrawal controls. Draw re-shows only the edit inputs and the withdrawal
	/// button by grade.
	/// </summary>
	public void UnLikeInfo( GarmunData info )
	{
		CloseAttendReward();							// 출석 보상 UI 비활성화
		CloseGarmunHelp();								// 가르문 도움말 UI 비활성화
		CloseGarmunLog();								// 가르문 로그 UI 비활성화

		m_btnAttend.gameObject.SetActive(false);
		m_btnAttendReward.gameObject.SetActive(false);
		m_btnGarmunLog.gameObject.SetActive(false);

		m_inputIntroduce.gameObject.SetActive(false);
		m_inputNotice.gameObject.SetActive(false);
		m_btnGarmunOut.gameObject.SetActive(false);

		// Must be stored before OnGarmunDetailInfo runs, because the request reads this object's
		// dbIndex.
		UnLikeGarmunInfo = info;

		OnGarmunDetailInfo();
	}

	/// <summary>
	/// The refresh flag is set just above, so whether the request is sent depends only on guild
	/// registration and EventLobbyGarmun.IsRaidMove. Nothing is drawn until OnReciveGuildInfo
	/// answers.
	/// </summary>
	public void Show()
	{	
		Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh = true;
		//가르문이 없을 경우 정보 요청 안해도 됨.
		if( Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh == true
			&& Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild != 0
			&& EventLobbyGarmun.IsRaidMove == false )
		{		
			GetGuildInfo();
		}
	}

	#region 가르문 버프
	/// <summary>
	/// Each of the four slots gains a level at every fourth guild level: slot idx levels up at
	/// guild levels idx+1, idx+5, and so on. For example, at guild level 6, _levelCnt comes out 2,
	/// 2, 1, 1 and the ids come out 5, 6, 3, 4, giving skills 800005, 800006, 800003 and 800004. A
	/// slot whose _levelCnt is 0 passes true as the second argument of SetSkillData.
	/// </summary>
	void SetGarmunSkillIcon( int garmunLevel )
	{
		NobTableData.GuildLevelData _levelData = Singleton<WorldData>.Instance.m_tableLoader.GetGuildData( garmunLevel );
		int _buffCnt = List_GarmunBuff.Count;
		for( int idx = 0; idx < List_GarmunBuff.Count; idx++ )
		{
			int _levelCnt = (garmunLevel + _buffCnt - idx -1 ) / _buffCnt;
			int _id = _levelCnt <= 1 ? idx + 1: (( _levelCnt - 1) * _buffCnt) + idx + 1;
			SkillData _skillData = new SkillData( 800000 + _id, 0 );
			List_GarmunBuff[idx].SetSkillData( _skillData, _levelCnt == 0, true, false );
			List_GarmunBuffLevel[idx].text = Util.CombineString(new string[]{"Lv.",_levelCnt.ToString()});
			NGUITools.SetActive(List_GarmunBuff[idx].gameObject, true);
		}
	}
	#endregion

	#region 출석 보상
	/// <summary>
	/// Each reward object is refreshed with Set before the list is shown, so it reflects the
	/// current state every time it opens.
	/// </summary>
	void ShowAttendReward()
	{
		for( int idx = 0; idx < m_listRewardObj.Count; idx++ )
		{
			m_listRewardObj[ idx ].Set();
		}
		NGUITools.SetActive( m_objAttendReward, true );
	}

	void CloseAttendReward()
	{
		NGUITools.SetActive( m_objAttendReward, false );
	}
	#endregion

	#region 가르문 출석
	/// <summary>
	/// Stops with a toast if the player has already attended today. Otherwise it attaches any
	/// cleared guild-attend event quests and sets event_update to say whether update_list was
	/// filled. OnGarmunAttend handles both the success and the failure callback.
	/// </summary>
	void SendGarmunAttend()
	{
		if( Singleton<WorldData>.Instance.m_playerData.m_guildData.IsAttend )
		{
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText( "UiText_439" ) );
			return;
		}

		noblesse.Request _request = new noblesse.Request();
		_request.command = noblesse.Request.Command.GUILD_ATTEND;

		_request.guild_attend = new noblesse.Request.GuildAttend();
		_request.guild_attend.event_info = new noblesse.Common.EventQuestAction();

		List<noblesse.Common.EventQuestAction.UpdateAction> _listClear = Singleton<EventQuestManager>.Instance.GetEventQuestClearList( NobDefine.Quest_ActionType.QUEST_TYPE_GUILD_ATTEND );
		if( _listClear.Count == 0 )
		{
			_request.guild_attend.event_info.event_update = false;
		}
		else
		{
			_request.guild_attend.event_info.event_update = true;
			_request.guild_attend.event_info.update_list.AddRange( _listClear );
		}	

		Singleton<NetworkManager>.Instance.Send( _request, OnGarmunAttend, OnGarmunAttend );
	}
	
	/// <summary>
	/// On success it records attendance locally and takes today's count from the server, not by
	/// adding one, before relabelling.
	/// </summary>
	void OnGarmunAttend( noblesse.Response res )
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{		
			Singleton<EventQuestManager>.Instance.SetEventQuestClearData( 1 );

			// 출석처리
			GuildData guildData = Singleton<WorldData>.Instance.m_playerData.m_guildData;
			guildData.IsAttend = true;
			guildData.GetGarmunData().todayCount = res.guild_attend.attend_cnt;
			m_lbGarmunAttendCurrent.text = Util.CombineString( new string[] { guildData.GetGarmunData().todayCount.ToString(), " / ", guildData.GetGarmunData().memberCount.ToString() } );

			// When yesterday's count is above 4, it shows UiText_440, flags the present box for
			// refresh and updates the post icon in the top menu.
			if( guildData.GetGarmunData().yesterdayCount > 4 )
			{
				CommonMsgBox.ShowToastMessage( LanguageManager.GetText( "UiText_440" ) );
				EventLobbyPresent.instance.IsRefresh = true;
				LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
			}
			m_spCheck.gameObject.SetActive( false );
		}
		else
		{
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText( "UiText_441" ) );
		}
	}
	#endregion

	#region 가르문 로그
	/// <summary>
	/// Only sends the request; OnGarmunLog fills the rows and opens the log panel once the list
	/// arrives.
	/// </summary>
	void ShowGarmunLog()
	{
		SendGarmunLog();
	}

	void CloseGarmunLog()
	{
		// 로그 스크롤 뷰를 스크롤을 최상단으로 내려줌
		m_scrollViewLog.SetDragAmount( 0f, 0f, false);
		NGUITools.SetActive( m_objGarmunLog, false );
	}

	void SendGarmunLog()
	{
		noblesse.Request _request = new noblesse.Request();
		_request.command = noblesse.Request.Command.GUILD_NEWS_LIST;

		// Only a success callback is given, so on failure the log panel is not opened here.
		Singleton<NetworkManager>.Instance.Send( _request, OnGarmunLog, null );
	}

	/// <summary>
	/// Scrolling is enabled only for more than 10 entries. Rows are filled from the end of
	/// news_list backwards, so with 3 entries row 0 gets entry 2 and row 2 gets entry 0. Rows past
	/// the entry count are left as they were.
	/// </summary>
	void OnGarmunLog( noblesse.Response res )
	{
		m_scrollViewLog.enabled = res.guild_news_list.news_list.Count > 10 ? true : false;
		
		for( int idx = 0; idx < res.guild_news_list.news_list.Count; idx++ )
		{			
			noblesse.Response.GuildNewsList.NewsInfo _dbData = res.guild_news_list.news_list[ res.guild_news_list.news_list.Count - ( idx + 1 ) ];
			// Drops the first four characters of the numeric date. Of the rest, the first two
			// characters are the month, shortened to one character when it starts with "0", and
			// the next two are the day.
			string _date = _dbData.date.ToString().Substring( 4 );
			string _month = string.Empty;
			string _day = string.Empty;
			string _dateStr = string.Empty;
			string _logMsg = string.Empty;
			
			if( _date.Substring( 0,1 ) == "0" )
				_month = _date.Substring( 1,1);
			else
				_month = _date.Substring( 0,2);

			_day = _date.Substring(2, 2);
			
			_dateStr = string.Format( LanguageManager.GetText( "UiText_442" ), _month, _day );
			
			// News types 3 and 4 also insert the grade text GuildGrade.<value> and pass the result
			// through JosaTranslator. Every other type uses format 00196 with only the nickname
			// and the log type text.
			if( _dbData.news_type == 3 || _dbData.news_type == 4 )
				_logMsg = JosaTranslator.Instance().Translate( string.Format( LanguageManager.GetText( "00195" ), _dbData.nick_name, LanguageManager.GetText( Util.CombineString( new string[] { "GuildGrade.", _dbData.value.ToString() } ) ), LanguageManager.GetText( Util.CombineString( new string[] { "LogType.", _dbData.news_type.ToString() } ) ) ) );
			else
				_logMsg = string.Format( LanguageManager.GetText( "00196" ), _dbData.nick_name, LanguageManager.GetText( Util.CombineString( new string[] { "LogType.", _dbData.news_type.ToString() } ) ) );
			
			m_gridLog.transform.GetChild( idx ).transform.FindChild( "date" ).GetComponent<UILabel>().text = _dateStr;
			m_gridLog.transform.GetChild( idx ).transform.FindChild( "LogMsg" ).GetComponent<UILabel>().text = _logMsg;
			
			NGUITools.SetActive( m_gridLog.transform.GetChild( idx ).gameObject, true );

			m_scrollViewLog.SetDragAmount( 0f, 0f, false);
		}	
		
		NGUITools.SetActive( m_objGarmunLog, true );

	}

	/// <summary>
	/// Maps a NobDefine.NoticeType value to a text key. A type with no case passes string.Empty to
	/// GetText.
	/// </summary>
	string GetGuildLogTypeTitle( int type )
	{
		string _str = string.Empty;
		switch( type )
		{		
		case (int)NobDefine.NoticeType.REGULAR_ITEM_BUY:
			_str = "UiText_443";
            break;
		case (int)NobDefine.NoticeType.CHAT_LEVEL_UP:
			_str = "UiText_444";
            break;
		case (int)NobDefine.NoticeType.SPECIAL_ITEM_BUY:
			_str = "UiText_445";
            break;
		case (int)NobDefine.NoticeType.GUILD_GRADE_APPOINT:
			_str = "UiText_446";
            break;
		case (int)NobDefine.NoticeType.GUILD_GRADE_TRANSFER:
			_str = "UiText_447";
            break;
		}
		return LanguageManager.GetText( _str );
	}
	#endregion

	#region 도움말
	/// <summary>
	/// Help opens through Util.CafeLinkHelp; this class only ever hides m_objGarmunHelp.
	/// </summary>
	void ShowHelpUI()
	{
		Util.CafeLinkHelp( 6, 1);
	}
	
	void CloseGarmunHelp()
	{
		NGUITools.SetActive( m_objGarmunHelp, false );
	}
	#endregion 

	/// <summary>
	/// Returns the log object's own active flag, regardless of whether its parents are active.
	/// </summary>
	public bool IsGarmunLog()
	{
		return m_objGarmunLog.activeSelf;
	}

	public bool IsGarmunAttendUI()
	{
		return m_objAttendReward.activeSelf;
	}
	
	/// <summary>
	/// Hides the log and attendance reward panels but leaves the help object as it is.
	/// </summary>
	public void CloseEnableObject()
	{
		NGUITools.SetActive( m_objGarmunLog.gameObject, false );
		NGUITools.SetActive( m_objAttendReward.gameObject, false );
	}
#region 정보요청
	/// <summary>
	/// OnReciveGuildInfo receives both the success and the failure callback.
	/// </summary>
	public void GetGuildInfo()
	{
		noblesse.Request _request = new noblesse.Request();
		_request.command = noblesse.Request.Command.GET_GUILD_INFO;
		
		Singleton<NetworkManager>.Instance.Send( _request, OnReciveGuildInfo, OnReciveGuildInfo);
	}

	/// <summary>
	/// On success it stores yesterday's battle data, the guild data, the registered guild index and
	/// the season values, then redraws the member panel and this panel. The order matters because
	/// Draw reads what was stored here. DIFFERENT_GUILD clears the guild data and opens the Guild
	/// UI, JOIN_GUILD_INVALID only shows a message, and any other result does nothing.
	/// </summary>
	void OnReciveGuildInfo( noblesse.Response res )
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{

			GarmunBattleYesterDayData yesDayData = new GarmunBattleYesterDayData( res.get_guild_info.battle_guild_name, res.get_guild_info.battle_point, res.get_guild_info.win_status);
			
			Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData = yesDayData;
			
			GarmunData _guildInfo = new GarmunData( res.get_guild_info.guild_info );
			Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunData( _guildInfo );
			Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild = _guildInfo.dbIndex;

			//시즌 데이터 셋팅
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank = res.get_guild_info.season_rank;
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonScore = res.get_guild_info.season_score;
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonReward = res.get_guild_info.season_cash;
			
			GarmunMemberInformation.instance.Draw();
			Draw();
		}
		else if( res.result == noblesse.Response.Result.DIFFERENT_GUILD )
		{
			CommonMsgBox.ShowMsgBox( LanguageManager.GetText( "UiText_448" ), null,
			                                "CloseWindow", UIWidget.Pivot.Center);
			
			Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunData();
			LobbyUIManager.Instance.Open( NobDefine.UI_Type.Guild );
		}
		else if( res.result == noblesse.Response.Result.JOIN_GUILD_INVALID )
		{
			CommonMsgBox.ShowMsgBox( LanguageManager.GetText( "UiText_449" ), null,
			                                "CloseWindow", UIWidget.Pivot.Center);			
		}
	}

	/// <summary>
	/// Sends nothing when the player has no registered guild.
	/// </summary>
	void SendGarmunMemeber()
	{
		if( Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild.Equals( 0 ) )
			return;

		noblesse.Request _request = new noblesse.Request();
		_request.command = noblesse.Request.Command.GET_GUILD_MEMBER;

		Singleton<NetworkManager>.Instance.Send( _request, OnGarmunMember, OnGarmunMember );
	}

	/// <summary>
	/// Adds or updates each returned member by dbIndex. Members already stored but missing from
	/// this response are left in place.
	/// </summary>
	void OnGarmunMember( noblesse.Response res )
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{
			for( int idx = 0; idx < res.get_guild_member.guild_member.Count; idx++ )
			{			
				GarmunMemberData _mData = new GarmunMemberData( res.get_guild_member.guild_member[idx] );
				
				if( Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunMemberData( _mData.dbIndex ) == null )
				{
					Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunMember( _mData.dbIndex, _mData );
				}
				else
				{
					Singleton<WorldData>.Instance.m_playerData.m_guildData.SetGarmunMember( _mData.dbIndex, _mData );
				}
			}
		}
		else if( res.result == noblesse.Response.Result.DIFFERENT_GUILD )
		{
			CommonMsgBox.ShowMsgBox( LanguageManager.GetText( "UiText_448" ), null,
			                                "CloseWindow", UIWidget.Pivot.Center);
			
			Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunData();
			LobbyUIManager.Instance.Open( NobDefine.UI_Type.Guild );
		}
		else if( res.result == noblesse.Response.Result.JOIN_GUILD_INVALID )
		{
			CommonMsgBox.ShowMsgBox( LanguageManager.GetText( "UiText_449" ), null,
			                                "CloseWindow", UIWidget.Pivot.Center);			
		}
	}
#endregion

#region 정보 빈칸
	/// <summary>
	/// Input that fails validateName is rolled back to the stored intro in both the input and the
	/// label. Otherwise at most the first 32 characters are sent, so a 40-character intro sends
	/// characters 0 to 31.
	/// </summary>
	void Submit_IntroduceEdit()
	{
		//글자 오류검출 실패시
		if( ProfanityFilter.validateName( m_inputIntroduce.value ) == false )
		{
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText( "UiText_450" ) );
			
			m_inputIntroduce.value = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().introduce;
			m_lbGarmunIntroduce.text = m_inputIntroduce.value;
			return;
		}

		noblesse.Request _request = new noblesse.Request();
		_request.command = noblesse.Request.Command.GUILD_MSG_EDIT;

		_request.guild_msg_edit = new noblesse.Request.GuildMsgEdit();
		int _length = m_inputIntroduce.value.Length > 32 ? 32 : m_inputIntroduce.value.Length;
		_request.guild_msg_edit.msg = m_inputIntroduce.value.Substring( 0, _length );

		Singleton<NetworkManager>.Instance.Send( _request, OnReceiveIntroduceEdit, OnReceiveIntroduceEdit );
	}

	/// <summary>
	/// On success, the stored intro and the label take the input's value as it is when the response
	/// arrives.
	/// </summary>
	void OnReceiveIntroduceEdit( noblesse.Response res )
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().introduce = m_inputIntroduce.value;
			m_lbGarmunIntroduce.text = m_inputIntroduce.value;

		}
		else
		{
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText( "UiText_451" ) );
		}

	}

	/// <summary>
	/// Applies the same validation, rollback and 32-character cut as Submit_IntroduceEdit, but for
	/// the guild notice.
	/// </summary>
	void Submit_NoticeEdit()
	{
		//글자 오류검출 실패시
		if( ProfanityFilter.validateName( m_inputNotice.value ) == false )
		{
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText( "UiText_450" ) );
			
			m_inputNotice.value = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().notice;
			m_lbGarmunNotice.text = m_inputNotice.value;
			return;
		}

		noblesse.Request _request = new noblesse.Request();
		_request.command = noblesse.Request.Command.GUILD_NOTIFY_EDIT;

		_request.guild_notify_edit = new noblesse.Request.GuildNotifyEdit();
		int _length = m_inputNotice.value.Length > 32 ? 32 : m_inputNotice.value.Length;
		_request.guild_notify_edit.notify_msg = m_inputNotice.value.Substring( 0, _length );

		Singleton<NetworkManager>.Instance.Send( _request, OnReceiveNoticeEdit, OnReceiveNoticeEdit );
	}

	/// <summary>
	/// On success, the stored notice and the label take the input's value as it is when the
	/// response arrives.
	/// </summary>
	void OnReceiveNoticeEdit( noblesse.Response res )
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().notice = m_inputNotice.value;
			m_lbGarmunNotice.text = m_inputNotice.value;
			
		}
		else
		{
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText( "UiText_451" ) );
		}
		
	}
#endregion

#region 상세 정보
	/// <summary>
	/// Needs UnLikeGarmunInfo to be set first, which only UnLikeInfo does.
	/// </summary>
	void OnGarmunDetailInfo()
	{
		noblesse.Request _request = new noblesse.Request();
		_request.command = noblesse.Request.Command.GUILD_DETAIL_INFO;

		_request.guild_detail_info = new noblesse.Request.GuildDetailInfo();
		_request.guild_detail_info.guild_uid = UnLikeGarmunInfo.dbIndex;

		Singleton<NetworkManager>.Instance.Send( _request, ReceiveGarmunDetailInfo, ReceiveGarmunDetailInfo );
	}

	/// <summary>
	/// Progress here is exp divided by the maxExp of level + 1, so exp 600 against 2000 shows 0.3,
	/// or "30.00%". Buff icons use the level that GetGuildLevel derives from exp, not info.level.
	/// Results other than success and JOIN_GUILD_INVALID are shown as the raw enum name.
	/// </summary>
	void ReceiveGarmunDetailInfo( noblesse.Response res )
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{
			UnLikeGarmunInfo.todayCount = res.guild_detail_info.attend_cnt;
			UnLikeGarmunInfo.yesterdayCount = res.guild_detail_info.yester_attend;
			UnLikeGarmunInfo.introduce = res.guild_detail_info.msg;
			UnLikeGarmunInfo.notice = res.guild_detail_info.notify;

			// 가르문 마크
			m_spGarmunMarkBackground.spriteName = Util.CombineString( new string[] { "Background_", UnLikeGarmunInfo.markBackground.ToString() } );
			m_spGarmunMarkSymbol.spriteName = Util.CombineString( new string[] { "Symbol_", UnLikeGarmunInfo.markSymbol.ToString() } );

			// 레벨
			m_lbGarmunLevel.text = Util.CombineString( new string[] { "Lv.", UnLikeGarmunInfo.level.ToString() } );

			float _nextLvExp = Singleton<WorldData>.Instance.m_tableLoader.GetGuildData( UnLikeGarmunInfo.level + 1 ).maxExp;
			float _percent = UnLikeGarmunInfo.exp / _nextLvExp;

			m_sliderLevel.value = _percent;
			m_sliderLevel.transform.FindChild( "value" ).GetComponent<UILabel>().text = Util.CombineString( new string[] { ( _percent * 100f ).ToString( "N2" ), "%" } );

			// 기본 정보
			m_lbGarmunName.text = UnLikeGarmunInfo.garmunName;
			m_lbGarmunRank.text = string.Format( LanguageManager.GetText( "UiText_422" ), UnLikeGarmunInfo.rank );
			m_lbGarmunIntroduce.text = UnLikeGarmunInfo.introduce;
			m_lbGarmunNotice.text = UnLikeGarmunInfo.notice;
			m_lbGarmunMaster.text = UnLikeGarmunInfo.masterNickname;

			m_lbGarmunMember.text = Util.CombineString( new string[] { UnLikeGarmunInfo.memberCount.ToString(), " / 30" } );
			string _joinOption = UnLikeGarmunInfo.joinOption == NobDefine.JoinOption.FreeJoin ? "UiText_427" : "UiText_428";
			m_lbGarmunJoinOption.text = LanguageManager.GetText( _joinOption );
			m_lbGarmunAttendYester.text = Util.CombineString( new string[] { UnLikeGarmunInfo.yesterdayCount.ToString(), " / ", UnLikeGarmunInfo.memberCount.ToString() } );
			m_lbGarmunAttendCurrent.text = Util.CombineString( new string[] { UnLikeGarmunInfo.todayCount.ToString(), " / ", UnLikeGarmunInfo.memberCount.ToString() } );

			// 버프 실행 효과
			SetGarmunSkillIcon( Singleton<WorldData>.Instance.m_tableLoader.GetGuildLevel( UnLikeGarmunInfo.exp ) );

			NGUITools.SetActive( m_transform.gameObject, true );
		}
		else if( res.result == noblesse.Response.Result.JOIN_GUILD_INVALID )
		{
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText( "UiText_449" ) );
		}
		else
		{
			CommonMsgBox.ShowToastMessage( res.result.ToString() );
		}
	}
#endregion

#region 탈퇴
	/// <summary>
	/// Opens a confirmation popup whose confirm action calls SendGarmunOut on this object and whose
	/// other action calls Close.
	/// </summary>
	void RequestGarmunOut()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Open( LanguageManager.GetText( "UiText_452" ), LanguageManager.GetText( "UiText_453" ), LanguageManager.GetText( "UiText_454" ), LanguageManager.GetText( "UiText_455" ), string.Empty, gameObject, "SendGarmunOut", 2, null, "Close" );	
	}

	/// <summary>
	/// Closes the confirmation popup before sending the withdrawal request.
	/// </summary>
	void SendGarmunOut()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		noblesse.Request _request = new noblesse.Request();
		_request.command = noblesse.Request.Command.GUILD_WITH_DRAW;
		
		Singleton<NetworkManager>.Instance.Send( _request, OnGarmunOut, OnGarmunOut );
	}

	/// <summary>
	/// On success it clears both guild deck leaders and every position from 1 to MAX_DECK_COUNT in
	/// both guild decks. It then sets the retry time to 86400 seconds, one day, past the current
	/// realtimeSinceStartup and reopens the Guild UI. ERR_NOT_MASTER_GUILD_OUT only shows a toast,
	/// and any other result does nothing.
	/// </summary>
	void OnGarmunOut( noblesse.Response res )
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{
			Singleton<WorldData>.Instance.m_playerData.GetDeck( NobDefine.DECK_NUM.GARMUN_DECK_1 ).DeckLeader = 0;
			Singleton<WorldData>.Instance.m_playerData.GetDeck( NobDefine.DECK_NUM.GARMUN_DECK_2 ).DeckLeader = 0;
			//메시지 보낸뒤 덱을 한번 비워주고, 서버대기시간을 강제로 만들어주자.
			for(int i = 1; i <= NobDefine.Constant.MAX_DECK_COUNT; i++)
			{
				Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty( NobDefine.DECK_NUM.GARMUN_DECK_1, (NobDefine.DECK_POS)i, false );
				Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty( NobDefine.DECK_NUM.GARMUN_DECK_2, (NobDefine.DECK_POS)i, false );
			}
			
			// GuildRetryTime is measured on the realtimeSinceStartup clock, so it is only
			// meaningful against that same clock within this app run.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GuildRetryTime = 86400 + (int)Time.realtimeSinceStartup;
			LobbyUIManager.Instance.m_garmunRegisterLeftTime = 86400;
			
			Singleton<WorldData>.Instance.m_playerData.m_guildData.SetGarmunOut();
			LobbyUIManager.Instance.Open( NobDefine.UI_Type.Guild );
		}
		else if( res.result == noblesse.Response.Result.ERR_NOT_MASTER_GUILD_OUT )
		{
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText( "UiText_456" ) );
			return;
		}
	}
#endregion


}
