/*
 * Drives one pending join-request row in the garmun approval list. Init builds a character slot,
 * wires the approve, reject and visit buttons by method name, and hides the row. setData fills the
 * slot and labels from a GarmunMemberData and shows the row. Approve and reject send requests for
 * that member's dbIndex. Their callbacks update the guild data held in WorldData, clear the row
 * through reset, and redraw GarmunApprove. setData must run before any button press, since every
 * handler reads m_GarmunMemberData.
 */
using UnityEngine;
using NobDefine;
using System;

public class GarmunWaitMemberData : MonoBehaviour {

	private Transform m_transform;

	private SlotData m_slotData;
	private NoblessButton m_btnAccept;
	private NoblessButton m_btnReject;
	private NoblessButton m_btnVisit;
	private UILabel m_lbLastLoginTime;
	private UILabel m_lbNickName;
	private UILabel m_lbAccountLevel;
	
	private GarmunMemberData	m_GarmunMemberData;

	public void Init()
	{
		m_transform = transform;

		GameObject slotObj = Instantiate(ResourcesLoader.Load ("UI/Common/Slot")) as GameObject;
		slotObj.transform.parent = m_transform;
		slotObj.transform.localPosition = new Vector3(-438f, 0, 0);
		slotObj.transform.localScale = Vector3.one;
		m_slotData = slotObj.GetComponent<SlotData>();
		m_slotData.Init(true, null, "empty");

		m_btnAccept = m_transform.FindChild ("Btn_Approve").GetComponent<NoblessButton>();
		m_btnAccept.setMethod(gameObject, "SendGarmunAccept");
		m_btnReject = m_transform.FindChild ("Btn_Reject").GetComponent<NoblessButton>();
		m_btnReject.setMethod(gameObject, "SendGarmunReject");
		m_btnVisit = m_transform.FindChild ("Btn_Visit").GetComponent<NoblessButton>();
		m_btnVisit.setMethod(gameObject, "SendVisit");
		m_lbLastLoginTime = m_transform.FindChild ("FinialTime").GetComponent<UILabel>();
		m_lbNickName = m_transform.FindChild ("NickName").GetComponent<UILabel>();
		m_lbAccountLevel = m_transform.FindChild ("AccountLevel").GetComponent<UILabel>();
		
		NGUITools.SetActive(m_transform.gameObject, false);
	}
	
	
	public void setData(GarmunMemberData data)
	{

		m_GarmunMemberData = data;

		// The slot shows the applicant's leader character, built from its item id, level and
		// enchant level.
		CharData charData = new CharData(m_GarmunMemberData.leaderInfo.item_id);
		charData.level = m_GarmunMemberData.leaderInfo.level;
		charData.str = m_GarmunMemberData.leaderInfo.enchant_lv;
		m_slotData.SetCharData(charData);
	
		m_lbAccountLevel.text = Util.CombineString("Lv." + m_GarmunMemberData.level.ToString());
		m_lbNickName.text = m_GarmunMemberData.NickName.ToString();
		// Going back lastLogin seconds and subtracting again yields a span of about lastLogin
		// seconds; for example, 3600 gives roughly one hour for GetTimeToString.
		DateTime ClickTime = DateTime.Now.AddSeconds(-m_GarmunMemberData.lastLogin);
		TimeSpan deltaTime = DateTime.Now - ClickTime;
		m_lbLastLoginTime.text = string.Format(LanguageManager.GetText("UiText_338"),Util.GetTimeToString(deltaTime));
		
		NGUITools.SetActive(m_transform.gameObject, true);
	}
	
	public void reset()
	{
		// The data is cleared and the row hidden before UpdateScroll, so the approval scroll is
		// refreshed with this row already inactive.
		m_GarmunMemberData = null;
		
		NGUITools.SetActive(m_transform.gameObject, false);
		
		GarmunApprove.Instance.UpdateScroll();
	}

	private void SendGarmunAccept()
	{
		noblesse.Request request = new noblesse.Request();
		request.command = (noblesse.Request.Command)18020001;
		request.guild_accept = new noblesse.Request.GuildAccept();
		request.guild_accept.member_uid = m_GarmunMemberData.dbIndex;
		NetWork.NetworkManager.Instance.Send(request, OnGarmunAccept, OnGarmunAccept, true);
	}
		
	private void OnGarmunAccept(noblesse.Response res)
	{
		if(res.result == noblesse.Response.Result.SUCCESS)
		{
			WorldData.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType = (noblesse.Define.PowerWarfareType)res.guild_accept.power_warfare_uid;		
			// Accepting adds one to the member count of the player's own garmun held in WorldData.
			WorldData.Instance.m_playerData.m_guildData.GetGarmunData().memberCount++;

			// The accepted applicant is stored as a normal-grade member under its dbIndex before
			// the row is cleared and both the approval and member views redraw.
			m_GarmunMemberData.grade = MemberGrade.Garmun_Grade_Normal;
			WorldData.Instance.m_playerData.m_guildData.SetGarmunMember(m_GarmunMemberData.dbIndex, m_GarmunMemberData);
			reset();
			GarmunApprove.Instance.Draw();
			GarmunMemberInformation.instance.Draw();
		}
		else if(res.result == noblesse.Response.Result.GUILD_MEMBER_MAX)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_502"));
		}
		else if(res.result == noblesse.Response.Result.LOW_LEVEL)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_503"));
		}
		else if(res.result == noblesse.Response.Result.guildLoginFailOnMember)
		{
			// For this result and for cantAcceptGuildList, the applicant is also dropped from
			// guild data and the row cleared. The other failure results only show a message and
			// keep the row.
			WorldData.Instance.m_playerData.m_guildData.RemoveGarmunMember(m_GarmunMemberData.dbIndex);
			reset();
			GarmunApprove.Instance.Draw();
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_504"));
		}
		else if(res.result == noblesse.Response.Result.GUILD_GRADE_ERROR)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_505"));
		}
		else if(res.result == noblesse.Response.Result.cantAcceptGuildList)
		{
			WorldData.Instance.m_playerData.m_guildData.RemoveGarmunMember(m_GarmunMemberData.dbIndex);
			reset();
			GarmunApprove.Instance.Draw();
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_506"));
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());		
		}
	}


	private void SendGarmunReject()
	{
		noblesse.Request request = new noblesse.Request();
		request.command = (noblesse.Request.Command)18020017;
		request.guild_member_kick = new noblesse.Request.GuildMemberKick();
		request.guild_member_kick.kick_type = 2;
		request.guild_member_kick.member_uid = m_GarmunMemberData.dbIndex;
		NetWork.NetworkManager.Instance.Send(request, OnGarmunReject, OnGarmunReject, true);
	}
		
	private void OnGarmunReject(noblesse.Response res)
	{
		if(res.result == noblesse.Response.Result.SUCCESS)
		{
			// A successful reject removes the applicant locally, clears the row and redraws the
			// approval list; any failure shows the UiText_505 message.
			WorldData.Instance.m_playerData.m_guildData.RemoveGarmunMember(m_GarmunMemberData.dbIndex);
			reset();
			GarmunApprove.Instance.Draw();
		}
		else
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_505"));
		}
	}

	private void SendVisit()
	{		
		// Visiting needs only the applicant's nickname, level and dbIndex, all taken from the data
		// stored by setData.
		FriendVisit.Instance.OnVisit(m_GarmunMemberData.NickName, m_GarmunMemberData.level, 
			                                               m_GarmunMemberData.dbIndex);
	}
}
