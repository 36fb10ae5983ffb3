/*
 * Popup that lets a guild master or sub-master change another member's grade, including handing
 * over the master role. Init wires the OK and cancel buttons, four grade toggles, a selection
 * marker and a slot for the member's leader character, then hides the popup. setData finds the
 * viewer's own grade in the guild member list, stays closed for elite and normal members, and
 * relabels the toggles for the grades the viewer may assign. A toggle click stores a grade number
 * in responseGrade and moves the marker. OK then either asks for handover confirmation or sends a
 * grade change, and a successful reply updates the cached grades, redraws the guild manager and
 * closes the popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class MemberGradeChange : MonoBehaviour {

	private Transform m_transform				= null;
	/// <summary>
	/// The member being edited. It is cleared when the viewer lacks rights, and the send and
	/// receive methods read its dbIndex, nickname and grade.
	/// </summary>
	private GarmunMemberData m_memberData		= null;
	private List<NoblessButton> m_btns			= null;
	private GameObject m_selectBtn				= null;
	private NoblessButton m_btnOk				= null;
	private NoblessButton m_btnClose			= null;
	private SlotData m_slotData					= null;

	private UILabel m_lbTargetNickName			= null;
	private UILabel m_lbTargetGrade				= null;

	/// <summary>
	/// True only when the target's grade number is strictly greater than the viewer's;
	/// SendGarmunMemberChange checks it first.
	/// </summary>
	private bool isChange						= false;
	/// <summary>
	/// Grade number picked by a toggle: 0 means nothing is picked, and the four OnClick methods set
	/// 1 to 4.
	/// </summary>
	private int responseGrade					= 0;


	public void Init() {
		m_transform		= transform;

		m_btnOk			= m_transform.FindChild("BG_Round_100/btn_ok").GetComponent<NoblessButton>();
		m_btnOk.setMethod(gameObject, "SendGarmunMemberChange");

		m_btnClose		= m_transform.FindChild("BG_Round_100/btn_cancel").GetComponent<NoblessButton>();
		m_btnClose.setMethod(gameObject, "Close");

		m_btns				= new List<NoblessButton>();
		// Exactly four toggles, btn_0 to btn_3, and SetToogleLabel indexes them directly.
		for (int i = 0; i < 4; i++) {
			m_btns.Add(m_transform.FindChild("ChangeTarget/btn_" + i).GetComponent<NoblessButton>());
			m_transform.FindChild("ChangeTarget/btn_" + i).GetComponent<NoblessButton>().IsScaleChange = false;
		}

		// A single marker object that is reparented under whichever toggle is picked.
		m_selectBtn		= m_transform.FindChild("ChangeTarget/selectBtn").gameObject;

		GameObject slot = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
		slot.transform.parent			= m_transform.FindChild("ChangeTarget").transform;
		// Placed 78 units above the ChangeTarget origin inside that panel.
		slot.transform.localPosition	= new Vector3(0, 78, 0);
		slot.transform.localScale		= Vector3.one;
		SlotData sltData					= slot.GetComponent<SlotData>();
		sltData.Init(true, null, "empty");
		sltData.GetComponent<NoblessButton>().IsScaleChange = false;
		m_slotData						= sltData;

		m_lbTargetNickName	= m_transform.FindChild("ChangeTarget/name").GetComponent<UILabel>();
		m_lbTargetGrade		= m_transform.FindChild("ChangeTarget/grade").GetComponent<UILabel>();

		NGUITools.SetActive(m_transform.gameObject, false);

	}


	public void setData(GarmunMemberData data) {
		m_memberData		= data;

		NobDefine.MemberGrade myGrade = NobDefine.MemberGrade.None;

		// The viewer's grade is found by matching nicknames; if no entry matches, myGrade stays
		// None and the popup still opens.
		List<GarmunMemberData> members = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetMemberList();
		for (int i = 0; i < members.Count; i++) {
			if (members[i].NickName == Singleton<WorldData>.Instance.m_playerData.NickName) {
				myGrade	= members[i].grade;
				break;
			}
		}

		// Elite and normal members may not change grades, so the popup stays closed and the stored
		// member is dropped.
		if (myGrade == NobDefine.MemberGrade.Garmun_Grade_Elite || myGrade == NobDefine.MemberGrade.Garmun_Grade_Normal) {
			m_memberData = null;
			return;
		}

		// The slot shows the member's leader, with enchant_lv stored as str and the level cast to
		// int.
		CharData itemData	= new CharData(m_memberData.leaderInfo.item_id);
		itemData.str		= m_memberData.leaderInfo.enchant_lv;
		itemData.level		= (int)m_memberData.leaderInfo.level;
		m_slotData.SetCharData(itemData, false, false);

		m_lbTargetNickName.text = m_memberData.NickName;
		m_lbTargetGrade.text	= LanguageManager.GetText("GuildGrade." + (int)m_memberData.grade);
		// Each open starts with no toggle picked, so a choice left from an earlier member is not
		// sent.
		m_selectBtn.SetActive(false);
		responseGrade = 0;

		SetToogleLabel(myGrade);

		// For example, target grade 3 and viewer grade 2 give true, while equal grades, such as
		// two sub-masters, give false.
		isChange = (int)m_memberData.grade > (int)myGrade ? true : false;

		NGUITools.SetActive(m_transform.gameObject, true);
	}

	private void RequestGarmunMasterDelegate() {
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		// Confirming calls SendGarmunMasterDelegate on this object by name, and cancelling calls
		// Close; the message includes the target's nickname.
		LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("UiText_508"),
		                                             string.Format(LanguageManager.GetText("UiText_509"), m_memberData.NickName),
		                                             LanguageManager.GetText("UiText_510"),
		                                             LanguageManager.GetText("UiText_511"), string.Empty, 
			gameObject, "SendGarmunMasterDelegate", 2,
		                                             null, "Close");
	}

	/// <summary>
	/// 길드장 위임 하기 
	/// </summary>
	private void SendGarmunMasterDelegate() {
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		noblesse.Request request	= new noblesse.Request();
		request.command				= noblesse.Request.Command.GUILD_MASTER_CHANGE;
		request.guild_master_change	= new noblesse.Request.GuildMasterChange();
		// The server identifies the member by dbIndex, the same field that grade changes use.
		request.guild_master_change.member_uid = m_memberData.dbIndex;

		Singleton<NetWork.NetworkManager>.Instance.Send(request, OnGarmunMasterDelegate, OnGarmunMasterDelegate, true);
	}

	private void OnGarmunMasterDelegate(noblesse.Response res) {
		if (res.result == noblesse.Response.Result.SUCCESS) {
			CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_512"), m_memberData.NickName));
			// On success the local cache is updated without refetching: the viewer's own entry
			// becomes sub-master and the target becomes master.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade	= NobDefine.MemberGrade.Garmun_Grade_SubMaster;
			m_memberData.grade	= NobDefine.MemberGrade.Garmun_Grade_Master;

			OnGarmunManager.instance.Draw();
			Close();
		}
		else {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_505"));
		}
	}

	/// <summary>
	/// 길드 관리 수정 Toogle
	/// </summary>
	private void OnClickMasterChange() {
		responseGrade = 1;

		for (int i = 0; i < m_btns.Count; i++) {
			// The marker moves only if a toggle's grade casts to the picked number; otherwise
			// responseGrade is still set but nothing is highlighted.
			if ((int)m_btns[i].GetComponent<GarmunGradeRender>().grade == responseGrade) {
				m_selectBtn.transform.parent		= m_btns[i].transform;
				m_selectBtn.transform.localPosition	= Vector3.zero;
				m_selectBtn.SetActive(true);
				break;
			}
		}
	}
	/// <summary>
	/// Works like OnClickMasterChange for grade number 2; the two methods below use 3 and 4.
	/// </summary>
	private void OnClickSubMasterChange() {
		responseGrade = 2;

		for (int i = 0; i < m_btns.Count; i++) {
			if ((int)m_btns[i].GetComponent<GarmunGradeRender>().grade == responseGrade) {
				m_selectBtn.transform.parent		= m_btns[i].transform;
				m_selectBtn.transform.localPosition	= Vector3.zero;
				m_selectBtn.SetActive(true);
				break;
			}
		}
	}
	
	private void OnClickEliteChange() {
		responseGrade = 3;
		
		for (int i = 0; i < m_btns.Count; i++) {
			if ((int)m_btns[i].GetComponent<GarmunGradeRender>().grade == responseGrade) {
				m_selectBtn.transform.parent		= m_btns[i].transform;
				m_selectBtn.transform.localPosition = Vector3.zero;
				m_selectBtn.SetActive(true);
				break;
			}
		}
	}
	private void OnClickMemberChange() {
		responseGrade = 4;

		for (int i = 0; i < m_btns.Count; i++) {
			if ((int)m_btns[i].GetComponent<GarmunGradeRender>().grade == responseGrade) {
				m_selectBtn.transform.parent		= m_btns[i].transform;
				m_selectBtn.transform.localPosition = Vector3.zero;
				m_selectBtn.SetActive(true);
				break;
			}
		}
	}

	/// <summary>
	/// Grade 1 goes through the leadership handover confirm instead of a plain grade change. When
	/// no toggle is picked, responseGrade stays 0 and nothing is sent.
	/// </summary>
	private void SendGarmunMemberChange() {

		if (!isChange) {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_513"));
			return;
		}

		if (responseGrade == 0) {
			return;
		}

		if (responseGrade == 1) {
			RequestGarmunMasterDelegate();
		}
		else {
			// Asking for the grade the member already holds shows a toast and sends nothing.
			if ((int)m_memberData.grade == responseGrade) {
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_514"));
				return;
			}
		
			noblesse.Request request				= new noblesse.Request();
			request.command							= noblesse.Request.Command.GUILD_CHANGE_GRADE;
			request.guild_change_grade				= new noblesse.Request.GuildChangeGrade();
			request.guild_change_grade.member_uid	= m_memberData.dbIndex;
			// The grade is sent as the bare number the toggle chose.
			request.guild_change_grade.change_grade	= responseGrade;
			
			Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveGarmunMemberChange, ReceiveGarmunMemberChange, true);
		}
	
	}

	private void ReceiveGarmunMemberChange(noblesse.Response res) {
		if (res.result == noblesse.Response.Result.SUCCESS) {
			CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_515"), m_memberData.NickName, LanguageManager.GetText("GuildGrade." + responseGrade)));
			// The cached grade is set from the picked number cast back to the enum, so the redraw
			// shows the new grade at once.
			m_memberData.grade = (NobDefine.MemberGrade)responseGrade;
			OnGarmunManager.instance.Draw();
			Close();
		}
		else if (res.result == noblesse.Response.Result.CASH_LACK) {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_516"));
		}
		else {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_505"));
		}
	}

	private void SetToogleLabel(NobDefine.MemberGrade grade) {

		// A master gets all four toggles, in the order master, sub-master, elite, normal. Each
		// toggle's GarmunGradeRender grade is what the OnClick methods match against.
		if (grade == NobDefine.MemberGrade.Garmun_Grade_Master) {
			m_btns[0].transform.FindChild("Label").GetComponent<UILabel>().text			= LanguageManager.GetText("UiText_517");
			m_btns[0].setMethod(gameObject, "OnClickMasterChange");
			m_btns[0].GetComponent<GarmunGradeRender>().grade							= NobDefine.MemberGrade.Garmun_Grade_Master;
			m_btns[0].gameObject.SetActive(true);

			m_btns[1].transform.FindChild("Label").GetComponent<UILabel>().text			= LanguageManager.GetText("UiText_518");
			m_btns[1].setMethod(gameObject, "OnClickSubMasterChange");
			m_btns[1].GetComponent<GarmunGradeRender>().grade							= NobDefine.MemberGrade.Garmun_Grade_SubMaster;
			m_btns[1].gameObject.SetActive(true);

			m_btns[2].transform.FindChild("Label").GetComponent<UILabel>().text			= LanguageManager.GetText("UiText_519");
			m_btns[2].setMethod(gameObject, "OnClickEliteChange");
			m_btns[2].GetComponent<GarmunGradeRender>().grade							= NobDefine.MemberGrade.Garmun_Grade_Elite;
			m_btns[2].gameObject.SetActive(true);

			m_btns[3].transform.FindChild("Label").GetComponent<UILabel>().text			= LanguageManager.GetText("UiText_520");
			m_btns[3].setMethod(gameObject, "OnClickMemberChange");
			m_btns[3].GetComponent<GarmunGradeRender>().grade							= NobDefine.MemberGrade.Garmun_Grade_Normal;
			m_btns[3].gameObject.SetActive(true);
		}
		else if (grade == NobDefine.MemberGrade.Garmun_Grade_SubMaster) {
			m_btns[0].gameObject.SetActive(false);

			m_btns[1].transform.FindChild("Label").GetComponent<UILabel>().text			= LanguageManager.GetText("UiText_519");
			m_btns[1].setMethod(gameObject, "OnClickEliteChange");
			m_btns[1].GetComponent<GarmunGradeRender>().grade							= NobDefine.MemberGrade.Garmun_Grade_Elite;
			m_btns[1].gameObject.SetActive(true);
			
			m_btns[2].transform.FindChild("Label").GetComponent<UILabel>().text			= LanguageManager.GetText("UiText_520");
			m_btns[2].setMethod(gameObject, "OnClickMemberChange");
			m_btns[2].GetComponent<GarmunGradeRender>().grade							= NobDefine.MemberGrade.Garmun_Grade_Normal;
			m_btns[2].gameObject.SetActive(true);

			m_btns[3].gameObject.SetActive(false);
		}
	}


	/// <summary>
	/// Only hides the popup; the member, flag and picked grade stay until the next setData.
	/// </summary>
	public void Close() {
		NGUITools.SetActive(m_transform.gameObject, false);
	}




}
