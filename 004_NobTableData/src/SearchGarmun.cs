/*
 * Panel that lists guilds and searches for one by name. Init runs once, guarded by m_isInit: it
 * builds LIMIT_SEARCH_GARMUN hidden list entries under the grid and hides both the panel and the
 * search popup. ShowRegister requests the list, fills the retry-time label and shows the panel.
 * List responses fill entries in order. A name search from the popup sends FIND_GUILD_INFO and
 * puts its single result in entry 0, or in entry 1 when the player has a WaitGuild set, hiding the
 * entries after it. Refresh requests are limited to one per 5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class SearchGarmun : MonoBehaviour {
	private bool m_isInit = false;
	private Transform m_transform;

	private Object m_childObject;
	private UIScrollView m_scrollView;
	private UIGrid m_grid;

	private NoblessButton m_btnRefresh;

	private NoblessButton m_btnSearchGarmun;
	private Transform m_SearchGarmunUI;

	private NoblessButton m_btnSearchGarmunClose;
	private NoblessButton m_btnSearchGarmunStart;

	private UIInput input_garmunName;

	private List<GarmunInfoData> garmunList;

	private float lastRefreshTime;

	private UILabel m_lbRetryTime;

	private int RefreshRemainTime;

	public void Init(){
		if (!this.m_isInit)
		{
			this.m_transform = this.transform;

			// 가문 찾기용 Child
			this.m_childObject 				= ResourcesLoader.Load( "UI/Garmun/GarmunChild" );
			// 가문찾기 Child Scroll View
			this.m_scrollView 				= this.m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
			// 가문찾기 Child Grid
			this.m_grid 					= this.m_transform.FindChild("ScrollView/Grid").GetComponent<UIGrid>();


			// 갱신 버튼
			this.m_btnRefresh 				= this.m_transform.FindChild("Btn_Refresh").GetComponent< NoblessButton >();
			this.m_btnRefresh.IsColorChange = false;
			// Handlers are bound by method name strings, so these strings must match the method
			// names below.
			this.m_btnRefresh.setMethod( this.gameObject, "RefreshGarmunList" , string.Empty , string.Empty );
			this.m_btnRefresh.transform.FindChild( "Label" ).GetComponent< UILabel >().text = LanguageManager.GetText("UiText_575");

			// 가문검색 버튼 세팅
			this.m_btnSearchGarmun 			= this.m_transform.FindChild("Btn_GarmunSearch").GetComponent< NoblessButton >();
			this.m_btnSearchGarmun.setMethod( this.gameObject , "ShowSearchGarmun" , string.Empty , string.Empty );

			// 가문 찾기 UI
			this.m_SearchGarmunUI 			= this.m_transform.FindChild("SearchGarmun");

			// 가문 찾기 UI 닫기 버튼
			this.m_btnSearchGarmunClose 	= this.m_transform.FindChild("SearchGarmun/Btn_close").GetComponent< NoblessButton >();
			this.m_btnSearchGarmunClose.setMethod( this.gameObject , "CloseSearchGarmun" , string.Empty , string.Empty );

			// 가문찾기버튼
			this.m_btnSearchGarmunStart 	= this.m_transform.FindChild("SearchGarmun/Btn_ok").GetComponent< NoblessButton >();
			this.m_btnSearchGarmunStart.setMethod( this.gameObject , "Search" , string.Empty , string.Empty );

			// 검색할 가문 이름 Input
			this.input_garmunName 			= this.m_transform.FindChild("SearchGarmun/InputGarmunName").GetComponent< UIInput >();


			this.garmunList = new List<GarmunInfoData>();

			// 가문 찾기 리스트 생성
			for( int i= 0; i<NobDefine.Constant.LIMIT_SEARCH_GARMUN; ++i )
			{
				GameObject obj = Instantiate(this.m_childObject) as GameObject;
				obj.transform.parent =  this.m_grid.transform;
				obj.transform.localPosition = new Vector3(0,0,0);
				obj.transform.localScale = new Vector3 (1, 1, 1); 

				// Entries start hidden until a list or search response fills them.
				NGUITools.SetActive( obj , false );

				GarmunInfoData garmunInfo = obj.GetComponent<GarmunInfoData>();
				garmunInfo.Init();

				this.garmunList.Add( garmunInfo );
			}


			NGUITools.SetActive( m_SearchGarmunUI.gameObject , false );
			NGUITools.SetActive( this.m_transform.gameObject , false );

			// The refresh cooldown counts from Init, so pressing refresh within 5 seconds of Init
			// shows the wait toast.
			this.lastRefreshTime = Time.realtimeSinceStartup;

			this.m_lbRetryTime 		= this.m_transform.FindChild("lb_retryTime").GetComponent< UILabel >();

			// With disableDragIfFits set, a list short enough to fit the view cannot be dragged.
			this.m_scrollView.disableDragIfFits = true;

			this.m_isInit = true;
		}
	}

	public void ShowRegister()
	{
		RequestGarmunList();

		// A left time below 1 shows a fixed text instead of an HH:MM time.
		if(LobbyUIManager.Instance.m_garmunRegisterLeftTime < 1)
		{
			this.m_lbRetryTime.text = string.Format(LanguageManager.GetText("UiText_5491") , LanguageManager.GetText("UiText_5492"));
		}
		else
			this.m_lbRetryTime.text = string.Format(LanguageManager.GetText("UiText_5491") , Util.GetTimeStringHHMM( LobbyUIManager.Instance.m_garmunRegisterLeftTime ) );


		NGUITools.SetActive( this.m_transform.gameObject , true );
	}

	void ShowSearchGarmun()
	{
		NGUITools.SetActive( m_SearchGarmunUI.gameObject , true );
	}

	void CloseSearchGarmun()
	{
		// Clearing the input makes a reopened popup start empty; both successful search handlers
		// also call this to close the popup.
		input_garmunName.value = string.Empty;

		NGUITools.SetActive( m_SearchGarmunUI.gameObject , false );
	}

	void Search()
	{
		StartSearchGarmun( 2 , 0 , input_garmunName.value );
	}

	// 가문 찾기 패킷
	void StartSearchGarmun( int searchType , int uid , string m_guildName )
	{
		noblesse.Request req = new noblesse.Request ();
		req.command = noblesse.Request.Command.FIND_GUILD_INFO;
		req.find_guild_info = new noblesse.Request.FindGuildInfo();
		req.find_guild_info.find_type = searchType;
		req.find_guild_info.guild_uid = uid;
		req.find_guild_info.guild_name = m_guildName;


		// With no WaitGuild the result goes to OnSearchGarmun, otherwise to OnWaitGarmunRegister,
		// which leaves entry 0 untouched. One handler serves both success and failure.
		if( Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild == 0)
		{
			Singleton<NetWork.NetworkManager>.Instance.Send( req , OnSearchGarmun , OnSearchGarmun , false );
		}else{
			Singleton<NetWork.NetworkManager>.Instance.Send( req , OnWaitGarmunRegister , OnWaitGarmunRegister , false );
		}
	}

	// 가문 찾기 리턴
	void OnSearchGarmun( noblesse.Response res )
	{
		if( res.result == noblesse.Response.Result.SUCCESS ){
			// UI 삭제
			CloseSearchGarmun();
			// The found guild replaces entry 0 and every later entry is hidden, so the list shows
			// only that result.
			garmunList[0].setData( new GarmunData(res.find_guild_info.guild_info) );
			for( int i=1; i<garmunList.Count; ++i )
				garmunList[i].SetActive( false );
		}
		else if( res.result == noblesse.Response.Result.REQUEST_GUILD_SEARCH_RESULT )
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_576"));
	}

	void OnWaitGarmunRegister( noblesse.Response res )
	{
		if( res.result == noblesse.Response.Result.SUCCESS ){
			// UI 삭제
			CloseSearchGarmun();
			// Entry 0 keeps what it held, the result goes into entry 1, and entries from 2 onward
			// are hidden.
			garmunList[1].setData( new GarmunData(res.find_guild_info.guild_info) );
			for( int i=2; i<garmunList.Count; ++i )
				garmunList[i].SetActive( false );
		}
		else if( res.result == noblesse.Response.Result.REQUEST_GUILD_SEARCH_RESULT )
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_576"));
	}

	// 가문 목록 가져오기
	void RequestGarmunList()
	{
		StartRequestGarmunList( 2 );
	}

	void StartRequestGarmunList( int type )
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.GUILD_LIST;
		req.guild_list = new noblesse.Request.GuildList ();
		req.guild_list.list_type = type;

		Singleton<NetWork.NetworkManager>.Instance.Send( req, OnRequestGarmunList , null , false );
	}

	void OnRequestGarmunList( noblesse.Response res )
	{
		for( int i = 0; i < res.guild_list.guild_info.Count; ++i)
		{
			// Response index i fills entry i. Indexes at or past the limit are dropped, and the
			// guild matching WaitGuild is skipped, so its entry keeps whatever it showed before.
			if(i < NobDefine.Constant.LIMIT_SEARCH_GARMUN && res.guild_list.guild_info[i].guild_uid != Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild)
				garmunList[ i ].setData( new GarmunData(res.guild_list.guild_info[i]) );
		}

		// 가문 정보가 부족한 것은 비활성화 처리.
		for( int i = (int)res.guild_list.guild_info.Count; i < NobDefine.Constant.LIMIT_SEARCH_GARMUN; ++i)
			garmunList[ i ].SetActive( false );

		// Garmun Sort
		m_grid.Reposition();
		// After Reposition lays out the entries, the view is reset and its drag amount set back to
		// zero.
		this.m_scrollView.ResetPosition();
		this.m_scrollView.SetDragAmount(0f, 0f, false);
	}

	// 리스트 갱신 처리
	void RefreshGarmunList()
	{
		// A request goes through only when more than 5 seconds have passed: a last refresh at 10.0
		// s allows the next after 15.0 s. Otherwise the toast shows and the timer is not reset.
		if( lastRefreshTime + 5f < Time.realtimeSinceStartup )
		{
			lastRefreshTime = Time.realtimeSinceStartup;

			StartRequestGarmunList( 2 );
		}else{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_577"));
			return;
		}
	}

	public bool isSearchGarmunActive()
	{
		// Reports whether the search popup is open, not the panel itself.
		return m_SearchGarmunUI.gameObject.activeSelf;
	}

	public void CloseActive()
	{
		// Hides only the popup and, unlike CloseSearchGarmun, keeps the typed name.
		m_SearchGarmunUI.gameObject.SetActive( false );
	}
}
