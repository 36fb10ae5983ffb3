/*
 * Renders one member row of the player's own guild view. Init builds the character slot, caches
 * the child widgets and wires the introduction input and the visit button. setData then fills
 * every widget from one GarmunMemberData and shows the row, and reset clears and hides it. Init
 * must run before setData, because setData writes through the cached references. On the player's
 * own row, matched by nickname, setData also stores that member in the guild data in WorldData and
 * unlocks the introduction input. Submitting that input runs IntroduceEdit, whose reply goes to
 * ReceiveIntroduceEdit.
 */
using System;
using UnityEngine;

//가문 정보 보기 - 가입 된 가문의 가문 정보 렌더링
public class GarmunMemberInfoData :MonoBehaviour {
	
	Transform m_transform;
	
	SlotData m_slotData;//true, null, "empty", false
	GarmunMemberData m_memberData;
	UILabel m_lbLevel;
	UILabel m_lbNickName;
	UISprite m_spMemberGradeMark;
	UILabel m_lbMemberGrade;

	UILabel m_lbLastConnectTime;
	UILabel m_lbContribution;	//점수 
	UIInput m_input_Introduce;

	UILabel m_lbIntroduce;
	UISprite m_spCheckImage;
	UILabel m_lbCheck;
	
	NoblessButton m_btnVisit;

	/// <summary>
	/// Set once and never cleared here, so OnGarmunState fires at most once per component instance,
	/// however often setData runs.
	/// </summary>
	bool isToggleSetting = false;	//일반 멤버를 임원 이상으로 승격시 한번만 타일 UI를 세팅 하기 위해


	public void Init(){
		m_transform = transform;
		
		// Each call adds a new slot prefab as a child of this row, so Init is meant to run once
		// per row.
		GameObject frame = Instantiate( ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
		frame.transform.parent = m_transform;
		frame.transform.localPosition = new Vector3(-438f, 0f, 0f);
		frame.transform.localScale = Vector3.one;
		m_slotData = frame.GetComponent<SlotData>();
		
		m_slotData.Init(true, null, "empty", false);
	
		m_lbLevel = m_transform.FindChild("AccountLevel").GetComponent<UILabel>();
		m_lbNickName = m_transform.FindChild("NickName").GetComponent<UILabel>();
		m_spMemberGradeMark = m_transform.FindChild("sp_gradeMark").GetComponent<UISprite>();
		m_lbMemberGrade = m_transform.FindChild("sp_gradeMark/lb_grade").GetComponent<UILabel>();

		m_lbLastConnectTime = m_transform.FindChild("FinialTime").GetComponent<UILabel>();	//최근 접속 시간
		m_lbContribution = m_transform.FindChild("lb_garmunPoint").GetComponent<UILabel>();
		m_input_Introduce = m_transform.FindChild ("Introduce").GetComponent<UIInput>();
		// The collider stays off so the input can't be clicked until setData turns it on for the
		// player's own row.
		m_input_Introduce.GetComponent<BoxCollider>().enabled = false;
		m_input_Introduce.onSubmit.Add(new EventDelegate(this, "IntroduceEdit"));

		m_lbIntroduce = m_transform.FindChild ("Introduce/Label").GetComponent<UILabel>();
		m_spCheckImage = m_transform.FindChild("BG_Attend").GetComponent<UISprite>();
		m_lbCheck = m_transform.FindChild("BG_Attend/lb_Check").GetComponent<UILabel>();
		
		m_btnVisit = m_transform.FindChild("Visit").GetComponent<NoblessButton>();
		m_btnVisit.setMethod(gameObject, "OnVisit", string.Empty, string.Empty);
	}

	public GarmunMemberData GetMemeberData()
	{
		return m_memberData;
	}
	
	public void setData(GarmunMemberData info){
		
		m_memberData = info;

		m_input_Introduce.GetComponent<BoxCollider>().enabled = Singleton<WorldData>.Instance.m_playerData.NickName == m_memberData.NickName ? true : false;
		
		CharData charData = new CharData( m_memberData.leaderInfo.item_id );
		
		charData.level = m_memberData.leaderInfo.level;
		charData.str = m_memberData.leaderInfo.enchant_lv;
		
		m_slotData.SetCharData(charData,false,false,false,false);
		
		string strPowerwarfare = string.Empty;
		// Only the values 1, 2 and 3 add a suffix, and any other value leaves the label as plain
		// "Lv.N". The suffix uses NGUI color markup, which [-] closes.
		switch(info.powerwarfareUid)
		{
			case 1:
				strPowerwarfare = " [1EED3A](" + LanguageManager.GetText("AreaWarTxt_06") + ")[-]";
				break;
			case 2:
				strPowerwarfare = " [FFC70A](" + LanguageManager.GetText("AreaWarTxt_07") + ")[-]";
				break;
			case 3:
				strPowerwarfare = " [00D8FF](" + LanguageManager.GetText("AreaWarTxt_05") + ")[-]";
				break;
		}

		m_lbLevel.text =  "Lv." + m_memberData.level.ToString() + strPowerwarfare;
		m_lbNickName.text = m_memberData.NickName.ToString();
		// The grade enum's integer value picks both the sprite name and the text key. For example,
		// grade 2 gives sprite GuildGrade_2 and key GuildGrade.2.
		int gradeIndex = (int)m_memberData.grade;
		m_spMemberGradeMark.spriteName = Util.CombineString("GuildGrade_", gradeIndex.ToString());
		m_spMemberGradeMark.MakePixelPerfect();
		m_lbMemberGrade.text = LanguageManager.GetText("GuildGrade." + gradeIndex );

		//최근 로그인 시간 
		DateTime lastTime = DateTime.Now.AddSeconds( -m_memberData.lastLogin );

		// lastLogin is treated as seconds elapsed. lastTime is now minus lastLogin, so the span
		// comes back to lastLogin seconds; for example, 7200 gives two hours before formatting.
		TimeSpan span = DateTime.Now - lastTime;

		m_lbLastConnectTime.text = string.Format( LanguageManager.GetText( "UiText_338" ),Util.GetTimeToString( span ));
		m_lbContribution.text = string.Format( LanguageManager.GetText( "UiText_426" ), Util.NumToCommaStr(m_memberData.point) );

		m_lbIntroduce.text = m_memberData.introduce.ToString();
		m_spCheckImage.spriteName = m_memberData.attendFlag ? "Special_Check" : "Special_Not_Check";
		m_spCheckImage.MakePixelPerfect();
		m_spCheckImage.transform.localScale = Vector3.one * 0.8f;
		string key = m_memberData.attendFlag ? "UiText_457" : "UiText_458";
		m_lbCheck.text = LanguageManager.GetText (key);

		if(Singleton<WorldData>.Instance.m_playerData.NickName == m_memberData.NickName)
		{
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData = m_memberData;
			if(((int)Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade < 3) && !isToggleSetting)
			{
				isToggleSetting = true;
				EventLobbyGarmun.instance.OnGarmunState();
			}
			Singleton<WorldData>.Instance.m_playerData.m_guildData.IsAttend = m_memberData.attendFlag;
			// On the player's own row, an introduction that is a single period shows the localized
			// UiText_459 text instead. Other rows show the text as it is.
			m_lbIntroduce.text = m_memberData.introduce == "." ? LanguageManager.GetText("UiText_459") : m_memberData.introduce.ToString();
		}
		NGUITools.SetActive(gameObject, true);
	}
	
	public void reset(){
		m_memberData = null;
		NGUITools.SetActive(m_transform.gameObject, false);
	}

	void OnVisit()
	{
		FriendVisit.Instance.OnVisit( m_memberData.NickName, m_memberData.level, m_memberData.dbIndex);
	}

	void IntroduceEdit()
	{
		// Text that fails the name filter is put back to the stored introduction, and no request
		// is sent.
		if( ProfanityFilter.validateName(m_input_Introduce.value) == false)
		{
			m_input_Introduce.value = m_memberData.introduce;
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText( "UiText_450" ) );
			return;
		}

		noblesse.Request request = new noblesse.Request();
		request.command = noblesse.Request.Command.GUILD_MEMBER_MSG_EDIT; /*18020018*/
		request.guild_member_msg_edit = new noblesse.Request.GuildMemberMsgEdit();
		// At most 20 characters are sent. For example, a 25-character entry sends only its first
		// 20.
		int inLength = m_input_Introduce.value.Length > 20 ? 20 : m_input_Introduce.value.Length;
		request.guild_member_msg_edit.msg = m_input_Introduce.value.Substring(0, inLength);
		// The same handler takes both the success and the failure callback and branches on
		// res.result.
		Singleton<NetWork.NetworkManager>.Instance.Send( request, ReceiveIntroduceEdit ,ReceiveIntroduceEdit, true);
	}

	void ReceiveIntroduceEdit( noblesse.Response res)
	{
		if( res.result == noblesse.Response.Result.SUCCESS )
		{
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.introduce = m_input_Introduce.value;
			m_lbIntroduce.text = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.introduce;

		}else if ( res.result == noblesse.Response.Result.JOIN_GUILD_INVALID ) /*55*/
		{
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_461"));
		}else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

}
