/*
 * Runs the popup that links the current game account to an SNS login. LoginStart remembers the
 * current token and provider on the guest button, starts the SNS login and routes its result to
 * OnRecivePPLogin or ProcessPPLoginError. A clean login sends the link request directly. An error
 * with result code 109 instead looks the SNS account up on the game server, shows both accounts
 * side by side and lets the player pick one; SendLoginByMemberChoice then logs in as the chosen
 * member and sends the link. The static instance, the selected button and the flags isCallByThis
 * and isMemberChoice are shared across these callbacks.
 */
using UnityEngine;
using System;
using NetWork;
using noblesse;
using NobDefine;
using SimpleJSON;
using PmangPlus.Unity;
using PmangPlus.Unity.Constants;


public class SettingLinkAccountPopup : MonoBehaviour
{
	#region variable
	/// <summary>
	/// Set in Init and cleared in OnDestroy, so it is null before Init and after the popup is
	/// destroyed.
	/// </summary>
	public static SettingLinkAccountPopup instance;

	/// <summary>
	/// One selectable account card: labels for name, cash and gold, a leader slot, a check mark and
	/// the clickable background.
	/// </summary>
	class LinkAccountBtn {
		public UILabel m_lbName;
		public UILabel m_lbCash;
		public UILabel m_lbGold;
		public SlotData m_slot;
		public GameObject m_objCheckSprite;
		public NoblessButton m_btn;

		/// <summary>
		/// For the guest card this is the current session token; for the SNS card it is filled from
		/// the login error when result code is 109.
		/// </summary>
		public string userToken;
		public ServiceProvider Provider = ServiceProvider.pmangplus;
		/// <summary>
		/// Expects LabelName, LabelCash, LabelGold, SpriteCheck, SpriteBG and slotPoint under
		/// _parent; the slot prefab is instantiated under slotPoint with zero offset and unit
		/// scale.
		/// </summary>
		public LinkAccountBtn(Transform _parent, GameObject target, string function){
			m_lbName = _parent.FindChild("LabelName").GetComponent<UILabel>();
			m_lbCash = _parent.FindChild("LabelCash").GetComponent<UILabel>();
			m_lbGold = _parent.FindChild("LabelGold").GetComponent<UILabel>();
			m_objCheckSprite = _parent.FindChild("SpriteCheck").gameObject;
			m_objCheckSprite.SetActive(false);
			m_btn = _parent.FindChild("SpriteBG").GetComponent<NoblessButton>();
			m_btn.setMethod(target, function, "", "");

			UnityEngine.Object obj = ResourcesLoader.Load("UI/Common/Slot");
			GameObject newGo = UnityEngine.Object.Instantiate(obj) as GameObject;
			m_slot = newGo.GetComponent<SlotData>();
			m_slot.transform.parent = _parent.FindChild("slotPoint");
			m_slot.transform.localPosition = Vector3.zero;
			m_slot.transform.localScale = Vector3.one;
			m_slot.Init(true, null, "empty", false);
		}
	}

	private LinkAccountBtn m_BtnGuest;
	private LinkAccountBtn m_BtnSNS;
	private LinkAccountBtn m_btnSelected;
	private NoblessButton m_BtnCancel;
	private NoblessButton m_BtnOK;
	private System.Action m_acFinish;
	
	/// <summary>
	/// Lets only the first result of a LoginStart call be handled; both callbacks clear it.
	/// </summary>
	private bool isCallByThis;
	/// <summary>
	/// When true, OnRecivePPLogin skips its own link request, because SendLoginByMemberChoice sends
	/// the link itself. It stays true until the next LoginStart.
	/// </summary>
	private bool isMemberChoice;

	//account type은 더 업데이트 될 수 있으므로, 일단 현재 작업한 것만 구분
	private noblesse.Define.AccountType GetAccountTypeFromServiceProvider(ServiceProvider sp)
	{	
		// Any provider without a case is logged and falls back to this initial value.
		noblesse.Define.AccountType ac = noblesse.Define.AccountType.ACCOUNT_TYPE_PPLUS;
		
		switch(sp)
		{
			case ServiceProvider.facebook : 
			{
				ac = noblesse.Define.AccountType.ACCOUNT_TYPE_FACEBOOK;
				break;
			}
			case ServiceProvider.google :
			{
				ac = noblesse.Define.AccountType.ACCOUNT_TYPE_GOOGLE;
				break;
			}
			case ServiceProvider.renlaren :
			{
				ac = noblesse.Define.AccountType.ACCOUNT_TYPE_RENLAREN;
				break;
			}
			case ServiceProvider.pmangplus :
			{
				ac = noblesse.Define.AccountType.ACCOUNT_TYPE_PPLUS;	
				break;
			}
			default :
			{
				Debuger.Log("undefined type : "+sp);
				break;
			}
		}
		return ac;
	}

	//account type은 더 업데이트 될 수 있으므로, 일단 현재 작업한 것만 구분
	private ServiceProvider GetServiceProviderFromAccountType(noblesse.Define.AccountType ac)
	{	
		// Unknown account types are logged and fall back to this initial value; for the four
		// listed values this is the inverse of GetAccountTypeFromServiceProvider.
		ServiceProvider sp = ServiceProvider.pmangplus;
		
		switch(ac)
		{
			case noblesse.Define.AccountType.ACCOUNT_TYPE_FACEBOOK : 
			{
				sp = ServiceProvider.facebook;
				break;
			}
			case noblesse.Define.AccountType.ACCOUNT_TYPE_GOOGLE :
			{
				sp = ServiceProvider.google;
				break;
			}
			case noblesse.Define.AccountType.ACCOUNT_TYPE_PPLUS :
			{
				sp = ServiceProvider.pmangplus;
				break;
			}
			case noblesse.Define.AccountType.ACCOUNT_TYPE_RENLAREN :
			{
				sp = ServiceProvider.renlaren;
				break;
			}
			default :
			{
				Debuger.Log("undefined type : "+ac);
				break;
			}
		}
		return sp;
	}
	#endregion


	#region initialize
	public void Init()
	{
		instance = this;
		
		m_BtnGuest = new LinkAccountBtn(transform.FindChild("DefaultWidget/group (1)"), gameObject, "OnClick");
		m_BtnSNS = new LinkAccountBtn(transform.FindChild("DefaultWidget/group (2)"), gameObject, "OnClick");

		m_BtnCancel = transform.FindChild("DefaultWidget/BtnCancel").GetComponent<NoblessButton>();
		m_BtnCancel.setMethod(gameObject, "OnClickLinkAccount", "", "");
		m_BtnOK = transform.FindChild("DefaultWidget/BtnOK").GetComponent<NoblessButton>();
		m_BtnOK.setMethod(gameObject, "OnClickLinkAccount", "", "");
	}

	void OnDestroy()
	{
		instance = null;
		m_acFinish = null;
	}
	#endregion

	void OnClick(GameObject go)
	{
		// Any button other than the guest card's counts as the SNS card.
		m_btnSelected = go.GetComponent<NoblessButton>().Equals(m_BtnGuest.m_btn) ? m_BtnGuest : m_BtnSNS;

		bool isGuest = m_btnSelected.Equals(m_BtnGuest);

		m_BtnGuest.m_objCheckSprite.SetActive(isGuest);
		// The selected card gets BG_Round_100 and the other card BG_Round_101, so exactly one card
		// shows as checked.
		m_BtnGuest.m_btn.GetComponent<UISprite>().spriteName = isGuest ? "BG_Round_100" : "BG_Round_101";

		m_BtnSNS.m_objCheckSprite.SetActive(!isGuest);
		m_BtnSNS.m_btn.GetComponent<UISprite>().spriteName = !isGuest ? "BG_Round_100" : "BG_Round_101";
	}
	
	public void LoginStart(ServiceProvider provider, System.Action acFinish)
	{
		// Snapshots the current session onto the guest card before the SNS login overwrites
		// WorldData.userToken and curAccountType.
		m_BtnGuest.userToken = WorldData.userToken;
		m_BtnGuest.Provider = GetServiceProviderFromAccountType(WorldData.curAccountType);

		m_BtnSNS.Provider = provider;
		m_acFinish = acFinish;
		
		isCallByThis = true;
		isMemberChoice = false;


		Debuger.Log("curServiceProvider : "+provider);
		PPPlugController.Instance.LoginBySNS(provider
			, new PPEventHandler(
				(string msg)=>{
				if(!isCallByThis)
					return;
				isCallByThis = false;

				// acFinish runs on success only when OnRecivePPLogin returns true; the error path
				// below always runs it.
				if(OnRecivePPLogin(msg))
					m_acFinish();
			}, 
			(string msg)=>{
				if(!isCallByThis)
					return;
				isCallByThis = false;
				
				ProcessPPLoginError(JSON.Parse(msg));
				m_acFinish();
			})
			);
	}
	
	/// <summary>
	/// Returns true only for response code 0, after updating WorldData's account type and token;
	/// every other code shows a message or defers to ProcessPPLoginError and returns false.
	/// </summary>
	private bool OnRecivePPLogin(string msg)
	{
		Debuger.Log("OnRecivePPLogin");
		
		bool ret = false;
		
		JSONNode userNode = JSON.Parse(msg);
		int respCode = userNode["response_code"].AsInt;
		
		Debuger.Log(respCode);
		
		if(respCode.Equals(0))
		{
			// reg_path is lower-cased and stripped of quotes before comparison; a value matching
			// none of the branches falls back to the default account type and is logged.
			string accountType = userNode["value"]["member"]["reg_path"].ToString().ToLower().Replace("\"",string.Empty);

			if(accountType == "fb")
			{
				WorldData.curAccountType = noblesse.Define.AccountType.ACCOUNT_TYPE_FACEBOOK;
			}
			else if(accountType == ServiceProvider.google.ToString())
			{
				WorldData.curAccountType = noblesse.Define.AccountType.ACCOUNT_TYPE_GOOGLE;
			}
			else if(accountType == ServiceProvider.renlaren.ToString())
			{
				WorldData.curAccountType = noblesse.Define.AccountType.ACCOUNT_TYPE_RENLAREN;
			}
			else
			{
				WorldData.curAccountType = noblesse.Define.AccountType.ACCOUNT_TYPE_PPLUS;
				Debuger.Log("not found def : "+accountType);
			}

			WorldData.userToken = userNode["value"]["member"]["member_id"].ToString();

			// Outside member choice, the link request is sent with the new login's type and token.
			if(!isMemberChoice)
				SendLinkAccount(WorldData.curAccountType, WorldData.userToken);

			// The popup is hidden and the settings account panel refreshed even when a
			// member-choice login is about to send its own link request.
			gameObject.SetActive(false);
			EventLobbySetting.instance.SetAccountPanel();

			ret = true;
		}
		else if(respCode.Equals(100))
		{
			NativeManager.sharedInstance().ShowPopup ("Notice", LanguageManager.GetText("UiText_752"), null);
		}
		else if(respCode.Equals(200))
		{
			NativeManager.sharedInstance().ShowPopup ("Notice", LanguageManager.GetText("UiText_753"), null);
		}
		else if(respCode.Equals(300) || respCode.Equals(500))
		{
			CommonMsgBox.ShowMsgBox(string.Format(LanguageManager.GetText("DefaultLocal_15"), respCode.ToString()));
		}
		else
		{
			ProcessPPLoginError(userNode);
		}

		return ret;
	}

	private void ProcessPPLoginError(SimpleJSON.JSONNode node)
	{
		Debuger.Log("ProcessPPLoginError : "+node.ToString());
		// result_code is checked before response_code, so a matching result code wins even if
		// response_code would also match a later branch.
		int pplusResultCode = node["value"]["result_code"].AsInt;
		int pplusResponseCode = node["response_code"].AsInt;
		
		if(pplusResultCode.Equals(109))
		{
			// Stores the SNS member id so SendFIND_ACCOUNT_INFO can look up that account.
			m_BtnSNS.userToken = node["value"]["error_params"]["sns_member_id"];
			SendFIND_ACCOUNT_INFO();
		}
		else if(pplusResultCode.Equals(121))
		{
			NativeManager.sharedInstance().ShowPopup ("INFO", LanguageManager.GetText("UiText_755"), "OK", null);
		}
		else if(pplusResultCode.Equals(110))
		{
			return;
		}
		else if(pplusResponseCode.Equals(200))
		{
			NativeManager.sharedInstance().ShowPopup ("Notice", LanguageManager.GetText("UiText_754"), null);
		}
		else if(pplusResponseCode.Equals(300) || pplusResponseCode.Equals(500))
		{
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_756"));
		}
		else if(pplusResponseCode.Equals(100))
		{
			NativeManager.sharedInstance().ShowPopup ("Notice", LanguageManager.GetText("UiText_753"), null);
		}
		else
		{
			string error = Util.CombineString(LanguageManager.GetText("UiText_757"), "\nautologinWithSNS fail: ", node.ToString());
			// The fallback error popup passes WorldData.ExitGame as its callback.
			NativeManager.sharedInstance().ShowPopup ("ERROR", error, WorldData.ExitGame);
		}
	}

	private void SendFIND_ACCOUNT_INFO()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.FIND_ACCOUNT_INFO;
		req.find_account_info = new noblesse.Request.FindAccountInfo();
		// Looks up the game account tied to the SNS card's provider and token.
		req.find_account_info.account_type = (int)GetAccountTypeFromServiceProvider (m_BtnSNS.Provider);
		req.find_account_info.user_token = m_BtnSNS.userToken;

		// The same handler is passed for both callbacks, so failures also arrive in
		// OnReciveFIND_ACCOUNT_INFO and fall to the default case.
		NetworkManager.Instance.Send(req, OnReciveFIND_ACCOUNT_INFO, OnReciveFIND_ACCOUNT_INFO, true);
	}

	private void OnReciveFIND_ACCOUNT_INFO(noblesse.Response res)
	{
		Debuger.Log("OnReciveFIND_ACCOUNT_INFO : "+res.result);

		switch(res.result)
		{
			case noblesse.Response.Result.SUCCESS :
	        {
				PlayerData pd = WorldData.Instance.m_playerData;
				// The guest card shows the local player's level, nickname, gold, ruby and main
				// leader; the SNS card below uses the values returned by the server.
				m_BtnGuest.m_lbName.text = Util.CombineString("LV. ", pd.Level.ToString(), "\n", pd.NickName);
				m_BtnGuest.m_lbGold.text = Util.IntToStrBySpecificCulture(pd.m_CurrencyData.GetCurrency(ITEM_TYPE.Gold));
				m_BtnGuest.m_lbCash.text = Util.IntToStrBySpecificCulture(pd.m_CurrencyData.GetCurrency(ITEM_TYPE.Ruby));
				
				CharData leaderInfo = pd.GetCharByDataIndex(pd.GetMainLeader());
				m_BtnGuest.m_slot.SetCharData(leaderInfo, false, false, false, false);
				
				m_BtnSNS.m_lbName.text = Util.CombineString("LV. ", res.find_account_info.level.ToString(), "\n", res.find_account_info.nickname);
				m_BtnSNS.m_lbGold.text = Util.IntToStrBySpecificCulture(res.find_account_info.money);
				m_BtnSNS.m_lbCash.text = Util.IntToStrBySpecificCulture(res.find_account_info.cash);
				CharData leaderInfo2 = new CharData(res.find_account_info.leader_info);
				m_BtnSNS.m_slot.SetCharData(leaderInfo2, false, false, false, false);
				
				// Preselects the guest card before the popup is shown, so OK works without a
				// click.
				OnClick(m_BtnGuest.m_btn.gameObject);
				gameObject.SetActive(true);
				break;
			}
			case noblesse.Response.Result.USER_NOT_FOUND :
			{
				// With no game account behind the SNS login, the guest account is chosen
				// automatically and no choice is shown.
				m_btnSelected = m_BtnGuest;
				// The guest token must parse as a 64-bit integer; Int64.Parse throws otherwise.
				SendLoginByMemberChoice(Int64.Parse(m_BtnGuest.userToken));
				break;
			}
			default :
			{
				CommonMsgBox.ShowMsgBox(res.command+" error : "+res.result);
				break;
			}
		}
	}

	private void SendLoginByMemberChoice(Int64 ppid)
	{
		Debuger.Log("SendLoginByMemberChoice : "+ppid);
		// Set before the login so OnRecivePPLogin does not send its own link request.
		isMemberChoice = true;

		PPPlugController.Instance.LoginByMemberChoice(ppid
			, new PPEventHandler(
			(string msg)=>{
				if(OnRecivePPLogin(msg))
				{
					// Choosing the SNS account needs no link and ends with a popup that exits the
					// game; otherwise the selected token is linked under the SNS provider's
					// account type.
					if(m_btnSelected.userToken == m_BtnSNS.userToken)
						NativeManager.sharedInstance().ShowPopup ("INFO", LanguageManager.GetText("UiText_758"), WorldData.ExitGame);
					else
						SendLinkAccount(GetAccountTypeFromServiceProvider(m_BtnSNS.Provider), m_btnSelected.userToken);
				}
			}
			, (string msg)=>{
				ProcessPPLoginError(JSON.Parse(msg));
			})
		);
	}

	private void SendLinkAccount(noblesse.Define.AccountType targetAccountType, string targetUserToken)
	{
		Debuger.Log("SendLinkAccount : "+targetAccountType);

		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.ACCOUNT_LINK;
		req.account_link = new noblesse.Request.AccountLink();
		// The current session token goes in user_token, and the account to link goes in
		// link_user_token.
		req.account_link.user_token = WorldData.userToken;
		req.account_link.link_account_type = (int)targetAccountType;
		req.account_link.link_user_token = targetUserToken;

		NetworkManager.Instance.Send(req, OnReciveLinkAccount, OnReciveLinkAccount, true);
	}

	private void OnReciveLinkAccount(noblesse.Response res)
	{
		switch(res.result)
		{
			case noblesse.Response.Result.SUCCESS :
			{
				// On success a popup with the WorldData.ExitGame callback is shown and the
				// settings account panel is refreshed.
				NativeManager.sharedInstance().ShowPopup ("INFO", LanguageManager.GetText("UiText_758"), WorldData.ExitGame);
				EventLobbySetting.instance.SetAccountPanel();
				break;
			}
			default :
			{
				CommonMsgBox.ShowMsgBox(res.command+" error : "+res.result);
				break;
			}
		}
	}

	private void OnClickLinkAccount(GameObject go)
	{
		// Cancel only hides the popup; m_acFinish is not called here.
		if(go.Equals(m_BtnCancel.gameObject))
		{
			gameObject.SetActive(false);
		}
		else
		{
			// m_btnSelected is set only by OnClick or the USER_NOT_FOUND case.
			if(null == m_btnSelected)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_759"));
				return;
			}
			
			SendLoginByMemberChoice(Int64.Parse(m_btnSelected.userToken));
		}
	}
}
