/*
 * Shows a PVP ranking list in three tabs (total, friend and defense) using a fixed pool of 100
 * slots built once at Init. Selecting a different tab sets m_curType and calls GetDataAndDraw.
 * That method redraws from the rank cache in WorldData if this type was refreshed within
 * MAX_RANK_REFRESH_TIME seconds, and otherwise sends GET_PVP_LIST. Non-friend responses are stored
 * in the cache and then drawn from it. Friend responses are sorted, ranked and drawn directly
 * without being stored. Init must run before SetActive, which selects the total tab.
 */
using UnityEngine;
using noblesse;
using System.Collections.Generic;

public class PvpRankInfoUi : MonoBehaviour
{
	/// <summary>
	/// Ranks past 100 are never shown: each draw fills slots from index 0 up to the list count and
	/// hides the rest.
	/// </summary>
	const int MAX_SLOT_COUNT = 100;
	
	private bool				m_isInit = false;
	/// <summary>
	/// False until the first tab callback, so the selection made on open plays no tap sound and
	/// every later tab change does.
	/// </summary>
	private bool				isToggleSound = false;
	
	private Define.PvpListType 	m_curType;
	
	private Transform		 	m_transform;
	private List<PvpRankSlot>	m_slotList;
	
	private UIScrollView 		m_scrollView;
	private UIGrid		 		m_grid;
	
	private NoblessToggle 		m_totalBtn;
		
	private NoblessToggle 		m_friendBtn;

	private NoblessToggle 		m_defenseBtn;
	
	////////////////////////////////////////////////////////////////////////
	/// 초기화
	////////////////////////////////////////////////////////////////////////
	
	public void Init()
	{
		////////////////////////////////////////////////////////////////////////
		/// 멤버변수 초기화
		////////////////////////////////////////////////////////////////////////
		
		if( m_isInit ) {
			// The guard stops a second Init from adding listeners and 99 more slots again.
			return;
		}
		
		m_transform		= this.transform;
		// Starts as DEFENSE, so SetActive's switch to TOTAL counts as a change and goes through
		// GetDataAndDraw.
		m_curType		= Define.PvpListType.DEFENSE;
		
		m_scrollView	= m_transform.FindChild("Scroll View").GetComponent<UIScrollView>();
		m_grid			= m_scrollView.transform.FindChild("Grid").GetComponent<UIGrid>();
		
		m_totalBtn = m_transform.FindChild("Btn (2)").GetComponent<NoblessToggle>();
		m_totalBtn.onChange.Add(new EventDelegate(this, "OnClickTotalBtn"));
		
		m_friendBtn = m_transform.FindChild("Btn (3)").GetComponent<NoblessToggle>();
		m_friendBtn.onChange.Add(new EventDelegate(this, "OnClickFriendBtn"));
		
		m_defenseBtn = m_transform.FindChild("Btn (4)").GetComponent<NoblessToggle>();
		m_defenseBtn.onChange.Add(new EventDelegate(this, "OnClickDefenseBtn"));

		LoadSlots();
		
		m_isInit = true;
	}

	public NoblessToggle TotalBtn { get { return m_totalBtn; } }

	////////////////////////////////////////////////////////////////////////
	/// 오픈
	////////////////////////////////////////////////////////////////////////
	
	public void SetActive()
	{
		if( m_isInit == false ) {
			return;
		}
		
		m_friendBtn.Set		( false );
		m_defenseBtn.Set	( false );
		m_totalBtn.Set		( true );
		
		OnClickTotalBtn(m_totalBtn.gameObject);
	}
	
	private void LoadSlots()
	{
		//////////////////////////////////////////////////////////////////
		/// 자식 슬롯을 로드
		//////////////////////////////////////////////////////////////////
		
		m_slotList	= new List<PvpRankSlot>();
		
		// The slot already in the grid becomes slot 0 and is also the template for the other 99
		// copies.
		Transform	slotPrefab = m_grid.transform.FindChild("PvpRankSlot");
		PvpRankSlot firstSlot = slotPrefab.GetComponent<PvpRankSlot>();
		
		firstSlot.Init();
		m_slotList.Add(firstSlot);
		
		for( int i = 1 ; i < MAX_SLOT_COUNT ; ++i ) {
			Transform	newObj	= GameObject.Instantiate(slotPrefab) as Transform;
			PvpRankSlot	newSlt	= newObj.GetComponent<PvpRankSlot>();

			// Parented under the grid with its scale reset, so Reposition lays it out with the
			// others.
			newObj.parent				= m_grid.transform;
			newObj.localScale			= Vector3.one;
			
			newSlt.Init		();
			m_slotList.Add	(newSlt);
		}
	}
	
	public void GetDataAndDraw()
	{
		////////////////////////////////////////////////////////////////////////
		/// 로컬에 저장된 타임 스탬프를 체크하여 새로고침 주기가 지났는지 확인
		////////////////////////////////////////////////////////////////////////
		
		System.DateTime	now			= System.DateTime.Now;
		System.DateTime	lastUpdate	= Singleton<WorldData>.Instance.m_rankData.GetPvpLastRefreshTime(m_curType);
		
		// The cache counts as fresh when fewer than MAX_RANK_REFRESH_TIME seconds have passed by
		// the local clock. A last refresh time in the future gives a negative span and also counts
		// as fresh.
		if( (now - lastUpdate).TotalSeconds < NobDefine.Constant.MAX_RANK_REFRESH_TIME ) {
			Draw();
			return;
		}
		
		////////////////////////////////////////////////////////////////////////
		/// 서버에 요청 전송
		////////////////////////////////////////////////////////////////////////
		
		Request req = new Request();
		
		req.command						= Request.Command.GET_PVP_LIST;
		req.get_pvp_list				= new Request.GetPvpList();
		req.get_pvp_list.type			= m_curType;
				
		// Each branch passes one handler for both callbacks, and that handler checks res.result
		// itself.
		if(m_curType == Define.PvpListType.FRIEND) {
			Singleton<NetWork.NetworkManager>.Instance.Send
				(req, OnReceiveFriendGetData, OnReceiveFriendGetData, true);
		}
		else { 
			Singleton<NetWork.NetworkManager>.Instance.Send
				(req, OnReceiveGetData, OnReceiveGetData, true);
		}
	}
	
	/// <summary>
	/// On success, caches the list under m_curType and redraws from the cache. On failure, shows
	/// the result code as a toast and leaves the slots as they were.
	/// </summary>
	private void OnReceiveGetData(Response res)
	{
		if( res.result == Response.Result.SUCCESS ) {
			Singleton<WorldData>.Instance.m_rankData.UpdatePvpRankInfo(m_curType, res.get_pvp_list.pvp_info);
			Draw();
		}
		else {
			// ERROR
			CommonMsgBox.ShowToastMessage(res.result.ToString());
			return;			
		}
	}
	
	private void OnReceiveFriendGetData(Response res)
	{
		if( res.result == Response.Result.SUCCESS ) {
			List<Common.PVPListInfo> p_info = res.get_pvp_list.pvp_info;
			
			// Sorts by pvp_point descending, with ties by user_id ascending. For example, points
			// 900, 1200 and 900 with ids 7, 3 and 2 become 1200 (id 3), 900 (id 2) and 900 (id 7),
			// ranked 1, 2 and 3.
			p_info.Sort(delegate(Common.PVPListInfo x, Common.PVPListInfo y) {
				if(x.pvp_point.Equals(y.pvp_point)) {
					return x.user_id.CompareTo(y.user_id);
				}
				return y.pvp_point.CompareTo(x.pvp_point);
			});
			
			for(int i = 0; i < p_info.Count; i++) {
				// Writes the rank into the response objects; SetSlot also receives i + 1.
				p_info[i].rank = i+1;
			} // For
			
			for( int i = 0 ; i < MAX_SLOT_COUNT ; ++i ) {
				if( i < p_info.Count ) {
					m_slotList[i].SetSlot	(p_info[i], m_curType, i + 1);
					m_slotList[i].SetActive	(true);
				}
				else {
					m_slotList[i].SetActive	(false);
				}
			}
			
			m_grid		.Reposition	();
			m_scrollView.ResetPosition();
		}
		else {
			// ERROR
			CommonMsgBox.ShowToastMessage(res.result.ToString());
			return;			
		}		
	}
	
	/// <summary>
	/// Redraws from whatever WorldData holds for m_curType, hides the slots past the list end, then
	/// repositions the grid and resets the scroll view.
	/// </summary>
	private void Draw()
	{
		////////////////////////////////////////////////////////////////////////
		/// 레퍼런스 받아서 그리기
		////////////////////////////////////////////////////////////////////////
		
		List<Common.PVPListInfo>	pInfoList = Singleton<WorldData>.Instance.m_rankData.GetPvpRankList(m_curType);
		
		for( int i = 0 ; i < MAX_SLOT_COUNT ; ++i ) {
			if( i < pInfoList.Count ) {
				m_slotList[i].SetSlot(pInfoList[i], m_curType, i + 1);
				m_slotList[i].SetActive(true);
			}
			else {
				m_slotList[i].SetActive(false);
			}
		}
		
		m_grid		.Reposition	();
		m_scrollView.ResetPosition();
	}
	
	////////////////////////////////////////////////////////////////////////
	/// 콜백 리스너
	////////////////////////////////////////////////////////////////////////
	
	private void OnClickTotalBtn(GameObject obj)
	{
		//Toggle LabelColor
		m_totalBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_friendBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_defenseBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
				
		if(isToggleSound) {
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
		}
		
		if(!isToggleSound) {
			isToggleSound = true;
		}
		
		SetRankList(noblesse.Define.PvpListType.TOTAL);
	}
	
	private void OnClickFriendBtn(GameObject obj)
	{
		//Toggle LabelColor
		m_totalBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_friendBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_defenseBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
				
		if(isToggleSound) {
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
		}
		
		if(!isToggleSound) {
			isToggleSound = true;
		}
		
		SetRankList(noblesse.Define.PvpListType.FRIEND);
	}

	private void OnClickDefenseBtn(GameObject obj)
	{
		//Toggle LabelColor
		m_totalBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_friendBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_defenseBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
				
		if(isToggleSound) {
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
		}
		
		if(!isToggleSound) {
			isToggleSound = true;
		}
		
		SetRankList(noblesse.Define.PvpListType.DEFENSE);
	}
	
	private void SetRankList(noblesse.Define.PvpListType type)
	{
		// Reselecting the current tab skips the refresh-time check and only redraws the cached
		// data.
		if( m_curType.Equals(type) ) {
			Draw();
			return;
		}
		
		m_curType = type;
		GetDataAndDraw();
	}
}
