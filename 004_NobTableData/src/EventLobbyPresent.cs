/*
 * Shows the player's gift mailbox as five tabs, one per present type. It fetches posts from the
 * server, splits them by type into per-tab lists and draws the chosen tab into a pooled grid of
 * PresentInfoData slots. A GET_POST_LIST reply rebuilds the post data in WorldData's player data,
 * refreshes the per-tab lists and new-icons, then redraws the current tab through
 * OnMovePresentMenu and showGrid. Receiving all sends the uids of the visible rows, and on success
 * the rewards are applied locally and the list is fetched again. A refresh button asks the server
 * to push rewards, then starts a cooldown that CalculateLeftTime counts down. UiInit must run
 * first, since Init creates the lists, finds every widget and sets the static instance.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using NobTableData;
using NetWork;
using noblesse;

public class EventLobbyPresent : WindowBase
{
	public static readonly int SEND_POST_SECOUNDTIME = 30;

    /// <summary>
    /// Set in Init and cleared in OnDestroy, so it is null until UiInit has run and again once the
    /// window is destroyed.
    /// </summary>
    public static EventLobbyPresent instance;

	// 사운드 체크
	bool isToggleSound = false;

	private Transform m_transform;
	private PresentInfoData m_presentPrefab;
	// 스크롤 뷰
	private UIScrollView m_scrollView;
	private UIGrid m_grid;
	// 선물 프리팹 리스트
	private List<PresentInfoData> childPrefabs = new List<PresentInfoData>();
	
	// 선물 카운트 라벨
	private UILabel m_CountLabel;
	// 일괄 받기 버튼
	private NoblessButton m_allreceiveButton;
	// 우편 토글
	private NoblessToggle m_toggleSocialPoint;
	private NoblessToggle m_toggleTicket;
	private NoblessToggle m_toggleGoods;
	// Hero & 아이템 토글 
	private NoblessToggle m_toggleItems;
	// BuffItem 토글
	private NoblessToggle m_toggleBuffItems;

    //도움말버튼
    private NoblessButton m_btnHelp;
    //닫기
    private NoblessButton m_btnClose;
    //새로고침
    private NoblessButton m_btnRefresh;

	private int m_timeoutCount = 0;
	/// <summary>
	/// The tab shown last. FriendPoint also serves as the value that makes Show pick a tab by
	/// itself, and Close resets to it.
	/// </summary>
	private NobDefine.PRESENT_TYPE m_curType = NobDefine.PRESENT_TYPE.FriendPoint;
	/// <summary>
	/// Refers to one of the five per-type lists, chosen in showGrid, so sorting or reordering it
	/// changes that per-type list as well.
	/// </summary>
	private List<PresentData> postList;
	/// <summary>
	/// The per-type lists are replaced by what GetPostByType returns on each post-list reply and in
	/// UpdateUI. They are created empty in Init so that Show and showGrid can read them before the
	/// first reply.
	/// </summary>
	private List<PresentData> socialPoint_List;
	private List<PresentData> ticket_List;
	private List<PresentData> goods_List;
	private List<PresentData> hero_Stone_List;
	private List<PresentData> buff_Item_List;

	// new Icon
	private UISprite m_spNew_Social;
	private UISprite m_spNew_Ticket;
	private UISprite m_spNew_Goods;
	private UISprite m_spNew_HeroAndItem;
	private UISprite m_spNew_BuffItem;


	/// <summary>
	/// Starts true so the first StartGetPostList always asks the server. It is set back to true
	/// after a receive or a pushed refresh to force the next fetch.
	/// </summary>
	private bool b_isRefresh = true;
	public bool IsRefresh{ get{ return b_isRefresh; } set{ b_isRefresh = value; } }

	public override void UiInit ()
	{
		base.UiInit ();
		Init();
	}
	
	/// <summary>
	/// A redraw here means a new fetch; the tab itself is redrawn only when the reply reaches
	/// OnGetPostList.
	/// </summary>
	protected override void Draw ()
	{
		base.Draw ();

		UpdatePresentList();
	}

	/// <summary>
	/// Seconds left of the refresh cooldown as computed in CalculateLeftTime. It can be zero or
	/// negative once the cooldown has passed.
	/// </summary>
	int RefreshRemainTime = 0;
	
	/// <summary>
	/// Picks the tab to open. When m_curType is FriendPoint (the default, or after Close), it takes
	/// the first type with posts in the order Item, FriendPoint, ActionPoint, GoodsPoint, BuffItem,
	/// falling back to the friend point tab. For example, with no item or friend point posts but
	/// two ticket posts, the ticket tab opens. Otherwise the last shown tab is clicked again. The
	/// counts come from locally held player data, not from a new request.
	/// </summary>
	public override void Show ()
	{
		base.Show ();
		// Reset so the first showGrid after opening only arms the flag instead of playing the tap
		// sound.
		isToggleSound = false; // Email 알림 시 이부분이 true가 되어 최초 진입 시 효과음이 반영되지 않음
	
		// Character Setting
		LobbyUIManager.Instance.characterObjectManager.ClearCharacter();

		if(m_curType == NobDefine.PRESENT_TYPE.FriendPoint) {
			if(Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.Item).Count > 0) {
				m_toggleItems.NobOnClick(false);
			}
			else if(Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.FriendPoint).Count > 0) {
				m_toggleSocialPoint.NobOnClick(false);
			}
			else if(Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.ActionPoint).Count > 0) {
				m_toggleTicket.NobOnClick(false);
			}
			else if(Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.GoodsPoint).Count > 0) {
				m_toggleGoods.NobOnClick(false);
			}
			else if(Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.BuffItem).Count > 0) {
				m_toggleBuffItems.NobOnClick(false);
			}
			else {
				m_toggleSocialPoint.NobOnClick(false);
			}
		}
		else if(m_curType == NobDefine.PRESENT_TYPE.GoodsPoint) {
			m_curType = NobDefine.PRESENT_TYPE.GoodsPoint;
			m_toggleGoods.NobOnClick(false);
		}
		else if(m_curType == NobDefine.PRESENT_TYPE.ActionPoint) {
			m_curType = NobDefine.PRESENT_TYPE.ActionPoint;
			m_toggleTicket.NobOnClick(false);
		}
		else if(m_curType == NobDefine.PRESENT_TYPE.Item) {
			m_curType = NobDefine.PRESENT_TYPE.Item;
			m_toggleItems.NobOnClick(false);
		}
		else if(m_curType == NobDefine.PRESENT_TYPE.BuffItem) {
			m_curType = NobDefine.PRESENT_TYPE.BuffItem;
			m_toggleBuffItems.NobOnClick(false);
		}
	}

	public override void Close ()
	{
		// Put back to FriendPoint so the next Show runs the same automatic pick again,
		// whichever tab was shown.
		m_curType = NobDefine.PRESENT_TYPE.FriendPoint;
		base.Close ();
	}

	/// <summary>
	/// Clears the static instance so it no longer refers to this destroyed window, and empties the
	/// slot pool list.
	/// </summary>
	private void OnDestroy ()
	{
		m_presentPrefab = null;
		childPrefabs.Clear();

		instance = null;
	}

	#region Private Method

	/// <summary>
	/// Sets the per-type lists, the static instance, the slot prefab and every widget reference,
	/// and InitComponent ends by sending the first post-list request. The slot prefab is kept only
	/// if the load returns a GameObject, and AddSlot needs it.
	/// </summary>
	private void Init ()
	{
		socialPoint_List = new List<PresentData>();
		ticket_List = new List<PresentData>();
		goods_List = new List<PresentData>();
		hero_Stone_List = new List<PresentData>();
		buff_Item_List = new List<PresentData>();

		instance = this;

		m_transform = transform;
		m_transform.GetComponent<UIPanel>().depth = 72;

		GameObject presentPrefab = ResourcesLoader.Load("UI/Present/PresentChild") as GameObject;
		if( presentPrefab != null ) {
			m_presentPrefab = presentPrefab.GetComponent<PresentInfoData>();
		}

		m_scrollView = m_transform.transform.FindChild("ScrollView").GetComponent<UIScrollView>();
		m_grid = m_scrollView.transform.FindChild("Grid").GetComponent<UIGrid>();
		m_CountLabel = m_transform.transform.FindChild("BG_Count/PresentCount").GetComponent<UILabel>();
		
        m_btnHelp = m_transform.FindChild("btnHelp").GetComponent<NoblessButton>();
        // Buttons call their handler by name on this GameObject. closeWindow, OnRefresh,
        // ShowHelpUI and StartPresentReceive are reached only through these strings, so renaming
        // them means changing the strings too.
        m_btnHelp.setMethod(gameObject, "ShowHelpUI", "", "");

		m_btnClose = m_transform.FindChild("btnClose").GetComponent<NoblessButton>();
		m_btnClose.setMethod(gameObject, "closeWindow", "", "");

		m_btnRefresh = m_transform.FindChild("Btn_Refresh").GetComponent<NoblessButton>();
		m_btnRefresh.setMethod(gameObject, "OnRefresh", "", "");
		(m_btnRefresh.transform.FindChild("timer").GetComponent<UILabel>().text) = LanguageManager.GetText("UiText_575");
		
		InitComponent();
	}


    public void UpdatePresentList()
    {
        // 갱신시 서버에 데이터를 요청해서 갱신
        StartGetPostList();
    }

	// UI 토글 On체크
	private void uiToggleOnChange(NoblessToggle toggle, GameObject obj)
	{
		// Registers showGrid, looked up by name, on the toggle's onChange with the toggle's own
		// GameObject as its single parameter, so showGrid can tell which tab fired.
		EventDelegate.Parameter param;
		param = new EventDelegate.Parameter();
		param.obj = obj;
		EventDelegate eventDelegate;
		eventDelegate = new EventDelegate(this, "showGrid");
		eventDelegate.parameters[0] = param;
		EventDelegate.Add(toggle.onChange, eventDelegate);
	}

	/// <summary>
	/// Finds the all-receive button and each tab with its new-icon, hides every new-icon until the
	/// first reply, hooks each tab to showGrid, and only then sends the first request.
	/// </summary>
	private void InitComponent() {
		m_allreceiveButton = m_transform.FindChild("Button_AllReceive").GetComponent<NoblessButton>();
		m_allreceiveButton.setMethod(gameObject, "StartPresentReceive", "", "");

		m_toggleSocialPoint = m_transform.FindChild("Menu/Toggle_SocialPoint").GetComponent<NoblessToggle>();
		m_spNew_Social = m_transform.FindChild("Menu/Toggle_SocialPoint/NewIcon").GetComponent<UISprite>();
		m_spNew_Social.gameObject.SetActive(false);

		m_toggleTicket = m_transform.FindChild("Menu/Toggle_Ticket").GetComponent<NoblessToggle>();
		m_spNew_Ticket = m_transform.FindChild("Menu/Toggle_Ticket/NewIcon").GetComponent<UISprite>();
		m_spNew_Ticket.gameObject.SetActive(false);

		m_toggleGoods = m_transform.FindChild("Menu/Toggle_Goods").GetComponent<NoblessToggle>();
		m_spNew_Goods = m_transform.FindChild("Menu/Toggle_Goods/NewIcon").GetComponent<UISprite>();
		m_spNew_Goods.gameObject.SetActive(false);

		m_toggleItems = m_transform.FindChild("Menu/Toggle_Items").GetComponent<NoblessToggle>();
		m_spNew_HeroAndItem = m_transform.FindChild("Menu/Toggle_Items/NewIcon").GetComponent<UISprite>();
		m_spNew_HeroAndItem.gameObject.SetActive(false);
		
		m_toggleBuffItems = m_transform.FindChild("Menu/Toggle_BuffItem").GetComponent<NoblessToggle>();
		m_spNew_BuffItem = m_transform.FindChild("Menu/Toggle_BuffItem/NewIcon").GetComponent<UISprite>();
		m_spNew_BuffItem.gameObject.SetActive(false);
		
		uiToggleOnChange(m_toggleSocialPoint, m_toggleSocialPoint.gameObject);
		uiToggleOnChange(m_toggleTicket, m_toggleTicket.gameObject);
		uiToggleOnChange(m_toggleGoods, m_toggleGoods.gameObject);
		uiToggleOnChange(m_toggleItems, m_toggleItems.gameObject);
		uiToggleOnChange(m_toggleBuffItems, m_toggleBuffItems.gameObject);

		StartGetPostList();
	}

	void closeWindow()
	{
		LobbyUIManager.Instance.CloseWindow();
	}

	/// <summary>
	/// Sends GET_POST_LIST when IsRefresh forces it (clearing the flag) or when the player data
	/// reports a post update. Otherwise it does nothing and the grid keeps its rows. Both paths use
	/// OnGetPostList as the reply handler.
	/// </summary>
	public void StartGetPostList() {
		if(IsRefresh) {
			IsRefresh = false;

			Request request = new Request();
			request.command = Request.Command.GET_POST_LIST;
			Singleton<NetworkManager>.Instance.Send(request, OnGetPostList, null, true);
		}
		else {
			if(Singleton<WorldData>.Instance.m_playerData.CheckUpdate.post_update) {
				Request request = new Request();
				request.command = Request.Command.GET_POST_LIST;
				Singleton<NetworkManager>.Instance.Send(request, OnGetPostList, null, true);
			}
		}
	}

	/// <summary>
	/// Rebuilds all post data from the reply, whichever tab is open, so posts taken or removed
	/// elsewhere drop out. Each server entry becomes a PresentData keyed by post_uid, with category
	/// and mail type cast to the game's enums.
	/// </summary>
	void OnGetPostList(Response res) {
		// 타입구분없이 비우고 새롭게 생성
		Singleton<WorldData>.Instance.m_playerData.ClearPostData();
		
		for (int i=0; i<res.get_post_list.post_info.Count; i++) {
			PresentData item = new PresentData();
			item.dataIndex = res.get_post_list.post_info[i].post_uid;
			item.send_nick = res.get_post_list.post_info[i].send_nick;
			item.tableIndex = res.get_post_list.post_info[i].item_id;
			item.category = (NobDefine.ITEM_CATEGORY)res.get_post_list.post_info[i].category;
			item.count = res.get_post_list.post_info[i].count;
			item.mailType = (NobDefine.PRESENT_CATEGORY)res.get_post_list.post_info[i].mail_type;
			item.remainTime = res.get_post_list.post_info[i].remain_time;
			// The title is derived from category and item id, not sent by the server.
			item.sendType = Util.GetPostTypeTitle(item.category, item.tableIndex);
			item.sendMsg = res.get_post_list.post_info[i].msg; // 발신인 메세지

			Singleton<WorldData>.Instance.m_playerData.AddPostData(item);
		}

		// The per-type lists are then re-read from player data. Each tab's new-icon is shown when
		// its list is non-empty, and the top menu's post icon is shown when any post remains.
		socialPoint_List.Clear(); ticket_List.Clear(); goods_List.Clear(); hero_Stone_List.Clear();
		socialPoint_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.FriendPoint);
		ticket_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.ActionPoint);
		goods_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.GoodsPoint);
		hero_Stone_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.Item);
		buff_Item_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.BuffItem);
		
		m_spNew_Social.gameObject.SetActive((socialPoint_List.Count == 0) ? false : true);
		m_spNew_Ticket.gameObject.SetActive((ticket_List.Count == 0) ? false : true);
		m_spNew_Goods.gameObject.SetActive((goods_List.Count == 0) ? false : true);
		m_spNew_HeroAndItem.gameObject.SetActive((hero_Stone_List.Count == 0) ? false : true);
		m_spNew_BuffItem.gameObject.SetActive((buff_Item_List.Count == 0) ? false : true);

		LobbyUIManager.Instance.topMenu.SetPostIcon(	Singleton<WorldData>.Instance.m_playerData.GetPostCount() == 0 ? false : true);
		
		// Redraws whichever tab was open, so a refresh keeps the same tab on screen.
		OnMovePresentMenu(m_curType);
	}
	
	/// <summary>
	/// Maps a present type to its tab GameObject and draws it straight through showGrid, without
	/// setting any toggle's checked state. Any other type falls back to the friend point tab.
	/// </summary>
	public void OnMovePresentMenu(NobDefine.PRESENT_TYPE type)
	{
		GameObject toggleObj = m_toggleSocialPoint.gameObject;
		if(type == NobDefine.PRESENT_TYPE.FriendPoint) {
			toggleObj = m_toggleSocialPoint.gameObject;		
		}
		else if(type == NobDefine.PRESENT_TYPE.GoodsPoint) {
			toggleObj = m_toggleGoods.gameObject;			
		}
		else if(type == NobDefine.PRESENT_TYPE.Item) {
			toggleObj = m_toggleItems.gameObject;	
		}
		else if(type == NobDefine.PRESENT_TYPE.ActionPoint) {
			toggleObj = m_toggleTicket.gameObject;			
		}
		else if(type == NobDefine.PRESENT_TYPE.BuffItem) {
			toggleObj = m_toggleBuffItems.gameObject;			
		}
		showGrid(toggleObj);
	}
	
	/// <summary>
	/// Draws one tab: it picks the list by toggle, grows the slot pool to fit, orders the list,
	/// fills the first count slots and hides the rest. An unknown toggle logs an error and shows
	/// friend points.
	/// </summary>
	public void showGrid(GameObject obj)
	{
		// The first call after Show only arms the sound, so the automatic tab choice on opening is
		// silent and later tab changes play the tap.
		if(isToggleSound == true) {
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0f, 1f);
		}
		else {
			isToggleSound = true;
		}

		NoblessToggle toggle = obj.GetComponent<NoblessToggle>();
		if(toggle == m_toggleSocialPoint) {
			m_curType = NobDefine.PRESENT_TYPE.FriendPoint;
			postList = socialPoint_List;
		}
		else if(toggle == m_toggleGoods) {
			m_curType = NobDefine.PRESENT_TYPE.GoodsPoint;
			postList = goods_List;
		}
		else if(toggle == m_toggleItems) {
			m_curType = NobDefine.PRESENT_TYPE.Item;
			postList = hero_Stone_List;
		}
		else if(toggle == m_toggleTicket) {
			m_curType = NobDefine.PRESENT_TYPE.ActionPoint;
			postList = ticket_List;
		}
		else if(toggle == m_toggleBuffItems) {
			m_curType = NobDefine.PRESENT_TYPE.BuffItem;
			postList = buff_Item_List;
		}	
		else {
			Debuger.LogError("undefined toggle");
			m_curType = NobDefine.PRESENT_TYPE.FriendPoint;
			postList = socialPoint_List;
		}

		// Every tab's label color is recomputed, since the checked tab may have changed.
		m_toggleGoods.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggleItems.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggleTicket.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggleSocialPoint.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggleBuffItems.GetComponent<UIToggleChangeLabelColor>().invalidate();

		// The all-receive button is offered only on the three point tabs. Item and buff item posts
		// are taken through each slot's own receive button.
		if( (m_curType == NobDefine.PRESENT_TYPE.Item) || (m_curType == NobDefine.PRESENT_TYPE.BuffItem)) {
			m_allreceiveButton.gameObject.SetActive(false);
		}
		else {
			m_allreceiveButton.gameObject.SetActive(true);
		}

		resetGrid();
		
		// Rows are capped at MAX_PRESENT_SHOW_COUNT. With 45 posts and a cap of 30, only the first
		// 30 after ordering are filled and the label reads 30/30.
		int count = Mathf.Min(postList.Count, NobDefine.Constant.MAX_PRESENT_SHOW_COUNT);
		AddSlot(count);

		// tutorial 이전 Daily퀘스트로 받았던 선물이 있다면 다시 맨 위로오도록

		if( (!Singleton<TutorialManager>.Instance.IsAllComplete()) && (m_curType == NobDefine.PRESENT_TYPE.Item) ) {
			// While the tutorial is unfinished, the Item tab is not sorted. Instead the first post
			// whose tableIndex is 10693 is moved to the top, and the rest keep their current
			// order.
			PresentData id_30036_present = null;
			for(int i=0; i<postList.Count; i++) {
				if((postList[i].tableIndex).Equals(10693)) {
					id_30036_present = postList[i];
					postList.RemoveAt(i);
					break;
				}
			}

			if(id_30036_present != null) {
				postList.Insert(0, id_30036_present);
			}
		}
		else {
			// On all other tabs, and once the tutorial is complete, posts are ordered by ascending
			// remainTime, smallest first.
			postList.Sort( (PresentData p1, PresentData p2) => {return p1.remainTime.CompareTo(p2.remainTime); } );
		}
		// Rebuilt to hold the post_uid of each visible row, which is exactly the set all-receive
		// sends.
		list_curmenuPresent.Clear();
		
		for(int i = 0; i < count; i++)
		{
			list_curmenuPresent.Add(postList[i].dataIndex);
			// 프리팹 로드 후 프리팹에 데이터 넣기
			PresentInfoData itemInfo = childPrefabs[i] as PresentInfoData;
			itemInfo.gameObject.SetActive(true);
			PresentInfoData presentInfoData = itemInfo.GetComponent<PresentInfoData>();
			presentInfoData.setData(postList[i]);
		}
		
		// Pooled slots past count are cleared and hidden rather than destroyed, so a longer tab
		// reuses them later.
		for(int i = count; i < childPrefabs.Count; i++)
		{
			PresentInfoData childprobj = childPrefabs[i] as PresentInfoData;
			childprobj.setData(null);
			childprobj.gameObject.SetActive(false);
		}
		
		m_CountLabel.text = Util.CombineString(count.ToString(), "/", NobDefine.Constant.MAX_PRESENT_SHOW_COUNT.ToString());
		
		// After filling, the grid is laid out again and the scroll view returns to the top.
		m_grid.Reposition();
		m_scrollView.ResetPosition();
		m_scrollView.verticalScrollBar.value = 0;
	}
	
	/// <summary>
	/// Only grows the pool: it instantiates copies of the slot prefab under the grid until there
	/// are count slots and never removes any. New slots start hidden at unit scale and zero local
	/// position. Each slot's receive button calls StartPresentReceive on that slot's own
	/// PresentInfoData object, not on this window.
	/// </summary>
	private void AddSlot(int count)
	{
		Transform prefabTransform = m_presentPrefab.transform;
		
		for(int i = childPrefabs.Count; i < count; i++)
		{
			Transform childTransform = Instantiate(prefabTransform) as Transform;
			PresentInfoData childprobj = childTransform.GetComponent<PresentInfoData>();
			childPrefabs.Add(childprobj);
			
			childTransform.parent = m_grid.transform;
			childTransform.localScale = Vector3.one;
			childTransform.localPosition = Vector3.zero;
			childTransform.gameObject.SetActive(false);

			childprobj.Init();
			
			NoblessButton receiveButton = childTransform.FindChild("ButtonReceive").GetComponent<NoblessButton>();
			receiveButton.setMethod(childprobj.GetComponent<PresentInfoData>().gameObject, "StartPresentReceive", "", "");
		}
		m_grid.Reposition();
	}
	
	/// <summary>
	/// Clears and hides every pooled slot; showGrid then reactivates only the ones it needs.
	/// </summary>
	private void resetGrid()
	{
		for(int i = 0; i < childPrefabs.Count; i++)
		{
			PresentInfoData childprobj = childPrefabs[i] as PresentInfoData;
			childprobj.setData(null);
			childprobj.gameObject.SetActive(false);
		}
	}
	#endregion
	
	#region UI Update Method
	/// <summary>
	/// Refreshes the per-type lists, new-icons, count label and top-menu icon from local player
	/// data without asking the server. OnPresentReceive calls it right after removing the received
	/// posts.
	/// </summary>
	public void UpdateUI()
	{
		socialPoint_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.FriendPoint);
		ticket_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.ActionPoint);
		goods_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.GoodsPoint);
		hero_Stone_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.Item);
		buff_Item_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.BuffItem);

		m_spNew_Social.gameObject.SetActive((socialPoint_List.Count == 0) ? false : true);
		m_spNew_Ticket.gameObject.SetActive((ticket_List.Count == 0) ? false : true);
		m_spNew_Goods.gameObject.SetActive((goods_List.Count == 0) ? false : true);
		m_spNew_HeroAndItem.gameObject.SetActive((hero_Stone_List.Count == 0) ? false : true);
		
		// The count here is the number of child transforms under the grid.
		m_CountLabel.text = Util.CombineString(m_grid.transform.childCount.ToString(), "/", NobDefine.Constant.MAX_PRESENT_SHOW_COUNT.ToString());
		
		m_grid.Reposition();
		m_scrollView.ResetPosition();
		
		LobbyUIManager.Instance.topMenu.SetPostIcon(	Singleton<WorldData>.Instance.m_playerData.GetPostCount() == 0 ? false : true);
	}

	#endregion
	
	#region Networks
	/// <summary>
	/// Holds the post_uid values of the rows showGrid drew for the current tab; StartPresentReceive
	/// sends this list.
	/// </summary>
	public List<int> list_curmenuPresent = new List<int>();

	//#. 일괄수령을 할때 서버에 보낼 값들을 미리 받아 놓음
	private void StartPresentReceive() {
		// With no visible rows, nothing is sent.
		if(list_curmenuPresent.Count == 0) {
			return;
		}

		Request req = new Request();
		req.command = Request.Command.GET_POST_ITEM;
		req.get_post_item = new Request.GetPostItem();

		// The open tab decides the server post type. Friend points, tickets and goods each have
		// their own type, while Item and BuffItem both send REGULAR. Any other type is logged and
		// nothing is sent.
		noblesse.Define.GetPostType type;
		if(m_curType == NobDefine.PRESENT_TYPE.FriendPoint) {
			type = noblesse.Define.GetPostType.SOCIAL_POINT;
		}
		else if(m_curType == NobDefine.PRESENT_TYPE.ActionPoint) {
			type = noblesse.Define.GetPostType.ACTIVE_POINT;
		}
		else if(m_curType == NobDefine.PRESENT_TYPE.GoodsPoint) {
			type = noblesse.Define.GetPostType.GOODS_POINT;
		}
		else if(m_curType == NobDefine.PRESENT_TYPE.Item || m_curType == NobDefine.PRESENT_TYPE.BuffItem) {
			type = noblesse.Define.GetPostType.REGULAR;
		}
		else {
			Debuger.LogError("Not Found Post Type == " + m_curType);
			return;
		}

		req.get_post_item.type = type;
		// Only the uids shown in the grid are sent, so posts beyond the display cap stay in the
		// mailbox.
		req.get_post_item.get_uids.AddRange(list_curmenuPresent);
		Singleton<NetworkManager>.Instance.Send(req, OnPresentReceive, null, true);
	}
	
	/// <summary>
	/// On success it forces the next fetch, empties the grid, removes both received and deleted
	/// uids from player data, applies rewards locally, shows the reward popup, then fetches and
	/// redraws. A result other than success is ignored.
	/// </summary>
	private void OnPresentReceive(Response res) {
		if(res.result == Response.Result.SUCCESS) {
			IsRefresh = true;
			// 선물을 새로 고침하여 알아서 추가 되도록
			resetGrid();
			
			m_CountLabel.text = "0/" + NobDefine.Constant.MAX_PRESENT_SHOW_COUNT;
			
			for (int i = 0; i < res.get_post_item.get_uids.Count; i++) {
				Singleton<WorldData>.Instance.m_playerData.RemovePostData (res.get_post_item.get_uids[i]);
			}

			for (int i = 0; i < res.get_post_item.del_uids.Count; i++) {
				Singleton<WorldData>.Instance.m_playerData.RemovePostData (res.get_post_item.del_uids[i]);
			}

			LobbyUIManager.Instance.topMenu.SetPostIcon(	Singleton<WorldData>.Instance.m_playerData.GetPostCount() == 0 ? false : true);
			
			List<noblesse.Common.ItemInfo> itemList = res.get_post_item.reward_list;
			// Rewards are applied locally only for plain items; character rewards and entries with
			// a nonzero item_uid are logged and skipped. Stamina and Ticket items go to action
			// point data and every other category goes to currency, keyed by the item table's
			// type.
			for(int i = 0; i < itemList.Count; i++)
			{
				// 케릭터도 아니고 개별 블러드스톤 또한 아님(그러니까 일반 아이템의 경우)
				if(itemList[i].is_character == true) {
					Debuger.LogError("All Receive Get Not Character!!");
					continue;
				}
				if(itemList[i].item_uid != 0) {
					Debuger.LogError("All Receive Get Not BloodStone!!");
					continue;
				}
				NobTableData.ItemTableData item = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(itemList[i].item_id);

				if(item.category == NobDefine.ITEM_CATEGORY.Stamina || item.category == NobDefine.ITEM_CATEGORY.Ticket) {
					Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData (item.type, itemList[i].item_cnt);
				}
				else {
					Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency (item.type, itemList[i].item_cnt);				
				}
			}
			
			// 모두 받기 버튼을 클릭 했을때만 팝업을 띄어줌
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, itemList, LanguageManager.GetText("UiText_612"), string.Empty);

			//#. 선물함을 열때 리스트 몇개있는지에 대한 정보가 필요함
			UpdatePresentList();

			// UpdatePresentList only sends a request, so UpdateUI refreshes icons and the label
			// from local data right away, before that reply redraws the tab.
			UpdateUI();
		}
	}

	/// <summary>
	/// Counts the refresh cooldown down. PresentRefreshTime holds the realtimeSinceStartup second
	/// at which refresh is allowed again; a value of 400 read at 250 seconds leaves 150, which the
	/// timer label shows through Util.GetTimeStringMMSS. At zero or below, or when no time is set
	/// or refresh is already allowed, it marks refresh allowed and restores the label's refresh
	/// text.
	/// </summary>
	public void CalculateLeftTime() {
		if(Singleton<WorldData>.Instance.m_playerData.PresentRefreshTime > 0 && !Singleton<WorldData>.Instance.m_playerData.IsPresentRefresh) {
			Singleton<WorldData>.Instance.m_playerData.IsPresentRefresh = false;

			int tickTime = (int)Time.realtimeSinceStartup;
			int playTime = Singleton<WorldData>.Instance.m_playerData.PresentRefreshTime;
			RefreshRemainTime = playTime - tickTime;
			if (RefreshRemainTime <= 0) {
				Singleton<WorldData>.Instance.m_playerData.IsPresentRefresh = true;
				(m_btnRefresh.transform.FindChild("timer").GetComponent<UILabel>().text) = LanguageManager.GetText("UiText_575");//Refresh
			}
			else {
				(m_btnRefresh.transform.FindChild("timer").GetComponent<UILabel>().text) = Util.GetTimeStringMMSS (RefreshRemainTime);
			}
		}
		else {
			Singleton<WorldData>.Instance.m_playerData.IsPresentRefresh = true;
			(m_btnRefresh.transform.FindChild("timer").GetComponent<UILabel>().text) = LanguageManager.GetText("UiText_575");//Refresh
		}
	}

	/// <summary>
	/// Asks the server to push item rewards only once the cooldown has passed, and shows a toast
	/// otherwise. The same handler is passed for both reply callbacks, so ReceivePushItemReward
	/// must check the result.
	/// </summary>
	void OnRefresh () {
		if(Singleton<WorldData>.Instance.m_playerData.IsPresentRefresh) {
			Request request = new Request();
			request.command = Request.Command.PUSH_ITEM_REWARD;
			Singleton<NetworkManager>.Instance.Send(request, ReceivePushItemReward, ReceivePushItemReward, true);
		}
		else {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_870"));
			return;
		}
	}
	
	/// <summary>
	/// On success it starts a new cooldown of PRESENT_REFRESH_TIME seconds from now, sets the guild
	/// data's refresh flag and calls Draw with IsRefresh set, so the post list is fetched again. On
	/// failure the result code is shown as a toast.
	/// </summary>
	private void ReceivePushItemReward(Response res) {
		if(res.result == Response.Result.SUCCESS) {
			// 즉시 리프레쉬 하지 않고, 일정 시간마다 리프레쉬 가능하도록
			Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh = true;
			Singleton<WorldData>.Instance.m_playerData.IsPresentRefresh = false;
			Singleton<WorldData>.Instance.m_playerData.PresentRefreshTime = NobDefine.Constant.PRESENT_REFRESH_TIME + (int)Time.realtimeSinceStartup;
			IsRefresh = true;
			Draw();
		}
		else {
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}
	
	private void ShowHelpUI()
	{
		Util.CafeLinkHelp(7, 5);
	}
	#endregion


	#region 튜토리얼에서 사용
	/// <summary>
	/// Returns the first pooled slot whose post has the given tableIndex, or null. An index of zero
	/// or below never matches, and hidden slots are searched as well.
	/// </summary>
	public PresentInfoData FindSlotByItemIndex(int itemIndex)
	{
		for(int i = 0; i < childPrefabs.Count; i++)
		{
			if(itemIndex > 0 && childPrefabs[i].m_presentData.tableIndex.Equals(itemIndex))
			{
				return childPrefabs[i];
			}
		}
		
		return null;
	}
	#endregion
}
