/*
 * Seven-day event attendance view. Init binds the attend button, hides the seven marks "Mark/0" to
 * "Mark/6", and closes at once if the reward was already taken. It then compares a start key built
 * from table row 1 with the stored attend_start, and a mismatch resets the count and reward. Draw
 * repeats that check using the row for the current count. Attending, by click or by closing
 * unrewarded, sends EVENT_LOGIN_ATTEND. Success stores the server's count with the reward flag set
 * and lights that day's mark.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;

public class SpecialAttend : SpecialPackageViewBase
{

	List<GameObject> markList;
	NoblessButton m_btnAttend;

	public override void Init(System.Action acNext)
	{
		base.Init(acNext);

		m_btnAttend = transform.FindChild("btnAttend").GetComponent<NoblessButton>();
		m_btnAttend.setMethod(gameObject, "GetSpecialAttend", string.Empty, string.Empty);
		m_btnAttend.IsColorChange = true;

		markList = new List<GameObject>();
		for(var i = 0 ; i < 7 ; ++i)
		{
			transform.FindChild("Mark/" + i).gameObject.SetActive(false);
			markList.Add(transform.FindChild("Mark/" + i).gameObject);
		}

		// A count of 7 marks the reward as taken. The start-key check below can still clear both.
		if(Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.EVENT).attend_cnt == 7)
			Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.EVENT).attend_reward = true;

		if(Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.EVENT).attend_reward)
		{
			m_isShowLobby = false;
			// The reward is true here, so OnClickClose sends no request and goes straight to the
			// base close.
			OnClickClose();
		}

		var eventAttendData = Singleton<WorldData>.Instance.m_tableLoader.GetEventAttendTableData(1);
		if(eventAttendData == null) {
			Debuger.LogError("EventAttendTableData is null");
			return;
		}

		var attendInfo = Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.EVENT);
		// Month, day and hour are zero-padded to two digits and appended to the year. For example,
		// month 3, day 5 and hour 9 add "030509", and month 11 stays "11".
		var month = int.Parse(eventAttendData.AttendStartMonth) < 10 ? Util.CombineString("0", eventAttendData.AttendStartMonth) : eventAttendData.AttendStartMonth.ToString();
		var day = int.Parse(eventAttendData.AttendStartDay) < 10 ? Util.CombineString("0", eventAttendData.AttendStartDay) : eventAttendData.AttendStartDay.ToString();
		var hour = int.Parse(eventAttendData.AttendStartHour) < 10 ? Util.CombineString("0", eventAttendData.AttendStartHour) : eventAttendData.AttendStartHour.ToString();
		var start = Util.CombineString(eventAttendData.AttendStartYear.ToString(), month, day, hour);
		var startTime = int.Parse(start);
		// A different key means a new event run. The count and reward are reset, the new key is
		// stored, and the view is flagged for the lobby again.
		if(startTime != attendInfo.attend_start) {
			attendInfo.attend_cnt = 0;
			attendInfo.attend_reward = false;
			attendInfo.attend_start = int.Parse(start);
			m_isShowLobby = true;
		}

		// Lights marks 0 to count-1, so attend_cnt must be between 0 and 7.
		for(var i = 0 ; i < attendInfo.attend_cnt ; ++i)
		{
			markList[i].SetActive(true);
		}
	}


	protected override void Draw()
	{
		base.Draw();
		SetTexture(m_type, 0);//en,kr,jp,zh as default

		var attendInfo = Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.EVENT);

		//처음이라면 1번 테이블을 가지게 함.
		int check = attendInfo.attend_cnt == 0 ? 1 : attendInfo.attend_cnt;
		// Row attend_cnt is read, with 0 mapped to 1. A count of 3 reads row 3.
		var eventAttendData = Singleton<WorldData>.Instance.m_tableLoader.GetEventAttendTableData(check);
		if(eventAttendData == null) {
			Debuger.LogError("EventAttendTableData is null == " + check);
			return;
		}
		var month = int.Parse(eventAttendData.AttendStartMonth) < 10 ? Util.CombineString("0", eventAttendData.AttendStartMonth) : eventAttendData.AttendStartMonth.ToString();
		var day = int.Parse(eventAttendData.AttendStartDay) < 10 ? Util.CombineString("0", eventAttendData.AttendStartDay) : eventAttendData.AttendStartDay.ToString();
		var hour = int.Parse(eventAttendData.AttendStartHour) < 10 ? Util.CombineString("0", eventAttendData.AttendStartHour) : eventAttendData.AttendStartHour.ToString();
		var start = Util.CombineString(eventAttendData.AttendStartYear.ToString(), month, day, hour);
		var startTime = int.Parse(start);
		if(startTime != attendInfo.attend_start) {
			attendInfo.attend_cnt = 0;
			attendInfo.attend_reward = false;
			attendInfo.attend_start = startTime;
			m_isShowLobby = true;
		}

		for(var i = 0 ; i < attendInfo.attend_cnt ; ++i) {
			markList[i].SetActive(true);
		}
	}

	public override void Show(bool isForce)
	{
		base.Show(isForce);
	}

	/// <summary>
	/// Closing while the reward is untaken sends the attend request, so closing also counts as
	/// attending.
	/// </summary>
	public override void OnClickClose(){
		if(!Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.EVENT).attend_reward) {
			//if not recived reward data...
			GetSpecialAttend();
		}
		base.OnClickClose();
	}

	//clicked btn_attend button
	void GetSpecialAttend()
	{
		//if event is end ...
		if(!Singleton<WorldData>.Instance.m_playerData.isEventAttend) {
			// If the event is over, only a toast is shown and nothing is sent.
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_773"));//이벤트가 종료된 접속 이벤트 입니다.
		}
		else {
			//if reward is recived...
			if(Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.EVENT).attend_reward) {
				// Once the reward flag is set, repeated clicks send nothing.
				return;
			}
			//send request
			Request req = new Request();
			req.command = Request.Command.EVENT_LOGIN_ATTEND;
			// The same method handles both callbacks, so it sorts the reply by res.result.
			Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveRewardSpecialAttend, OnReciveRewardSpecialAttend, true);
		}
	}

	void OnReciveRewardSpecialAttend(Response res)
	{
		if(res.result == Response.Result.SUCCESS) {
			// The reward flag set here stops GetSpecialAttend and OnClickClose from sending again.
			Singleton<WorldData>.Instance.m_playerData.SetAttendInfo(noblesse.Define.AttendType.EVENT, res.event_login_attend.attend_cnt, true);
			CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_774"), res.event_login_attend.attend_cnt));//접속 보상을 수령하였습니다.

			//2017_04_28 post 갱신 추가
			if(EventLobbyPresent.instance != null) {
				EventLobbyPresent.instance.IsRefresh = true;			//우편함은 버튼을 눌러야 갱신 되므로 플래그 설정해준다.
				LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
			}
			AttendCheckPlay(Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.EVENT).attend_cnt);
		}
		else if(res.result == Response.Result.DUPLICATION_REWARD) {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_775"));//이미 접속 보상을 수령하였습니다.
		}
		else {
			// Any other result is shown as its enum name.
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	void AttendCheckPlay(int attendCnt)
	{
		// attendCnt is 1-based: a count of 3 lights markList[2], so the count must be between 1
		// and 7.
		markList[attendCnt-1].gameObject.SetActive(true);
		if(Singleton<WorldData>.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.EVENT) == null) {
			Debuger.LogError("not found attend info, contact server part");
		}
	}
}
