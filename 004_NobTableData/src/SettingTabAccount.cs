/*
 * Shows which kind of account the player is on and lets a guest link it to a social provider, or
 * lets a linked account log out or withdraw. Init finds each child button by path and binds it to
 * a handler by method name, then calls Refresh. Refresh reads WorldData.curAccountType and
 * WorldData.isEditor and switches between two layouts: a guest (or any editor run) gets active
 * link buttons and the warning, while logout and withdraw are hidden; any other account gets the
 * reverse. Logout and withdraw go through a confirmation popup that calls back by method name.
 * Both paths end in resetEnvirement, which wipes local prefs, disconnects and exits the game.
 */
using UnityEngine;
using System;

/// <summary>
/// Account tab: shows the current login type and lets a guest link to Renlaren, Google or Facebook;
/// logout and withdraw buttons are hidden while the account is a guest.
/// </summary>
public class SettingTabAccount : SettingTabBase
{
	//AA연동을 한번 이상 해야만 나가기, 가계정 삭제 가능
	NoblessButton m_renlarenButton;//네이버 연동 버튼
	NoblessButton m_googleButton;//구글 연동 버튼
	NoblessButton m_facebookButton;//페북 연동 버튼
	UISprite m_spCurType;//현재 계정 타입 아이콘 
	UILabel m_warringMsg;//가계정 의 경우 가계정 연동을 하며 계정을 유지하라는 메세지 출력

	/// <summary>
	/// Logout button. It sits one level deeper ("Btn_leave/Btn") than the withdraw button.
	/// </summary>
	NoblessButton Btn_leave;
	NoblessButton Btn_withdraw;

	public override void Init ()
	{
		base.Init ();

		m_renlarenButton = transform.FindChild("Btn_renlaren").GetComponent<NoblessButton>();
		// All three link buttons call the same handler, which tells them apart by the GameObject
		// it receives.
		m_renlarenButton.setMethod(gameObject, "OnClickPPLogin", string.Empty, string.Empty);

		m_googleButton = transform.FindChild("Btn_google").GetComponent<NoblessButton>();
		m_googleButton.setMethod(gameObject, "OnClickPPLogin", string.Empty, string.Empty);

		m_facebookButton = transform.FindChild("Btn_facebook").GetComponent<NoblessButton>();
		m_facebookButton.setMethod(gameObject, "OnClickPPLogin", string.Empty, string.Empty);

		m_warringMsg = transform.FindChild("WarringMsg").GetComponent<UILabel>();
		m_spCurType = transform.FindChild("spCurType").GetComponent<UISprite>();

		Btn_leave = transform.FindChild("Btn_leave/Btn").GetComponent<NoblessButton>();
		Btn_leave.setMethod(gameObject, "OnClickLogout", string.Empty, string.Empty);
		Btn_leave.IsColorChange=false;

		Btn_withdraw = transform.FindChild("Btn_withdraw").GetComponent<NoblessButton>();
		Btn_withdraw.setMethod(gameObject, "OnClickWithdraw", string.Empty, string.Empty);
		Btn_withdraw.IsColorChange=false;

		//2017_03_30 이미지 변경
		m_renlarenButton.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;
		m_googleButton.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;
		m_facebookButton.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;

		// Refresh must stay last because it uses every field looked up above.
		Refresh();
	}

	void OnClickPPLogin(GameObject obj)
	{
		// True for a guest and always in the editor. Any other account only redraws and returns,
		// so linking starts only from a guest.
		bool editorCheck = WorldData.curAccountType.Equals(noblesse.Define.AccountType.GUEST);
		if(WorldData.isEditor)
			editorCheck |= WorldData.isEditor;
		if(!editorCheck){
			Refresh();
			return;
		}

		Debuger.Log("onclick PP Login");

		// The default is kept if the clicked object matches none of the three link buttons.
		PmangPlus.Unity.Constants.ServiceProvider service = PmangPlus.Unity.Constants.ServiceProvider.pmangplus;
		if(obj.Equals(m_renlarenButton.gameObject)){
			service = PmangPlus.Unity.Constants.ServiceProvider.renlaren;
		}else if(obj.Equals(m_googleButton.gameObject)){
			service = PmangPlus.Unity.Constants.ServiceProvider.google;
		}else if(obj.Equals(m_facebookButton.gameObject)){
			service = PmangPlus.Unity.Constants.ServiceProvider.facebook;
		}
		Refresh();
		// Refresh is also handed to LoginStart as its callback, so the tab can redraw after the
		// link attempt.
		SettingLinkAccountPopup.instance.LoginStart(service, Refresh);
	}


	public void Refresh()	// UI 갱신
	{
		// Every switch branch overwrites this, because default shares the guest branch.
		string spriteStr = "empty";
		switch(WorldData.curAccountType){
		case noblesse.Define.AccountType.RENLAREN:
			{
				spriteStr = "login_icon_renlaren";
			}break;
		case noblesse.Define.AccountType.FACEBOOK:
			{
				spriteStr = "login_icon_facebook";
			}break;
		case noblesse.Define.AccountType.GOOGLE:
			{
				spriteStr = "login_icon_google";
			}break;
		// A guest and any unlisted account type both get the guest icon.
		case noblesse.Define.AccountType.GUEST:
		default:
			{
				spriteStr = "login_icon_guest";
			}break;
		}

		// Same rule as in OnClickPPLogin, and the two must match: the buttons this enables are the
		// ones that handler accepts.
		bool editorCheck = WorldData.curAccountType.Equals(noblesse.Define.AccountType.GUEST);
		if(WorldData.isEditor)
			editorCheck |= WorldData.isEditor;

		m_warringMsg.gameObject.SetActive((editorCheck) ? true : false);

		//연동됨
		m_renlarenButton.GetComponent<UISprite>().color = (editorCheck) ? Color.white : Color.gray;
		// Only the button for the current provider shows its own "linked" key; the other buttons
		// show the shared "link" key.
		m_renlarenButton.GetComponentInChildren<UILabel>().text = (WorldData.curAccountType.Equals(noblesse.Define.AccountType.RENLAREN)) ? LanguageManager.GetText("UiText_760")//연동됨
			: LanguageManager.GetText("UiText_763"); //연동하기
		m_googleButton.GetComponent<UISprite>().color = (editorCheck) ? Color.white : Color.gray;
		m_googleButton.GetComponentInChildren<UILabel>().text = (WorldData.curAccountType.Equals(noblesse.Define.AccountType.GOOGLE)) ? LanguageManager.GetText("UiText_761")//연동됨
			: LanguageManager.GetText("UiText_763"); //연동하기
		m_facebookButton.GetComponent<UISprite>().color = (editorCheck) ? Color.white : Color.gray;
		m_facebookButton.GetComponentInChildren<UILabel>().text = (WorldData.curAccountType.Equals(noblesse.Define.AccountType.FACEBOOK)) ? LanguageManager.GetText("UiText_762")//연동됨
			: LanguageManager.GetText("UiText_763"); //연동하기

		m_spCurType.spriteName = spriteStr;
		// MakePixelPerfect resizes the sprite to the new icon's native size.
		m_spCurType.MakePixelPerfect();

		// These flags follow the same check as the white/gray colouring above.
		m_renlarenButton.enabled = editorCheck;
		m_googleButton.enabled = editorCheck;
		m_facebookButton.enabled = editorCheck;

		// Logout and withdraw are visible exactly when the link buttons are not.
		Btn_leave.gameObject.SetActive(!editorCheck);
		Btn_withdraw.gameObject.SetActive(!editorCheck);

		m_renlarenButton.transform.localScale = Vector3.one;
		m_googleButton.transform.localScale = Vector3.one;
		m_facebookButton.transform.localScale = Vector3.one;
	}

	/// <summary>
	/// A guest cannot log out in a release build and only gets a message. In debug mode a guest is
	/// reset, the device is reset as well, and the game exits. Any other account gets a
	/// confirmation popup that calls ProcessLogout by name.
	/// </summary>
	void OnClickLogout()
	{
		//로그아웃 처리 at pmangplus
		if (WorldData.curAccountType == noblesse.Define.AccountType.GUEST) {
			if(BuildDefine.isDebugMode) {
				resetEnvirement();
				PmangPlus.Unity.PPPlugController.Instance.ResetDevice();

				NativeManager.sharedInstance().ShowPopup("Logout", "is debugMode", WorldData.ExitGame);
			}else{
				CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_764"), null, "CloseWindow", UIWidget.Pivot.Center);//가계정 사용자는 로그아웃 불가능 msg
			}

		} else {
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, gameObject, "ProcessLogout", LanguageManager.GetText("UiText_765"), string.Empty, null, "Close");
		}
	}

	void ProcessLogout()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		// A guest or an editor run skips the SNS logout and only resets locally.
		if(WorldData.curAccountType == noblesse.Define.AccountType.GUEST || WorldData.isEditor){
			resetEnvirement();
			NativeManager.sharedInstance().ShowPopup("Logout", LanguageManager.GetText("UiText_766"), WorldData.ExitGame);
		}else{
			// The first handler resets, which also shows the exit popup. The second handler shows
			// the failure text with msg appended, then exits the game.
			PmangPlus.Unity.PPPlugController.Instance.LogoutWithSNS( new PmangPlus.Unity.PPEventHandler(
				(string msg) =>{
					resetEnvirement();
				},
				(string msg) => {
					NativeManager.sharedInstance().ShowPopup("Logout", LanguageManager.GetText("UiText_767") + msg, WorldData.ExitGame);
					//logout failed
				}
			));
		}
	}

	//회원탈퇴
	void OnClickWithdraw(){
		//가계정이 아닐때만 확인 ui 출력
		if(WorldData.curAccountType == noblesse.Define.AccountType.GUEST){
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_768"), null, "CloseWindow", UIWidget.Pivot.Center);//가계정 사용자는 회원탈퇴 불가능 msg
		}else{
			// On confirm, the popup calls ProcessWithdraw by name on this gameObject.
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, gameObject, "ProcessWithdraw", LanguageManager.GetText("UiText_769"), LanguageManager.GetText("UiText_770"), null, "Close");
		}
	}

	/// <summary>
	/// Closes the confirmation first. It then sends the user token and the account type as an int,
	/// and passes no second handler.
	/// </summary>
	void ProcessWithdraw(){
		//확인 처리
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		//서버 수신 요청
		noblesse.Request req = new noblesse.Request();

		req.command = noblesse.Request.Command.WITH_DRAW_USER;
		req.with_draw_user = new noblesse.Request.WithDrawUser();
		req.with_draw_user.user_token = WorldData.userToken;
		req.with_draw_user.account_type = (int)WorldData.curAccountType;

		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveWithdraw, null, true);
	}

	/// <summary>
	/// After the withdraw reply the account is logged out through the same path as a manual logout.
	/// </summary>
	void OnReciveWithdraw(noblesse.Response res){
		ProcessLogout();
	}

	/// <summary>
	/// DeleteAll wipes every saved pref. The deck and the dungeon auto and accel settings are then
	/// written back, read with a fallback of 0 right after the wipe, and Flush saves them. This
	/// must happen before the disconnect and the exit popup.
	/// </summary>
	void resetEnvirement(){
		BetterPlayerPrefs.DeleteAll();

		//recovery NobPlayerPrefs Exception
		Singleton<WorldData>.Instance.m_playerData.SetDeckNum(NobDefine.DECK_NUM.DECK_MAIN, true);
		Singleton<WorldData>.Instance.m_playerData.DungeonAutoType = (AUTO_TYPE)BetterPlayerPrefs.GetInt("DungeonAuto", 0);
		Singleton<WorldData>.Instance.m_playerData.DungeonAccelType = (ACCEL_TYPE)BetterPlayerPrefs.GetInt("DungeonAccel", 0);
		BetterPlayerPrefs.Flush();
		//로그아웃처리
		Singleton<GameServiceManager>.Instance.Disconnect();

		NativeManager.sharedInstance().ShowPopup("Logout", LanguageManager.GetText("UiText_766"), WorldData.ExitGame);
	}
}
