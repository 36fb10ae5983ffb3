/*
 * Drives a panel for founding a Garmun: the player picks a name in a sub-box and has the server
 * check it, writes an introduction, picks a mark and a join mode, then confirms and pays. Init
 * wires the child widgets to handlers once and must run before Show, which resets the panel each
 * time it opens. A name moves from the sub-box input to m_lbGarmunName only after a successful
 * GUILD_NAME_CHECK, and creation reads the name from that label. After a successful CREATE_GUILD
 * the panel requests the guild info and then the member list, stores both in WorldData and opens
 * the Guild UI.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class CreateGarmun : MonoBehaviour
{
    /// <summary>
    /// Placeholder shown on the name label until a name passes the server check;
    /// RequestCreateGarmun treats a label still equal to it as no name chosen.
    /// </summary>
    private string default_garmunName;
    private bool m_isInit;
	private Transform m_transform;
	private NoblessButton m_btnGarmunNamePopup;
	private UILabel m_lbGarmunName;
	private GameObject m_overLapUI;
	private NoblessButton m_btnOverLap;
	private NoblessButton m_btnOk;
	private NoblessButton m_btnClose;
	private UIInput m_inputGarmunName;
	private UIInput m_inputGarmunIntroduce;
	private NoblessToggle ToggleFreeRegister;
	private NoblessToggle ToggleNonFreeRegister;
	private NoblessButton m_btnGarmunCreate;
	private UILabel m_lbGarmunCreatePrice;
	/// <summary>
	/// Set only by a SUCCESS reply to the name check and cleared when the sub-box opens or the name
	/// is reported taken; OnOverLapBox will not close the sub-box while it is false.
	/// </summary>
	private bool isCheckOverlap;
	private SetGarmunMark m_setGarmunMark;
	private NoblessButton m_btnHelp;
	private UILabel m_lbRetryTime;

	public void Init()
	{
		// Guarded so repeated calls leave the existing bindings and the instantiated mark
		// untouched; Show uses the fields set here, so Init has to run first.
		if (m_isInit == false)
		{
			m_transform = gameObject.transform;
            default_garmunName = LanguageManager.GetText("UiText_388");
			m_btnGarmunNamePopup = m_transform.FindChild("Btn_GarmunName").GetComponent<NoblessButton>();
			// Handlers are named by string here and in the EventDelegate calls below, so these
			// strings must stay in step with the method names.
			m_btnGarmunNamePopup.setMethod( gameObject, "RequestOverLapBox", string.Empty, string.Empty );

			m_lbGarmunName = m_transform.FindChild("Btn_GarmunName/Label").GetComponent<UILabel>();
			m_inputGarmunIntroduce = m_transform.FindChild("InputIntroduce").GetComponent<UIInput>();
			m_inputGarmunIntroduce.onSubmit.Add(new EventDelegate(this, "SubmitGarmunIntroduce"));

			m_overLapUI = m_transform.FindChild("OverLapCheck").gameObject;
			
			m_btnOverLap = m_transform.FindChild("OverLapCheck/Btn_overLap").GetComponent<NoblessButton>();
			m_btnOverLap.setMethod( gameObject, "SendCheckOverlap", string.Empty, string.Empty );
								   										
			m_btnOk = m_transform.FindChild("OverLapCheck/Btn_ok").GetComponent<NoblessButton>();
			m_btnOk.setMethod( gameObject, "OnOverLapBox", string.Empty, string.Empty );
						   										  
			m_btnClose = m_transform.FindChild("OverLapCheck/Btn_close").GetComponent<NoblessButton>();
			m_btnClose.setMethod( gameObject, "CloseOverLapBox", string.Empty, string.Empty );
						
			m_inputGarmunName = m_transform.FindChild("OverLapCheck/InputGarmunName").GetComponent<UIInput>();
			m_inputGarmunName.onSubmit.Add(new EventDelegate(this, "SubmitGarmunName"));
																		  							  
			// The name sub-box starts hidden and is shown again only by RequestOverLapBox.
			NGUITools.SetActive(m_overLapUI, false);
											   									   								  				   
			ToggleFreeRegister = m_transform.FindChild("RegisterModeToggle/Toggle_Free").GetComponent<NoblessToggle>();
			EventDelegate ed = new EventDelegate(this, "SetFreeRegister");
			EventDelegate.Add(ToggleFreeRegister.onChange,ed);
			ToggleNonFreeRegister = m_transform.FindChild("RegisterModeToggle/Toggle_NonFree").GetComponent<NoblessToggle>();
			ed = new EventDelegate(this, "SetNonFreeRegister");
			EventDelegate.Add(ToggleNonFreeRegister.onChange,ed);

			m_btnGarmunCreate = m_transform.FindChild("Btn_Create").GetComponent<NoblessButton>();
			m_btnGarmunCreate.setMethod( gameObject, "RequestCreateGarmun", string.Empty, string.Empty );

			m_lbGarmunCreatePrice = m_transform.FindChild("CashAmount/LabelValue").GetComponent<UILabel>();
			m_lbGarmunCreatePrice.text = Util.CombineString(new string[]{NobDefine.Constant.CREATE_GARMUN_PRICE.ToString()});

			// The mark picker is created from a prefab under this panel; its symbol and background
			// numbers are read when the create request is built.
			GameObject obj = GameObject.Instantiate(ResourcesLoader.Load("UI/Garmun/CreateMark")) as GameObject;
			obj.transform.parent = m_transform;
			obj.transform.localPosition = new Vector3(350f, 252f, 0f);
			obj.transform.localScale = Vector3.one;
            m_setGarmunMark = obj.GetComponent<SetGarmunMark>();
			m_setGarmunMark.Init();

            m_btnHelp = m_transform.FindChild("btnHelp").GetComponent<NoblessButton>();
            m_btnHelp.setMethod(gameObject, "ShowHelpUI", string.Empty, string.Empty);

			m_lbRetryTime = m_transform.FindChild("lb_retryTime").GetComponent<UILabel>();

			// The whole panel stays hidden until Show.
			NGUITools.SetActive( m_transform.gameObject, false );

			m_isInit = true;
		}
	}

	public void Show()
	{
		m_setGarmunMark.Show(false);
		m_lbGarmunName.text = default_garmunName;
		m_inputGarmunIntroduce.value = string.Empty;
		// Each opening starts in free-join mode; OnCreateGarmun turns this toggle into
		// join_option.
		ToggleFreeRegister.NobOnClick(false);
		
		// Below 1 (for example 0) the retry label gets the fixed UiText_5492 text; otherwise the
		// left time is formatted by Util.GetTimeStringHHMM into the same template.
		if(LobbyUIManager.Instance.m_garmunRegisterLeftTime < 1)
		{
			m_lbRetryTime.text = string.Format(LanguageManager.GetText("UiText_5491"), LanguageManager.GetText("UiText_5492"));
		}
		else
		{
			m_lbRetryTime.text = string.Format(LanguageManager.GetText("UiText_5491"), Util.GetTimeStringHHMM(LobbyUIManager.Instance.m_garmunRegisterLeftTime));
		}
		
		NGUITools.SetActive( m_transform.gameObject, true );
	}

	private void RequestOverLapBox()
	{
		// Clearing the flag means any name must pass the server check again before OK closes the
		// box.
		isCheckOverlap = false;
		m_inputGarmunName.value = string.Empty;
		NGUITools.SetActive(m_overLapUI, true);
	}

	/// <summary>
	/// Only clears a rejected name and shows a toast on submit; the name is accepted only through
	/// SendCheckOverlap.
	/// </summary>
	private void SubmitGarmunName()
	{
		if(ProfanityFilter.validateName(m_inputGarmunName.value) == false)
		{
			m_inputGarmunName.value = string.Empty;
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_41"));
			return;
		}
	}

	private void SubmitGarmunIntroduce()
	{
		if(ProfanityFilter.validateName(m_inputGarmunIntroduce.value) == false)
		{
			m_inputGarmunIntroduce.value = string.Empty;
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_41"));
			return;
		}
	}

	/// <summary>
	/// Local checks run first, so only names that pass IsUseableName, the profanity filter and the
	/// numeric test reach the server as GUILD_NAME_CHECK.
	/// </summary>
	private void SendCheckOverlap()
	{
		if(IsUseableName() == true)
		{	
			if(ProfanityFilter.validateName(m_inputGarmunName.value) == false)
			{
				m_inputGarmunName.value = string.Empty;
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_41"));
				return;
			}

			decimal temp;
			bool check = decimal.TryParse(m_inputGarmunName.value, out temp);
			if(check)
			{
				m_inputGarmunName.value = string.Empty;
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_389"));
				return;
			}

			noblesse.Request req = new noblesse.Request();
			req.command = noblesse.Request.Command.GUILD_NAME_CHECK;
			req.guild_name_check = new noblesse.Request.GuildNameCheck();
			req.guild_name_check.guild_name = m_inputGarmunName.value;
			// The same handler is passed for both callbacks, so it has to cope with any result
			// value.
			Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveCheckOverlap, OnReciveCheckOverlap, true);
		}
	}

	private void OnReciveCheckOverlap(noblesse.Response res)
	{
		
		if( res.result.Equals(noblesse.Response.Result.SUCCESS) )
		{
			isCheckOverlap = true;
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_390"));
			// Copying the input into the label is what makes the name usable by
			// RequestCreateGarmun; later edits to the input do not reach the label until another
			// check succeeds.
			m_lbGarmunName.text = m_inputGarmunName.value;
		}
		else if( res.result.Equals(noblesse.Response.Result.EXIST_GUILD_NAME) )
		{
			isCheckOverlap = false;
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_391"));
		}
		else
		{
			// Any other result is shown as its enum name.
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	/// <summary>
	/// Checks run in order and the first failure shows its own toast and returns false; for example
	/// "ab 1" fails at the regex before the space check is reached, and "a" fails at the length
	/// check.
	/// </summary>
	private bool IsUseableName()
	{
		string garmunName = m_inputGarmunName.value;
		if (garmunName == string.Empty)
		{
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_392"));
			return false;
		}

		if(ProfanityFilter.validateName(garmunName) != true)
		{
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_393"));
			return false;
		}
							
		// Accepts one or more Hangul syllables (U+AC00 to U+D7A3), ASCII letters and digits;
		// spaces and symbols fail here.
		if(Regex.IsMatch(m_inputGarmunName.value, @"^[가-힣a-zA-Z0-9]+$") == false)
		{
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_394"));
			return false;
		}

		if(Util.isContainSpcae(garmunName))
		{
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_395"));
			return false;
		}

		// Length counts UTF-16 chars, so "ab" (2) passes while "a" (1) or a 9-char name fails.
		if(garmunName.Length < 2 || garmunName.Length > 8 )
		{
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_396"));
			return false;
		}

		// A purely numeric name such as "1234" passes the regex and length checks but parses as a
		// decimal, so it is rejected and the input is cleared.
		decimal temp;
		bool check = decimal.TryParse(m_inputGarmunName.value, out temp);
		if(check)
		{
			m_inputGarmunName.value = string.Empty;
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_389"));
			return false;
		}


		return true;
	}

	/// <summary>
	/// OK closes the box only after a successful check; CloseOverLapBox closes it without one and
	/// leaves the label as it was.
	/// </summary>
	private void OnOverLapBox()
	{
		if(isCheckOverlap == false) 
		{
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_397"));               
			return;
		}
	
		NGUITools.SetActive(m_overLapUI, false);
	}

	private void CloseOverLapBox()
	{
		NGUITools.SetActive(m_overLapUI, false);
	}

	/// <summary>
	/// Both handlers refresh the label colours of both toggles, so the pair shows the new selection
	/// whichever one changed.
	/// </summary>
	public void SetFreeRegister()
	{
		ToggleFreeRegister.GetComponent<UIToggleChangeLabelColor>().invalidate();
		ToggleNonFreeRegister.GetComponent<UIToggleChangeLabelColor>().invalidate();
	}

	public void SetNonFreeRegister()
	{
		ToggleFreeRegister.GetComponent<UIToggleChangeLabelColor>().invalidate();
		ToggleNonFreeRegister.GetComponent<UIToggleChangeLabelColor>().invalidate();
	}

	private void RequestCreateGarmun()
	{
        // The label holds the default text until a check succeeds, so this stops creation when no
        // name was confirmed.
        if(m_lbGarmunName.text == string.Empty || m_lbGarmunName.text == default_garmunName)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_398"));
            return;
        }

        // Opens a confirm popup whose confirm action calls StartCreateGarmun on this object by
        // name.
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("UiText_399"), string.Format(LanguageManager.GetText("UiText_400"), m_lbGarmunName.text), LanguageManager.GetText("UiText_401"), LanguageManager.GetText("UiText_402"), string.Empty,
           gameObject, "StartCreateGarmun", 2, null, "Close" );
	}

	private void StartCreateGarmun()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		
		// Compares current Gold with the fixed price; when it is lower, the lack-goods popup opens
		// and no request is sent.
		if(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < NobDefine.Constant.CREATE_GARMUN_PRICE)
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
			return;
		}
		
		OnCreateGarmun();
	}

	private void OnCreateGarmun()
	{
		// When the player's IsRegisterGarmun flag is false, no request is sent and the same text
		// as a GUILD_ACCOUNT_LIMIT reply is shown.
		if( !Singleton<WorldData>.Instance.m_playerData.IsRegisterGarmun )
		{
			CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_403") );
			return;
		}

		if(ProfanityFilter.validateName(m_inputGarmunIntroduce.value) == false)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_393"));
			return;
		}

		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.CREATE_GUILD;
		req.create_guild = new noblesse.Request.CreateGuild();
		req.create_guild.guild_name = m_lbGarmunName.text;
		req.create_guild.guild_msg = m_inputGarmunIntroduce.value;
		req.create_guild.symbol_id = m_setGarmunMark.GetGarmunSymbolNumber();
		req.create_guild.mark_id = m_setGarmunMark.GetGarmunBackgroundNumber();
		// Free toggle on sends 1, otherwise 2.
		req.create_guild.join_option = ToggleFreeRegister.value == true ? 1 : 2;

		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveCreateGarmun, OnReciveCreateGarmun, true);
	}

	private void OnReciveCreateGarmun(noblesse.Response res)
	{
		if(res.result == noblesse.Response.Result.SUCCESS)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_404"));
			Singleton<SDKManager>.Instance.LogSpendCredits("Guild", "Create", res.create_guild.use_money);
			// Gold is reduced by the use_money the server reports, not by the local price
			// constant.
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrency(NobDefine.ITEM_TYPE.Gold, -res.create_guild.use_money);
			Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.SetActionPointData(NobDefine.ITEM_TYPE.Stamina_Raid, 2, 0);

			GetGuildInfo();
		}
		else if(res.result == noblesse.Response.Result.EXIST_GUILD_NAME)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_391"));
		}
		else if(res.result == noblesse.Response.Result.GUILD_ACCOUNT_LIMIT)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_403"));
		}
		else
		{
			CommonMsgBox.ShowToastMessage(res.result.ToString());
		}
	}

	public void GetGuildInfo()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.GET_GUILD_INFO;
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveGuildInfo, null, true);
	}

    void OnReciveGuildInfo(noblesse.Response res)
	{
		// The returned guild is stored and its dbIndex becomes RegisterGuild, which both the TCP
		// start below and SendGarmunMemeber compare against zero.
		GarmunData data = new GarmunData(res.get_guild_info.guild_info);
		Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunData(data);
		Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild = data.dbIndex;

		Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank = res.get_guild_info.season_rank;        
		Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonScore = res.get_guild_info.season_score;        
		Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonReward = res.get_guild_info.season_cash;
		
		if(Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild > 0)
		{
			Singleton<GarmunTCPNetwork>.Instance.start_network();
		}
				
		SendGarmunMemeber();		
	}

	private void SendGarmunMemeber()
	{
		// With RegisterGuild 0 no member request is sent, so the Guild UI is not opened on this
		// path.
		if(Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild.Equals(0))
		{
			return;
		}
		
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.GET_GUILD_MEMBER;

		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnGarmunMember, OnGarmunMember, true);
	}

	private void OnGarmunMember(noblesse.Response res)
	{
		if(res.result == noblesse.Response.Result.SUCCESS)
		{
			// Each member is added or replaced by dbIndex, so receiving the list again updates
			// existing entries instead of duplicating them.
			for(int i = 0; i < res.get_guild_member.guild_member.Count; i++)
			{
				GarmunMemberData memberData = new GarmunMemberData(res.get_guild_member.guild_member[i]);

				// The player's own entry is found by nickname and also stored as the player's
				// member data and attendance flag.
				if(memberData.NickName == Singleton<WorldData>.Instance.m_playerData.NickName)
				{
					Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData = memberData;
					Singleton<WorldData>.Instance.m_playerData.m_guildData.IsAttend = memberData.attendFlag;
				}
				
				if(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunMemberData(memberData.dbIndex) == null)
				{
					Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunMember(memberData.dbIndex, memberData);
				}
				else
				{
					Singleton<WorldData>.Instance.m_playerData.m_guildData.SetGarmunMember(memberData.dbIndex, memberData);
				}
			}
	
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Guild);
		}
		else if(res.result == noblesse.Response.Result.INVALID_GUILD_INFO)
		{
			// On INVALID_GUILD_INFO the stored guild data is removed before the Guild UI opens.
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_405"), null, "CloseWindow", UIWidget.Pivot.Center);
			
			Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunData();
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Guild );
		}
		else if(res.result == noblesse.Response.Result.JOIN_GUILD_INVALID)
		{
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_406"), null, "CloseWindow", UIWidget.Pivot.Center);
		}
	}

    private void ShowHelpUI()
    {
        Util.CafeLinkHelp(6, 1);
    }

    /// <summary>
    /// Lets outside code ask whether the name sub-box is open, and CloseActive lets it close the
    /// sub-box.
    /// </summary>
    public bool isOverLapActive()
    {
		return m_overLapUI.gameObject.activeSelf;
    }

	public void CloseActive()
	{
		m_overLapUI.gameObject.SetActive(false);
	}
}
