using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using NetWork;

public class WindowFriendList : WindowBase {
	public static WindowFriendList Instance;
	public enum TAB_MODE{
        None,
        myList,     //나의 리스트
        recived,    //받은 신청
        sended,     //보낸 신청
        find,       //찾기
		Max
	}

	public static TAB_MODE m_CurMode = TAB_MODE.myList;
	private bool isToggleSound = false;

	//친구가 볼수있는 유저방문을 위한 프로퍼티
	private FriendInfo m_visitFriendInfo =null;

	private UIScrollView m_scrollView;
	private UIGrid m_grid;
	private List<FriendListItemRenderer> m_items;

	//Tab
	private NoblessToggle btnMyList;
	private NoblessToggle btnrecived;
	private NoblessToggle btnSended;
	private NoblessToggle btnFind;

	private UIToggleAddOn[] m_toggles;
	private UISprite m_spNewIcon;

	//Title
	private GameObject m_title;
	private UILabel lbTitle;
	private NoblessButton btnSort;							//정렬버튼
	private NoblessButton btnAllSend;						//하트 버튼
	private UILabel lbFriendCnt;							//친구숫자
	private NoblessButton btnSearchRefresh;					//찾기새로고침
	private UIInput inputFind;								//찾기

	private List<noblesse.Common.FriendInfo> recommendList;
	private bool isDescending = true;				//정렬 Bool
	private readonly int RECOMMEND_MAX = 20;		//추천친구 개수

	private class FriendCommandPack{
		public noblesse.Define.FriendCommand command;
		public FriendInfo info;
	}

	private FriendCommandPack curCommand;
	private NoblessButton m_btnHelp;
	private string m_friendName;

	public string FriendName{
		get{
			return m_friendName;
		}
		set{
			m_friendName = value;
		}
	}

	public override void UiInit(){
		base.UiInit ();
		Instance = this;
		recommendList = new List<noblesse.Common.FriendInfo>();

		m_scrollView = transform.FindChild ("Scroll View").GetComponent<UIScrollView> ();
		m_grid = m_scrollView.transform.FindChild ("Grid").GetComponent<UIGrid> ();
		m_items = new List<FriendListItemRenderer> (m_grid.GetComponentsInChildren<FriendListItemRenderer> (true));
		m_items.ForEach (item => {
			item.Init(OnClickItemButton);
		});

		// Tab 설정
		btnMyList = this.transform.FindChild("btn (1)").GetComponent<NoblessToggle>();
        btnMyList.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));
        btnrecived = this.transform.FindChild("btn (2)").GetComponent<NoblessToggle>();
        btnrecived.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));
        btnSended = this.transform.FindChild("btn (3)").GetComponent<NoblessToggle>();
        btnSended.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));
        btnFind = this.transform.FindChild("btn (4)").GetComponent<NoblessToggle>();
        btnFind.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));
		m_spNewIcon = transform.FindChild ("btn (2)/NewIcon").GetComponent<UISprite>();
		m_spNewIcon.gameObject.SetActive (false);

		m_toggles = this.transform.GetComponentsInChildren<UIToggleAddOn>(true);
		foreach(var t in m_toggles){
			t.Init();
		}
		
		// The toggles have not started yet (the window is still inactive), so this only records the
		// tab; OnClickTabBtn and Draw run when they start, after Show.
		btnMyList.NobOnClick ();


		//Title
		m_title = transform.FindChild ("Title").gameObject;
		lbTitle = m_title.transform.FindChild ("Title").GetComponent<UILabel> ();
		lbFriendCnt = m_title.transform.FindChild ("LabelCnt").GetComponent<UILabel> ();
		btnSort = m_title.transform.FindChild ("btn (1)").GetComponent<NoblessButton> ();
		btnSort.IsScaleChange = false;
		btnSort.setMethod (this.gameObject, "OnClickSort");
		btnAllSend = m_title.transform.FindChild ("btn (2)").GetComponent<NoblessButton> ();
		btnAllSend.setMethod (this.gameObject, "OnClickAllSend");
		btnSearchRefresh = m_title.transform.FindChild ("btn (3)").GetComponent<NoblessButton> ();
		btnSearchRefresh.setMethod (this.gameObject, "Draw");
		inputFind = m_title.transform.FindChild ("InputFind").GetComponent<UIInput> ();
		inputFind.onSubmit.Add (new EventDelegate (this, "GetFindFriend"));
		// Runs the list load once on init regardless of the tab already drawn.
		DrawFriendList ();

		m_btnHelp = transform.FindChild ("btnHelp").GetComponent<NoblessButton> ();
		m_btnHelp.setMethod(this.gameObject,"ShowHelpUI");
	}

	public override void Show(){
		foreach(var t in m_toggles){
			if(t.GetComponent<TweenAlpha>() != null){
				t.GetComponent<TweenAlpha>().ResetToBeginning();
			}
		}
		
		GameObject selectToggle = UIToggleAddOn.GetSelectToggle((int)NobDefine.UI_TOGGLE_GROUP.FriendList_Tab);
		if(selectToggle != null){
			if(selectToggle.GetComponent<TweenAlpha>() != null){
				selectToggle.GetComponent<TweenAlpha>().PlayForward();
			}
		}
		base.Show ();
	}

	public void OnClickTabBtn(){
		// The first tab change, the one NobOnClick records during UiInit, plays no sound.
		if (isToggleSound) {
			Singleton<SoundManager>.Instance.PlayUISound ("ui_tap");
		} else {
			isToggleSound = true;
		}
		Draw ();
	}

	private void AddSlot(int count){

		// The first slot serves as the template for cloning, so the grid must always hold at least
		// one renderer.
		FriendListItemRenderer prefab = m_items[0];

		Transform trsPrefab = prefab.transform;

		// Slots are only ever added, never removed; extra ones are hidden by DrawItem.
		for (int i = m_items.Count; i < count; ++i) {

			Transform trs = UnityEngine.Object.Instantiate(trsPrefab) ;

			FriendListItemRenderer item = trs.GetComponent<FriendListItemRenderer>();

			m_items.Add(item);
			
			trs.parent = m_grid.transform;

			trs.localScale = Vector3.one;

			item.Init(OnClickItemButton);
		}

		m_grid.Reposition ();
	}

	private void reposition(){
		m_scrollView.ResetPosition ();
		m_grid.Reposition ();
	}

	protected override void Draw(){
		base.Draw ();
		//신청받은 친구에게 New아이콘 띄우기
		int waitCnt = Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetWaitFriendListCount();
		m_spNewIcon.gameObject.SetActive (waitCnt > 0 ? true : false);

		//현재 탭번호 찾기
		int curTabIdx = UIToggleAddOn.GetSelectIdx ((int)NobDefine.UI_TOGGLE_GROUP.FriendList_Tab);
		// With no tab selected, my list is forced as the default.
		if (curTabIdx < 0) {
			curTabIdx = (int)TAB_MODE.myList;
			btnMyList.value = true;
		}
		// The tab index is cast straight to TAB_MODE, so the toggle order must match the enum
		// order (myList is 1).
		m_CurMode = (TAB_MODE)curTabIdx;

		foreach(var t in m_toggles){
			if(t.GetComponent<UIToggleChangeLabelColor>() != null){
				t.GetComponent<UIToggleChangeLabelColor>().invalidate();
			}
		}
		//정렬은 내림차순으로 초기화
		isDescending = true;
		//버튼라벨
		btnSort.SetLabelKey (isDescending ? "UiText_937" : "UiText_938");
		//하트버튼과 정렬버튼은 내친구 리스트에서만 등장
		btnSort.gameObject.SetActive (m_CurMode.Equals (TAB_MODE.myList));
		btnAllSend.gameObject.SetActive (m_CurMode.Equals (TAB_MODE.myList));
		//찾기와 새로고침은 찾기 탭에만 등장
		btnSearchRefresh.gameObject.SetActive (m_CurMode.Equals (TAB_MODE.find));
		inputFind.gameObject.SetActive (m_CurMode.Equals (TAB_MODE.find));

		// 타이틀 이름 변경
		string titleTextKey = string.Empty;
		switch (m_CurMode) {
		case TAB_MODE.myList:
			DrawFriendList();
			titleTextKey = "00158";
			LobbyUIManager.Instance.IsRefreshFriend = false;
			break;
		case TAB_MODE.recived:
			DrawFriendList();
			titleTextKey = "00159";
			LobbyUIManager.Instance.IsRefreshFriend = false;
			break;
		case TAB_MODE.sended:
			GetData (noblesse.Define.GetFriendType.BlackList);
			titleTextKey = "00160";
			LobbyUIManager.Instance.IsRefreshFriend = false;
			break;
		case TAB_MODE.find:
			// After a name search IsRefreshFriend is true, so the single search result stays on
			// screen and recommendations are not redrawn.
			if (!LobbyUIManager.Instance.IsRefreshFriend) {
				//이미 셋팅된 추천친구가 있다면 새로 데이터 요청을 하지 않는다
				if (recommendList.Count <= 0) {
					GetData (noblesse.Define.GetFriendType.recommend);
				} else {
					// Example: 45 cached entries show 20, then 20, then 5, then a new request.
					int exposureCnt = Mathf.Min(recommendList.Count, RECOMMEND_MAX);
					List<noblesse.Common.FriendInfo> range = recommendList.GetRange (0, exposureCnt);
					//마지막 로그인 시간순으로 정렬
					range.Sort((noblesse.Common.FriendInfo d1, noblesse.Common.FriendInfo d2) => {
						// Ascending by last_login; the meaning of this field's order is not shown.
						return d1.last_login.CompareTo (d2.last_login);
					});
					DrawItem (range);
					//이미 출력된 추천친구는 리스트에서 제거한다
					recommendList.RemoveRange (0, exposureCnt);
				}
			}
			titleTextKey = "00161";
			break;
		default:
            // No tab on (None): the list is emptied and an error logged.
            for (int i = 0; i < m_items.Count; i++) {
                m_items[i].gameObject.SetActive(false);
            }
            Debuger.LogError("undefined type : " + m_CurMode);
            break;
        }

		lbTitle.text = LanguageManager.GetText (titleTextKey);
	}

	private void DrawItem(List<FriendInfo> friendList){
		// Stored so a request command can rebuild the visible list without the sent target.
		curFriendList = friendList;

		//안전하게 최대한 출력할 슬롯의 개수를 구한다 (서버 응답값이 이상하게 오는 경우 방지)
		int cnt = Mathf.Min(curFriendList.Count, NobDefine.Constant.MAX_FRIEND_COUNT);
		AddSlot(cnt);

		for(int i=0; i<cnt; i++) {
			m_items[i].SetData(curFriendList[i]);
			m_items[i].gameObject.SetActive(true);
		}

		for (int i = cnt; i<m_items.Count; i++) {
			m_items[i].gameObject.SetActive(false);
		}

		int maxFriendCnt = NobDefine.Constant.MAX_FRIEND_COUNT;
		//추천 친구 리스트일때는 추천갯수를 분모로 출력
		if (m_CurMode.Equals (TAB_MODE.find)) {
			maxFriendCnt = RECOMMEND_MAX;
		}
		lbFriendCnt.text = Util.CombineString(curFriendList.Count.ToString(),"[FFBB00]/",maxFriendCnt.ToString());

		// Scroll position is kept after a search result so the view does not jump.
		if (!LobbyUIManager.Instance.IsRefreshFriend) {
			reposition();
		}
	}

	private void DrawItem(List<noblesse.Common.FriendInfo> rawList) {
		List<FriendInfo> list = new List<FriendInfo>();

		foreach(noblesse.Common.FriendInfo response in rawList){
			// MakeDateTime is called after the item is added, which is valid only because the list
			// holds the same reference.
			FriendInfo info = FriendInfo.Convert(response);
			list.Add(info);
			info.MakeDateTime();
		}
		DrawItem (list);
	}

	private void OnClickItemButton(int btnIdx, FriendInfo info){
		if (m_CurMode.Equals (TAB_MODE.myList)) {
			switch (btnIdx) {
				//하트보내기
			case 1:
				SendHeart(info.friend_uid);
				return;
				//친구대전
			case 2:
				FriendBattle(info);
				return;
				//유저방문
			case 3:
				VisitUser(info);
				return;
				//친구멤버 삭제
			case 4:
				FriendName = info.nick_name;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Friend_Delete,false,this.gameObject,"FriendCommand",string.Empty,string.Empty,null,"Close");
				curCommand = new FriendCommandPack ();
				curCommand.command = noblesse.Define.FriendCommand.request_del;
				curCommand.info = info;
				return;
			}
		} else if (m_CurMode.Equals (TAB_MODE.recived)) {
			switch (btnIdx) {
				//수락
			case 1:
				FriendName = info.nick_name;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Friend_Accept,false,this.gameObject,"FriendCommand",string.Empty,string.Empty,null,"Close");
				curCommand = new FriendCommandPack ();
				curCommand.command = noblesse.Define.FriendCommand.accept;
				curCommand.info = info;
				return;
				//유저방문
			case 2:
				VisitUser(info);
				return;
				//거절
			case 3:
				FriendName = info.nick_name;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Friend_Reject,false,this.gameObject,"FriendCommand",string.Empty,string.Empty,null,"Close");
				curCommand = new FriendCommandPack ();
				curCommand.command = noblesse.Define.FriendCommand.reject;
				curCommand.info = info;
				return;
			}
		} else if (m_CurMode.Equals (TAB_MODE.sended)) {
			switch (btnIdx) {
				//취소
			case 1:
				curCommand = new FriendCommandPack ();
				curCommand.command = noblesse.Define.FriendCommand.cancel_request;
				curCommand.info = info;
				// Cancel goes straight to the server without a confirm popup; the other commands
				// wait for the popup to call FriendCommand.
				FriendCommand ();
				return;
				//유저방문
			case 2:
				VisitUser(info);
				return;
			}
		} else if (m_CurMode.Equals (TAB_MODE.find)) {
			switch (btnIdx) {
				//친구신청
			case 1:
				FriendName = info.nick_name;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Friend_Request,false,this.gameObject,"FriendCommand",string.Empty,string.Empty,null,"Close");
				curCommand = new FriendCommandPack ();
				curCommand.command = noblesse.Define.FriendCommand.request;
				curCommand.info = info;
				return;
				//유저방문
			case 2:
				VisitUser(info);
				return;
			}
		} else {
			Debuger.LogError ("undefined type : " + m_CurMode);
		}
		// Reached only for an unhandled button index or mode, since every handled case returns.
		CommonMsgBox.ShowToastMessage ("undefined type : " + m_CurMode);
	}

	private List<FriendInfo> curFriendList;


	#region request

	/// <summary>
	/// 로비에 진입할때 내친구 리스트 갱신. 
	/// (추후에 친구-친구신청 버튼에 NewIcon에 사용할 데이터정보 갱신용)
	/// </summary>
	private void DrawFriendList(){
		// A null list or the friend_update flag forces a full reload; otherwise only last-login
		// times are refreshed and the cached list is redrawn.
		List<FriendInfo> list = Singleton<WorldData>.Instance. m_playerData.m_FriendData.GetList ();
		// friend_update is set to true after every successful friend command, so the next draw of
		// my list or received requests reloads from the server.
		if (list == null || Singleton<WorldData>.Instance.m_playerData.CheckUpdate.friend_update) {
			GetMyFriendData ();
			return;
		}
		if (Singleton<WorldData>.Instance. m_playerData.m_FriendData.GetList () != null) {
		   GetLastLoginUpdate();
			return;
		}	
	}

	/// <summary>
	/// 4. 전체 하트 보내기
	/// </summary>
	private void OnClickAllSend(){
		
		List<FriendInfo> list = Singleton<WorldData>.Instance. m_playerData.m_FriendData.GetMyFriendList ();

		int cnt = 0;
		foreach(FriendInfo info in list){
			//한번이라도 보냈다면 하트를 보낼수 없다
			if (info.lastSendHeartTime <= DateTime.Now.AddSeconds(-1)) {
				++cnt;
			}
		}

		//보낼수 있는 하트가 없다면
		if (cnt == 0) {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_939"));
			return;
		}

		CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("00164"), 26, this.gameObject, "AllHeartSend", null, "CloseWindow", UIWidget.Pivot.Center);
	}

	private void AllHeartSend(){
		CommonMsgBox.close ();
		//하트 보내기 제한시간에 걸렸을때 서버 시간이 해당 날짜의 00시가 되며 이때 리퀘스트를 보내게 되면 제한시간은 우회하게 된다
		//이런 경우를 방지하고자 00시에는 상황에 따른 예외 처리를 한다
		if (DateTime.Now.Hour == 0) {
			//신청했을때 00시 00분 (서버시간에 의해서 날짜는 00시가 되지 않음)
			if (DateTime.Now.Minute == 0) {
				//00시 00분이라면 바로 신청 불가로 처리함
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_940"));
				return;
			} else {
				//00시 00분이 아니라면 00시 01분까지 신청 가능(신청자의 로컬 시간에 의해서 방어)
			}
		}
		List<FriendInfo> list = Singleton<WorldData>.Instance. m_playerData.m_FriendData.GetMyFriendList ();
	
		noblesse.Request request = new noblesse.Request ();
		request.command = noblesse.Request.Command.SEND_FRIEND_POINT;

		//이벤트 퀘스트 추가
		request.send_friend_point = new noblesse.Request.SendFriendPoint ();
		request.send_friend_point.event_info = new noblesse.Common.EventQuestAction ();
		List<noblesse.Common.EventQuestAction.UpdateAction> update_list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList (NobDefine.Quest_ActionType.QUEST_TYPE_SEND_FRIEND_POINT);
		if (update_list.Count == 0) {
			request.send_friend_point.event_info.event_update = false;
		} else {
			request.send_friend_point.event_info.event_update = true;
			request.send_friend_point.event_info.update_list.AddRange (update_list);
		}

		// The uid list is rebuilt from current data rather than reused from OnClickAllSend, since
		// times may change while the confirm box is open.
		foreach(FriendInfo info in list){
			//한번이라도 보냈다면 하트를 보낼수 없다
			if (info.lastSendHeartTime <= DateTime.Now.AddSeconds(-1)) {
				request.send_friend_point.uid_list.Add(info.friend_uid);
			}
		}
		
		//보낼수 있는 하트가 없다면
		if (request.send_friend_point.uid_list.Count == 0) {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_939"));
			return;
		}
		
		NetworkManager.Instance.Send (request, ReciveSendHeart);
	}

	/// <summary>
	/// 5. 정렬 (내림 오름)
	/// </summary>
	private void OnClickSort(){
		//내림차순 <-> 오름차순
		isDescending = !isDescending;
		//버튼라벨
		btnSort.SetLabelKey (isDescending ? "UiText_937" : "UiText_938");
		//친구 리스트는 내리 처순으로 정렬
		DrawFriendList ();
	}

	private void GetMyFriendData(){
		for (int i = 0; i < m_items.Count; i++) {
			m_items[i].gameObject.SetActive(false);
		}
		
		lbFriendCnt.text = Util.CombineString("0[FFBB00]/",NobDefine.Constant.MAX_FRIEND_COUNT.ToString());

		noblesse.Request request = new noblesse.Request ();
		request.command = noblesse.Request.Command.GET_FRIEND_LIST;

		request.get_friend_list = new noblesse.Request.GetFriendList ();
		//리스트 종류
		request.get_friend_list.type = noblesse.Define.GetFriendType.my_list;

		NetworkManager.Instance.Send (request,OnRecivedMyFriendData);
	}

	private void OnRecivedMyFriendData(noblesse.Response res) {
		// The cache is cleared before refilling, so a reply lists the complete set and does not
		// add to the old one.
		Singleton<WorldData>.Instance.m_playerData.m_FriendData.Clear ();
		foreach (noblesse.Common.FriendInfo info in res.get_friend_list.friend_list) {
			Singleton<WorldData>.Instance.m_playerData.m_FriendData.Add (FriendInfo.Convert (info));
		}
		Singleton<WorldData>.Instance.m_playerData.CheckUpdate.friend_update = false;
		if (Singleton<WorldData> .Instance.m_playerData.m_FriendData.GetWaitFriendListCount() > 0) {
			LobbyUIManager.Instance.underMenu.SetFriendNewIcon(true);
		} else {
			LobbyUIManager.Instance.underMenu.SetFriendNewIcon(Singleton<WorldData> .Instance.m_playerData.CheckUpdate.friend_update);
		}
		// Draw calls DrawFriendList again; with friend_update now false this goes to the
		// last-login refresh instead of looping.
		Draw ();
	}

	
	private void GetData(noblesse.Define.GetFriendType type){

		for (int i = 0; i < m_items.Count; i++) {
			m_items[i].gameObject.SetActive(false);
		}

		// The denominator is fixed at 20 to match RECOMMEND_MAX, whatever type is requested.
		lbFriendCnt.text = Util.CombineString("0[FFBB00]/20");

		noblesse.Request request = new noblesse.Request ();
		request.command = noblesse.Request.Command.GET_FRIEND_LIST;
		
		request.get_friend_list = new noblesse.Request.GetFriendList ();
		//리스트 종류
		request.get_friend_list.type = type;
		
		NetworkManager.Instance.Send (request,OnRecivedData);
	}

	private void OnRecivedData(noblesse.Response res) {

		//추천 친구라면 추천친구 목록을 갱신한다
		if (res.get_friend_list.type == noblesse.Define.GetFriendType.recommend) {
			// The reply list replaces the cache; Draw then shows at most RECOMMEND_MAX of it and
			// removes those from the front.
			recommendList = res.get_friend_list.friend_list;
			//추천친구 목록이 없는 상황은 서버에러로 간주
			if (!recommendList.Count.Equals(0)) {
				// An empty recommend reply draws nothing, and the slots hidden by GetData stay
				// hidden.
				Draw ();
			} else {
				Debuger.Log("recommend list count is 0");
			}
		} else {
			//레벨순으로 정렬 (일부 정렬이 서버에 요청이 필요하므로 클라에서도 정렬해야한다)
			res.get_friend_list.friend_list.Sort((noblesse.Common.FriendInfo d1, noblesse.Common.FriendInfo d2) => {
				return d2.lv.CompareTo (d1.lv);
			});
			DrawItem (res.get_friend_list.friend_list);
		}
	}

	private void FriendCommand(){
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		//수락이나 친구신청이라면 친구인원 한계초과 체크를 해준다
		if (curCommand.command.Equals (noblesse.Define.FriendCommand.accept) ||
		    curCommand.command.Equals (noblesse.Define.FriendCommand.request)) {
			//나의 친구 수가 최대 친구수보다 많을 경우
			if(Singleton<WorldData> .Instance.m_playerData.m_FriendData.GetMyFriendList().Count >= NobDefine.Constant.MAX_FRIEND_COUNT) {
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_941"));
				return;
			}
			//이미 친구 명단에 있다면
			if(Singleton<WorldData> .Instance.m_playerData.m_FriendData.IsAlreadyFriend(curCommand.info.friend_uid)){
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_942"));
				return;
			}
		}

		noblesse.Request request = new noblesse.Request ();
		request.command = noblesse.Request.Command.FRIEND_COMMAND;
		
		request.friend_command = new noblesse.Request.FriendCommand ();
		request.friend_command.command = curCommand.command;
		request.friend_command.target_uid = curCommand.info.friend_uid;
		
		// The same handler is passed twice, so failures are also routed through the result checks
		// in ReciveFriendCommand.
		NetworkManager.Instance.Send (request, ReciveFriendCommand, ReciveFriendCommand);

	}


	/// <summary>
	/// 3. 서버 응답 처리 (친구 IO 명령)
	/// </summary>
	/// <param name="res">Res.</param>
	private void ReciveFriendCommand(noblesse.Response res) {
		if (res.result == noblesse.Response.Result.SUCCESS) {

			Singleton<WorldData> .Instance.m_playerData.CheckUpdate.friend_update = true;

			//클라는 명령에 따라서 디비를 갱신한다
			//curCommand변수에는 명령 정보가 그대로 담겨있다

			//현재 명령 처리결과에 따른 리스트 갱신
			FriendInfo info = curCommand.info;

			switch (curCommand.command) {
				//수락
			case noblesse.Define.FriendCommand.accept:
				//친구신청 수락시
				info.state = 1;
				Singleton<WorldData> .Instance.m_playerData.m_FriendData.Add(info);
				//버튼 New아이콘
				LobbyUIManager.Instance.underMenu.SetFriendNewIcon(Singleton<WorldData> .Instance.m_playerData.m_FriendData.GetWaitFriendListCount() > 0 ? true : false);
				break;
				//친구삭제
			case noblesse.Define.FriendCommand.request_del:
				Singleton<WorldData> .Instance.m_playerData.m_FriendData.Del(info);
				break;
				//친구신청
			case noblesse.Define.FriendCommand.request:
				//현재 화면 데이터의 갯수가 2개 이상이라면 갯수에 변화가 없다 (리스트 상단에 데이터가 추가되어야 한다)
				if(curFriendList.Count > 1) {
					//해당 데이터 제거후 리스트 갱신
					List<FriendInfo> list = new List<FriendInfo>();
					for(int i=0; i<curFriendList.Count; i++){
						if(curFriendList[i].friend_uid != curCommand.info.friend_uid){
							list.Add(curFriendList[i]);
						}
					}
					DrawItem(list);
					// Cleared here because this branch returns before the common reset below.
					curCommand = null;
					//함수 종료
					return;
				}
				//현재 데이터 갯수가 1개라면 Draw해준다
				break;
				//친구신청 취소
			case noblesse.Define.FriendCommand.cancel_request:
				//대기리스트는 새로고침이 필요하다
				break;
				//친구신청 거절
			case noblesse.Define.FriendCommand.reject:
				Singleton<WorldData> .Instance.m_playerData.m_FriendData.Del(info);
				//버튼 New아이콘
				LobbyUIManager.Instance.underMenu.SetFriendNewIcon(Singleton<WorldData> .Instance.m_playerData.m_FriendData.GetWaitFriendListCount() > 0 ? true : false);
				break;
			default:
				break;
			}
			curCommand = null;
			//리스트 갱신
			Draw ();
		} else if (res.result == noblesse.Response.Result.FRIEND_MAX_COUNT) {
			//친구수가 가득찼을때
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_978"));
		} else if (res.result == noblesse.Response.Result.FRIEND_ALREADY_FRIEND) {
			//이미 친구일경우
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_979"));
		} else {
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}
	
	/// <summary>
	/// 선택한 친구와 대전하기
	/// </summary>
	/// <param name="info">Info.</param>
	private void FriendBattle(FriendInfo info) {
		//구조체 버그때문에 uid변수를 인자로 추가
		FriendVisit.Instance.StartFriendBattle(info.nick_name, info.lv,info.friend_uid);
	}
	
	/// <summary>
	/// 선택한 친구 방문하기
	/// </summary>
	/// <param name="info">Info.</param>
	private void VisitUser(FriendInfo info) {
		//구조체 버그때문에 uid변수를 인자로 추가
		FriendVisit.Instance.OnVisit(info.nick_name, info.lv ,info.friend_uid);
	}

	/// <summary>
	/// 친구 찾기
	/// </summary>
	private void GetFindFriend(){
		//문자열 검색시 탭키 또는 엔터를 누를시 바로 검색을 시작하는데, 이때 글자를 입력 하지 않았다면
		string find = inputFind.value;
		// Submit can fire on Tab or Enter with no text typed.
		if(string.IsNullOrEmpty(find)) {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_943"));
			return;
		}
		//자신의 이름을 친구 찾기하려한다면
		if (Singleton<WorldData>.Instance.m_playerData.NickName.Equals(find)) {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_944"));
			return;
		}

		noblesse.Request request = new noblesse.Request ();
		request.command = noblesse.Request.Command.FIND_FRIEND_NAME;
		request.find_friend_name = new noblesse.Request.FindFriendName ();
		// The self-name check compares the raw input, but the request sends the normalized form.
		request.find_friend_name.nickname = inputFind.value.Normalize();
		NetworkManager.Instance.Send (request, ReciveGetFindFriend,ReciveGetFindFriend);
	}

	private void ReciveGetFindFriend(noblesse.Response res){
		//찾기의 경우 닉네임을 입력하고 응답을 받으면 input공백으로 초기화한다
		inputFind.value = string.Empty;

		if (res.result == noblesse.Response.Result.SUCCESS) {
			LobbyUIManager.Instance.IsRefreshFriend = true;
			List<noblesse.Common.FriendInfo> list = new List<noblesse.Common.FriendInfo>();
			list.Add(res.find_friend_name.friend_info);
			DrawItem(list);
		} else if (res.result == noblesse.Response.Result.FIND_FRIEND_FAIL) {
			//이름으로 찾기 실패
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_945"));
		} else {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("00154"));
		}
	}

	private void SendHeart(int uid){
		//하트 보내기 제한시간에 걸렸을때 서버 시간이 해당 날짜의 00시가 되며 이때 리퀘스트를 보내게 되면 제한시간은 우회하게 된다
		//이런 경우를 방지하고자 00시에는 상황에 따른 예외 처리를 한다
		if (DateTime.Now.Hour == 0) {
			//신청했을때 00시 00분 (서버시간에 의해서 날짜는 00시가 되지 않음)
			if (DateTime.Now.Minute == 0) {
				//00시 00분이라면 바로 신청 불가로 처리함
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_946"));
				return;
			} else {
				//00시 00분이 아니라면 00시 01분까지 신청 가능(신청자의 로컬 시간에 의해서 방어)
			}
		}
		noblesse.Request request = new noblesse.Request ();
		request.command = noblesse.Request.Command.SEND_FRIEND_POINT;

		//이벤트 퀘스트 추가
		request.send_friend_point = new noblesse.Request.SendFriendPoint ();
		request.send_friend_point.event_info = new noblesse.Common.EventQuestAction ();
		List<noblesse.Common.EventQuestAction.UpdateAction> update_list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList (NobDefine.Quest_ActionType.QUEST_TYPE_SEND_FRIEND_POINT);
		if (update_list.Count == 0) {
			request.send_friend_point.event_info.event_update = false;
		} else {
			request.send_friend_point.event_info.event_update = true;
			request.send_friend_point.event_info.update_list.AddRange (update_list);
		}

		request.send_friend_point.uid_list.Add (uid);
		NetworkManager.Instance.Send (request, ReciveSendHeart);
	}

	private void ReciveSendHeart(noblesse.Response res){

		// A missing send_friend_point or uid_list is read as the daily send limit being reached;
		// no other fields are checked.
		if (res.send_friend_point == null || res.send_friend_point.uid_list == null) {
			//일일 하트 보내기 갯수 초과할 경우
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_947"));
		} else {
			//하트를 1개도 보내지 못했을때
			if(res.send_friend_point.uid_list.Count.Equals(0)) {
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_948"));
				return;
			}
			
			//하트 보내기 이벤트 퀘스트 수행 개수 증가
			//회원가입 팝업 하트 보내기 기프트 퀘스트 제거로인한 추가
			Singleton<EventQuestManager>.Instance.SetEventQuestClearData (res.send_friend_point.uid_list.Count);
			Singleton<WorldData> .Instance.m_playerData.m_questData.UpdateCount (NobDefine.Quest_ActionType.QUEST_TYPE_SEND_FRIEND_POINT, res.send_friend_point.uid_list.Count, false);


			//서버에서 적용된 시간과 차후에 보낼수 있는 날짜의 간격을 계산한다
			//현재 날짜의 오전 0시
			DateTime sendDay = new DateTime (DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
			//다음 날짜의 오전 0시 2분 (서버의 하트 발송 가능 시간의 텀은 오전 0시 2분까지 2시간이므로 클라이언트 기준 다음날 오선 0시 2분까지는 보낼수 없다
			//문제는 보내는 날짜가 오전이 아니면 정확한 서버 시간이 응답되지 않고 날짜가 다음날 오전 0시로 채워진다. 때문에 하트 보내기가 생각보다 빠르게 풀리는 현상이 발생 ( 서버 버그 )
			//그러므로 클라에서 2시 2분으로 제한시간을 정확하게 제한 해 준다.
			TimeSpan span = sendDay.AddDays (1).AddMinutes (2) - DateTime.Now;
			//클라에서 간주하는 서버시간을 계산한다
			DateTime sendTime = DateTime.Now.AddSeconds (span.TotalSeconds);
			//하트를 보낸 목록에 대해서 하트 보낸 일자를 갱신한다
			foreach (int uid in res.send_friend_point.uid_list) {
				// The stored time is a future moment; the all-send filter treats a friend as
				// sendable only once this time lies at least one second in the past.
				Singleton<WorldData> .Instance.m_playerData.m_FriendData.SetHeartSendTime (uid, sendTime);
			}


			//하트 개별 적립 구조 변경으로인해 발급된 갯수만큼 클라에서 처리
			//보유 화폐정보값을 변경, 퀘스트 count 갱신을 통한 퀘스트 완료여부 갱신
			Singleton<WorldData> .Instance.m_playerData.m_CurrencyData.UpdateCurrency (NobDefine.ITEM_TYPE.Point_Social, res.send_friend_point.uid_list.Count);
			//얻은 재화량에 대해서 토스트 메시지 띄우기
			CommonMsgBox.ShowToastMessage (string.Format (LanguageManager.GetText ("UiText_949"), res.send_friend_point.uid_list.Count));

			if (Singleton<NaviManager> .Instance.IsCompleteQuest () == true) {
				Singleton<WorldData> .Instance.m_playerData.m_questData.ShowUI ();		//'퀘스트 완료' 팝업
			}	

			Draw ();
		}
	}

	private void ShowHelpUI(){
		Util.CafeLinkHelp (7, 3);
	}

	private void GetLastLoginUpdate(){
		//마지막 접속 갱신
		
		List<FriendInfo> infos = Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetList ();
		
		// An empty cache skips the request and draws an empty list directly.
		if (infos.Count == 0) {
			DrawItem(infos);
			return;
		}
		
		noblesse.Request request = new noblesse.Request ();
		request.command = noblesse.Request.Command.GET_LAST_LOGIN_UPDATE;
		
		request.get_last_login_update = new noblesse.Request.GetLastLoginUpdate ();
		
		for (int i = 0; i < infos.Count; i++) {
			request.get_last_login_update.target_list.Add(infos[i].friend_uid);
		}
		
		NetworkManager.Instance.Send (request,ReciveLastLoginUpdate);
	}

	protected void ReciveLastLoginUpdate(noblesse.Response res){

		//예외 처리 : 응답이 올때는 이미 팝업이 닫혀 있을 때가 있다
		if (this.gameObject == null) {
			return;
		}

		if (res.result == noblesse.Response.Result.SUCCESS) {
			
			List<FriendInfo> list = Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetList() ;
			//각 친구별로 응답해준 접속 시간으로 값을 갱신한다
			for (int j = 0; j < res.get_last_login_update.target_list.Count; j++) {
				// Only entries whose position and uid both match are updated, so the server reply
				// is assumed to keep the order of the sent target_list; a shorter or reordered
				// local list leaves entries untouched, and a reply longer than the local list
				// throws here.
				if (list[j] != null && list[j].friend_uid == res.get_last_login_update.target_list[j]) {
				    // last_login is taken as seconds elapsed, so a value of 3600 stores a login
				    // time one hour before now.
				    list[j].lastLoginTime = DateTime.Now.AddSeconds(-res.get_last_login_update.last_login[j]);
				}
			}

			//내 친구리스트 요청이라면 추가된 친구는 제외하고 출력한다
			List<FriendInfo> view = new List<FriendInfo>();

			// State 1 is taken as an accepted friend and 2 as a waiting request; the same value 1
			// is assigned on accept in ReciveFriendCommand.
			int state = m_CurMode.Equals (TAB_MODE.myList)?1:2;
			foreach(FriendInfo info in list){
				if(info.state.Equals(state)){
					view.Add(info);
				}
			}
			//마지막 접속순으로 정렬
			view.Sort ( (FriendInfo d1, FriendInfo d2) => {
				return d1.lastLoginTime.CompareTo(d2.lastLoginTime);
			});
			//오름차순이면 역순으로 뒤집어준다
			if (isDescending) {
				view.Reverse();
			}
			DrawItem(view);
		}
	}

	#endregion	//request


	public void CloseWindow(){
		// Closes itself only when no lobby manager exists; otherwise the manager closes it.
		if(LobbyUIManager.Instance == null){
			Close ();
		}else{
			LobbyUIManager.Instance.CloseWindow();
		}
	}
}
