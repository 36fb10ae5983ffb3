/*
 * Shows the member list of the player's own guild through a fixed pool of GarmunMemberInfoData
 * rows that Init creates once. Show and Draw request the list from the server, but only while
 * RegisterGuild is nonzero. OnGarmunMember rebuilds the guild member store in WorldData from the
 * reply and calls set, which sorts the stored members and binds them to the pooled rows in order.
 * The sort buttons flip a direction flag and rerun set on the stored members without a new
 * request.
 */
using System.Collections.Generic;
using UnityEngine;

//가문원 보기 창 
public class GarmunMemberInformation : MonoBehaviour {
	
	bool m_isInit = false;
	
	public static GarmunMemberInformation instance;
	Transform m_transform;
	
	UIScrollView m_scrollView;
	UIGrid m_grid;

	List<GarmunMemberInfoData> m_garmunMemberList;
	
	//가문원 정렬 
	bool isSortTime = true;
	/// <summary>
	/// isSortTime picks the key that set sorts by, and each key keeps its own direction flag.
	/// Switching keys therefore brings back that key's last direction.
	/// </summary>
	bool isReverseTime = false;
	NoblessButton m_btnSortTime;
	UILabel m_lbSortTime;
	
	bool isReversePoint = false;
	NoblessButton m_btnSortPoint;
	UILabel m_lbSortPoint;		
	
	
	// Use this for initialization
	public void Init () {
		if( m_isInit == false )
		{
			instance = this;
			m_transform = transform;

			m_garmunMemberList = new List<GarmunMemberInfoData>();
			m_scrollView = m_transform.FindChild("ScrollView").GetComponent<UIScrollView>();
			m_grid = m_transform.FindChild("ScrollView/Grid").GetComponent<UIGrid>();
			
			// The pool size is fixed at MAX_GARMUN_MEMBER. Rows start hidden, and setData shows
			// only the rows that receive a member.
			for( int i = 0; i < NobDefine.Constant.MAX_GARMUN_MEMBER; i++)
			{
				GameObject garmunMemberRender = Instantiate( ResourcesLoader.Load("UI/Garmun/GarmunMember") ) as GameObject;
				garmunMemberRender.transform.parent = m_grid.transform;
				garmunMemberRender.transform.localPosition = Vector3.zero;
				garmunMemberRender.transform.localScale = Vector3.one;
				NGUITools.SetActive(garmunMemberRender ,false);
				
				GarmunMemberInfoData renderData = garmunMemberRender.GetComponent<GarmunMemberInfoData>();
				renderData.Init();
				m_garmunMemberList.Add( renderData );
			}
			
			m_grid.Reposition();
			m_scrollView.ResetPosition();
			m_scrollView.SetDragAmount(0f, 0f, false);
			
			if(Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild != 0)
			{
				SendGarmunMemeber();
			}
			
			m_btnSortTime = m_transform.FindChild("Btn_SortTime").GetComponent<NoblessButton>();
			m_btnSortTime.setMethod(gameObject, "SortOfTime", string.Empty, string.Empty);
			m_lbSortTime = m_transform.FindChild("Btn_SortTime/Label").GetComponent<UILabel>();
			m_btnSortPoint = m_transform.FindChild("Btn_SortPoint").GetComponent<NoblessButton>();
			m_btnSortPoint.setMethod(gameObject, "SortOfPoint", string.Empty, string.Empty);
			m_lbSortPoint = m_transform.FindChild("Btn_SortPoint/Label").GetComponent<UILabel>();
			
			NGUITools.SetActive(m_transform.gameObject, false);

			m_isInit = true;
		}
	}

	public void Draw()
	{
		SendGarmunMemeber();
	}

	public void Show()
	{
		Draw();
		NGUITools.SetActive(m_transform.gameObject, true);
	}
	
	//가문원 정보를 로드한다.
	void SendGarmunMemeber() {
		//내가 소속된 가문 인덱스를 로드
		if(Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild.Equals(0))
		{
			return;
		}

		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.GET_GUILD_MEMBER; /*18010003*/
		Singleton<NetWork.NetworkManager>.Instance.Send( request, OnGarmunMember,OnGarmunMember, true );
	}
	
	void OnGarmunMember( noblesse.Response res)
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{
			// The store is emptied first, so members missing from the reply drop out. The Get
			// check then makes a repeated dbIndex within one reply overwrite the earlier entry
			// instead of adding it twice.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.AllRemoveGarmunMember();
			
			for( int i = 0; i < res.get_guild_member.guild_member.Count; i++){
				GarmunMemberData memberData = new GarmunMemberData( res.get_guild_member.guild_member[i] ); 
				if(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunMemberData(memberData.dbIndex) == null)
				{
					Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunMember(memberData.dbIndex, memberData);
				}else
				{
					Singleton<WorldData>.Instance.m_playerData.m_guildData.SetGarmunMember( memberData.dbIndex, memberData);
				}
			}
			
			 set();
			
		}else if ( res.result == noblesse.Response.Result.JOIN_GUILD_INVALID ) /*55*/
		{
           CommonMsgBox.ShowMsgBox( LanguageManager.GetText( "UiText_448" ), null, "CloseWindow", UIWidget.Pivot.Center);
			
			// On this result the player's guild data is cleared, and the guild screen opens in
			// place of the list.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunData();
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Guild);
		}else if ( res.result == noblesse.Response.Result.INVALID_GUILD_INFO ) /*56*/
		{
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_449"), null, "CloseWindow", UIWidget.Pivot.Center);
		}
	}
	
	void set()
	{
		List<GarmunMemberData> list = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetMemberList();
		
		if(isSortTime)
		{
			// Ascending lastLogin puts the smallest elapsed seconds first, for example 60 before
			// 3600. The most recently connected member is therefore on top unless the order is
			// reversed.
			list.Sort((GarmunMemberData x, GarmunMemberData y) =>
			          {
				return x.lastLogin.CompareTo(y.lastLogin);
			});
			
			if( isReverseTime )
				list.Reverse();
		}else
		{
			// Ascending point puts the lowest score first, and the reverse flag turns it to
			// highest first.
			list.Sort((GarmunMemberData x, GarmunMemberData y)=>{
				return x.point.CompareTo(y.point);
			});
			if( isReversePoint )
				list.Reverse();
		}
		
		for( int i = 0; i < list.Count; i++){
			m_garmunMemberList[i].setData( list[i] );
		}
		// Rows past the member count are hidden so that members from an earlier, longer list don't
		// stay visible.
		for(int i = list.Count; i < m_garmunMemberList.Count; i++)
		{
			m_garmunMemberList[i].gameObject.SetActive(false);
		}
		m_grid.Reposition();
		m_scrollView.ResetPosition();
		m_scrollView.SetDragAmount(0f, 0f, false);
	}
	
	void SortOfTime()
	{
		isSortTime = true;
		
		// The flag flips before set runs. Starting from false, the first press shows the reversed
		// order, with the least recent login first.
		isReverseTime = !isReverseTime;
		string key = isReverseTime ? "UiText_462" : "UiText_463";
		m_lbSortTime.text = LanguageManager.GetText( key );
		
		set();
	}
	
	void SortOfPoint()
	{
		isSortTime = false;
		
		isReversePoint = !isReversePoint;
		string key = isReversePoint ? "UiText_464" : "UiText_465";
		m_lbSortPoint.text = LanguageManager.GetText( key );
		
		set();
	}

	void OnDestroy() {
		instance = null;
	}
}
