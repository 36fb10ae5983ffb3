/*
 * Runs the login screen from startup until the first game scene. It builds the panels, tries an
 * automatic SNS login through PPPlugController, and falls back to one of three choices: a manual
 * account field, an SDK continue button, or a grid of provider buttons. A member id from the
 * plugin becomes WorldData.userToken, which is sent to the login server for a session id and a
 * version check. Depending on the answer, the client switches server, asks for an update, opens
 * registration, or sends LOGIN_USER. After login, a fixed chain of requests fills WorldData's
 * player data, with each response handler sending the next, before the Lobby scene or the tutorial
 * starts.
 */
using UnityEngine;
using System.Text;
using System;
using NetWork;
using System.Text.RegularExpressions;
using login;
using noblesse;
using PmangPlus.Unity;
using PmangPlus.Unity.Constants;
using AssetBundles;
using SimpleJSON;

public class LoginManager : MonoBehaviour
{
	private GameObject PanelLogin = null;
	private UIInput ipLogin = null;
	private NoblessButton btnLogin = null;

	private GameObject PanelRegisterUser = null;
	private UIInput ipRegisterUser = null;
	private NoblessButton btnRegisterUser = null;

	private GameObject PanelSdkLogin = null;
	private UIButtonMessage btnSdkLogin = null;
	private GameObject groupBtnSdkLogin = null;

	private NoblessButton btnLoginByGuest = null;

	private NoblessButton btnLoginByFaceBook = null;
	private NoblessButton btnLoginByGooglePlus = null;
	private NoblessButton btnLoginByRenlaren = null;

	private UILabel m_DataLoadingLabel;
	/// <summary>
	/// Provider used by LoginBySNS. OnClickSdkJoin sets it, and it stays set for retries from
	/// ProcessPPLoginError and CheckGrantPermissions, which call LoginBySNS with no argument.
	/// </summary>
	private ServiceProvider curServiceProvider = ServiceProvider.pmangplus;

    /// <summary>
    /// Counts retries of FACEBOOK_ERROR or GOOGLE_ERROR in ProcessPPLoginError. Every plugin
    /// success callback resets it to 0.
    /// </summary>
    private int m_retryCnt = 0;
    /// <summary>
    /// A call that keeps failing is retried three times: the count goes 0, 1, 2, 3, and the fourth
    /// failure finds 3 and shows the popup instead. The count is not reset there, so a later such
    /// failure goes straight to the popup until some plugin call succeeds.
    /// </summary>
    private readonly int MAX_RETRY_CNT = 3;
    private UILabel lbInfo;
    /// <summary>
    /// Stored with m_reciveCheckUser so that PPLogin takes no arguments. PPLogin can then be passed
    /// as the retry Action to ProcessPPLoginError and re-read the same message.
    /// </summary>
    private string m_recivePPMsg;
    /// <summary>
    /// True when the message came from auto login, which only reveals the panel. False after an
    /// explicit SNS or guest login, which goes on into OnClickLogin.
    /// </summary>
    private bool m_reciveCheckUser;
    /// <summary>
    /// Set by OnReceiveNewSessionID: true on SUCCESS and false on NO_USER_TOKEN.
    /// OnReciveCheckVersion sends LOGIN_USER only while it is true.
    /// </summary>
    private bool isLoginable;


	// Use this for initialization
	void Awake()
	{
		// The current UI is initialised before Init builds this screen's panels.
		Singleton<WorldData>.Instance.m_currentUi.Init();
		Init();
	}

	void Init()
	{
		//#splash
		GameObject obj = Resources.Load("MainSplash/MainSplash") as GameObject;
		GameObject splash = GameObject.Instantiate(obj, Vector3.zero, Quaternion.identity) as GameObject;
		splash.transform.parent = GameObject.Find("UI Root").transform;
		splash.transform.localPosition = Vector3.zero;
		splash.transform.localScale = new Vector3(361, 361, 361);
		//#splash

		PanelLogin = transform.FindChild("Login_Panel").gameObject;
		ipLogin = PanelLogin.transform.FindChild("InputField").GetComponent<UIInput>();
		btnLogin = PanelLogin.transform.FindChild("Button").GetComponent<NoblessButton>();
		// The click handler is given by name as a string, so OnClickLogin, OnClickCreate and the
		// other handlers wired this way must keep their names.
		btnLogin.setMethod(gameObject, "OnClickLogin");

		PanelRegisterUser = transform.FindChild("RegisterUser").gameObject;
		ipRegisterUser = PanelRegisterUser.transform.FindChild("InputField").GetComponent<UIInput>();
		btnRegisterUser = PanelRegisterUser.transform.FindChild("Button").GetComponent<NoblessButton>();
		btnRegisterUser.setMethod(gameObject, "OnClickCreate");

		// In closed beta, the registration panel asks for a beta key instead of a nickname, with
		// input capped at 12 characters. SendRegisterUser then skips the length and profanity
		// checks.
		if (ContentsDefine.isCBT)
		{
			PanelRegisterUser.transform.FindChild("Title").GetComponent<UILabel>().text = "input your beta key";
			btnRegisterUser.SetLabel("confirm");

			ipRegisterUser.defaultText = "12 digits key";
			ipRegisterUser.characterLimit = 12;
		}


		PanelSdkLogin = transform.FindChild("SdkLoginPanel").gameObject;
		btnSdkLogin = PanelSdkLogin.transform.FindChild("Button").GetComponent<UIButtonMessage>();
		// NGUI's UIButtonMessage calls OnClickSdkLogin on this object when the continue button is
		// pressed.
		btnSdkLogin.target = gameObject;
		btnSdkLogin.functionName = "OnClickSdkLogin";

		groupBtnSdkLogin = PanelSdkLogin.transform.FindChild("Grid").gameObject;

		// All four provider buttons share OnClickSdkJoin, which tells them apart by comparing the
		// clicked button with these fields.
		btnLoginByGuest = groupBtnSdkLogin.transform.FindChild("btnLogin (1)").GetComponent<NoblessButton>();
		btnLoginByGuest.setMethod(this.gameObject, "OnClickSdkJoin");

		bool isVisibleGuestLogin = false;
		if (BuildDefine.isDebugMode)
		{
			isVisibleGuestLogin = true;
		}
		// The guest button is shown only in debug builds; in other builds it stays inactive.
		btnLoginByGuest.gameObject.SetActive(isVisibleGuestLogin);

		btnLoginByFaceBook = groupBtnSdkLogin.transform.FindChild("btnLogin (2)").GetComponent<NoblessButton>();
		btnLoginByFaceBook.setMethod(this.gameObject, "OnClickSdkJoin");

		btnLoginByGooglePlus = groupBtnSdkLogin.transform.FindChild("btnLogin (3)").GetComponent<NoblessButton>();
		btnLoginByGooglePlus.setMethod(this.gameObject, "OnClickSdkJoin");

		btnLoginByRenlaren = groupBtnSdkLogin.transform.FindChild("btnLogin (4)").GetComponent<NoblessButton>();
		btnLoginByRenlaren.setMethod(this.gameObject, "OnClickSdkJoin");

		btnLoginByFaceBook.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;
		btnLoginByGooglePlus.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;
		btnLoginByGuest.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;
		btnLoginByRenlaren.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;

		m_DataLoadingLabel = transform.FindChild("DataLoadingLabel").GetComponent<UILabel>();
		m_DataLoadingLabel.text = string.Empty;

		ipLogin.defaultText = LanguageManager.GetText("DefaultLocal_75");
		// Prefills the account field with the stored token. Manual login in OnClickLogin reads the
		// token back from this field.
		ipLogin.value = WorldData.userToken;

		// Every panel starts hidden. ShowPanel reveals one once the auto login callback or a later
		// failure calls it.
		PanelLogin.SetActive(false);
		PanelRegisterUser.SetActive(false);
		PanelSdkLogin.SetActive(false);
		btnSdkLogin.gameObject.SetActive(false);
        groupBtnSdkLogin.SetActive(false);

        lbInfo = transform.FindChild("Label").GetComponent<UILabel>();
		// Debug builds add the server version, login type and plugin target server to the info
		// label. Non-REAL targets also add build time and target, and every build shows the patch
		// date and client version.
		StringBuilder sb = new StringBuilder();
        if (BuildDefine.isDebugMode)
        {
            sb.AppendLine("serverVersion : " + 2018082819);
            sb.AppendLine("Login type : " + BuildDefine.LoginType);
            sb.AppendLine("PPSDK TargetServer : " + PmangPlusSettings.TargetServer);
        }


		// The patch date is read before the downloader's object is destroyed below.
		sb.AppendLine("PatchDate : " + Singleton<BH_PatchDownloader>.Instance.m_NewPatchDate);

		if (BuildDefine.TargetServer != NobDefine.TargetServer.REAL)
		{
			sb.AppendLine("Build time : " + BuildDefine.BuildTime);
			sb.AppendLine("TargetServer : " + BuildDefine.TargetServer);
		}

		Destroy(Singleton<BH_PatchDownloader>.Instance.gameObject);

		sb.Append("clientVersion : " + BuildDefine.BundleVersion);

		lbInfo.text = sb.ToString();

        // Auto login starts last, after every field its callbacks touch has been set.
        CheckSdkLogin();
    }

    void CheckSdkLogin()
    {
        // On success the retry count is reset and the message goes to OnRecivePPLogin with
        // isCheckUser true, which only shows the panel. On failure, PP_ERROR_INVALID_LOGIN clears
        // the token and shows the login choices. Other errors go to ProcessPPLoginError with
        // CheckSdkLogin itself as the retry.
        PPPlugController.Instance.AutologinWithSNS(new PPEventHandler(msg =>
        {
            m_retryCnt = 0;
            Log("autologinWithSNS suc: ", msg);
            OnRecivePPLogin(msg, true);
        },
        msg =>
        {
            Log("autologinWithSNS fail: ", msg);
            JSONNode node = JSON.Parse(msg);

            if (JSON.Parse(msg)["value"]["result_code"].AsInt.Equals((int)PluginRet.PP_ERROR_INVALID_LOGIN))
            {
                WorldData.userToken = string.Empty;
                ShowPanel();
            }
            else
            {
                this.ProcessPPLoginError(node, this.CheckSdkLogin);
            }

        }));
    }

    void ShowPanel()
    {
        // In SDK mode, a stored token shows only the continue button and an empty token shows only
        // the provider grid. For example, after auto login fills userToken, the grid stays hidden.
        switch (BuildDefine.LoginType)
        {
            case NobDefine.Constant.LOGIN_TYPE.Account:
                PanelLogin.SetActive(true);
                break;
            case NobDefine.Constant.LOGIN_TYPE.SDK:
                PanelSdkLogin.SetActive(true);
                btnSdkLogin.gameObject.SetActive(!string.IsNullOrEmpty(WorldData.userToken));
                groupBtnSdkLogin.SetActive(string.IsNullOrEmpty(WorldData.userToken));
                break;
            default:
                Debuger.Log("undefined type " + BuildDefine.LoginType);
                break;
        }
    }

    void OnClickSdkLogin()
    {
        Singleton<SoundManager>.Instance.PlayUISound("ui_login");
        // The continue button is hidden so it cannot start a second session request while the
        // first is running.
        btnSdkLogin.gameObject.SetActive(false);
        CheckGameServiceLogin();
    }

    void OnClickSdkJoin(GameObject go)
    {
        NoblessButton clickedBtn = go.GetComponent<NoblessButton>();

        // Guest login asks for confirmation first. The two-button message box calls
        // processGuestLogin by name on this object.
        if (clickedBtn.Equals(btnLoginByGuest))
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("DefaultLocal_8"), 26, gameObject, "processGuestLogin");
            return;
        }
        else if (clickedBtn.Equals(btnLoginByFaceBook))
        {
            curServiceProvider = ServiceProvider.facebook;
        }
        else if (clickedBtn.Equals(btnLoginByGooglePlus))
        {
            curServiceProvider = ServiceProvider.google;
        }
        else if (clickedBtn.Equals(btnLoginByRenlaren))
        {
            curServiceProvider = ServiceProvider.renlaren;
        }
        else
        {
            // Unknown buttons are logged and ignored, leaving curServiceProvider unchanged.
            Debuger.Log("undefined button " + clickedBtn.name, clickedBtn);
            return;
        }

        LoginBySNS();
    }

    void LoginBySNS()
    {
        // Success passes isCheckUser false, so a fresh SNS login continues into OnClickLogin.
        // Failure retries LoginBySNS with the same curServiceProvider.
        PPPlugController.Instance.LoginBySNS(curServiceProvider, new PPEventHandler(msg =>
        {
            m_retryCnt = 0;
            Log("loginBySNS suc: ", msg);
            OnRecivePPLogin(msg, false);
        },
        msg =>
        {
            Log("loginBySNS fail: ", msg);
            this.ProcessPPLoginError(JSON.Parse(msg), this.LoginBySNS);
        }));
    }


    void processGuestLogin()
    {
        // The confirmation box is closed before the plugin call starts.
        CommonMsgBox.close();
        
        PPPlugController.Instance.LoginByGuest(new PPEventHandler(msg =>
        {
            m_retryCnt = 0;
            Log("loginByGuest suc: ", msg);
            OnRecivePPLogin(msg, false);
        },
        msg =>
        {
            this.ProcessPPLoginError(JSON.Parse(msg), processGuestLogin);
        }));
    }


	void OnRecivePPLogin(string msg, bool isCheckUser)
	{
        m_recivePPMsg = msg;
        m_reciveCheckUser = isCheckUser;
        PPLogin();
    }

    private void PPLogin()
    {
        // Parses the stored message again on every call, including calls made as a retry.
        JSONNode node = JSON.Parse(m_recivePPMsg);

        int response_code = node["response_code"].AsInt;
        if (response_code.Equals((int)PPError.SUCCESS))
        {
            // The JSON text of reg_path is lowercased and stripped of quotes. For example,
            // "\"Google\"" becomes google and matches ServiceProvider.google. "fb" maps to
            // Facebook, and any other value falls back to Guest and is logged.
            string accountSns = node["value"]["member"]["reg_path"].ToString().ToLower().Replace("\"", string.Empty);

            if (accountSns == "fb")
            {
                WorldData.curAccountType = noblesse.Define.AccountType.Facebook;
            }
            else if (accountSns == ServiceProvider.google.ToString())
            {
                WorldData.curAccountType = noblesse.Define.AccountType.Google;
            }
            else if (accountSns == ServiceProvider.renlaren.ToString())
            {
                WorldData.curAccountType = noblesse.Define.AccountType.Renlaren;
            }
            else
            {
                WorldData.curAccountType = noblesse.Define.AccountType.Guest;
                Debuger.Log("not found def : " + accountSns);
            }

            // member_id becomes the user token and is mirrored into the account field, which
            // OnClickLogin reads back as the token.
            WorldData.userToken = (string)node["value"]["member"]["member_id"];
            ipLogin.value = WorldData.userToken;

            if (m_reciveCheckUser)
            {
                ShowPanel();
            }
            else
            {
                OnClickLogin();
            }
        }
        else
        {
            // Facebook and Google errors show a notice. CANCEL returns with no panel change. Other
            // codes go to ProcessPPLoginError with PPLogin as the retry. Every case except CANCEL
            // ends by showing the panel again.
            if (response_code.Equals((int)PPError.FACEBOOK_ERROR))
            {
                NativeManager.sharedInstance().ShowPopup("Notice", LanguageManager.GetText("DefaultLocal_9"), null);
            }
            else if (response_code.Equals((int)PPError.GOOGLE_ERROR))
            {
                NativeManager.sharedInstance().ShowPopup("Notice", LanguageManager.GetText("DefaultLocal_10"), null);
            }
            else if (response_code.Equals((int)PPError.CANCEL))
            {
                Debuger.Log("join cancel");
                return;
            }
            else
            {
                ProcessPPLoginError(node, PPLogin);
            }

            ShowPanel();
        }
    }

    private void ProcessPPLoginError(JSONNode node, Action retryCallBack)
    {
        // The plugin result_code is checked before response_code, so a result such as
        // PP_ERROR_INVALID_LOGIN decides the message whatever response code comes with it.
        int result_code = node["value"]["result_code"].AsInt;
        int response_code = node["response_code"].AsInt;

        if (result_code.Equals((int)PluginRet.PP_ERROR_INVALID_PUSHKEY))
        {
            NativeManager.sharedInstance().ShowPopup("INFO", LanguageManager.GetText("DefaultLocal_12"), null);
        }
        else if (result_code.Equals((int)PluginRet.PP_ERROR_INVALIDINPUT_JOIN))
        {
            NativeManager.sharedInstance().ShowPopup("INFO", LanguageManager.GetText("DefaultLocal_13"), "OK", null);
        }
        else if (result_code.Equals((int)PluginRet.PP_ERROR_INVALID_LOGIN))
        {
            NativeManager.sharedInstance().ShowPopup("INFO", LanguageManager.GetText("DefaultLocal_14"), null);
        }
        else if (response_code.Equals((int)PPError.NETWORK_RESPONSE) || response_code.Equals((int)PPError.FORBIDDEN))
        {
            // Network and forbidden responses show the code in a box whose button only closes it.
            CommonMsgBox.ShowMsgBox(string.Format(LanguageManager.GetText("DefaultLocal_15"), response_code), null, "CloseWindow");
        }
        else if (response_code.Equals((int)PPError.PERMISSION_ERROR))
        {
            // A permission error shows a box whose button calls CheckGrantPermissions by name.
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("DefaultLocal_16"), gameObject, "CheckGrantPermissions");
        }
        else if (response_code.Equals((int)PPError.FACEBOOK_ERROR) || response_code.Equals((int)PPError.GOOGLE_ERROR))
        {
            // A null retry callback also leads straight to the popup instead of a retry.
            if (m_retryCnt == MAX_RETRY_CNT || retryCallBack == null)
            {
                NativeManager.sharedInstance().ShowPopup("INFO", string.Format(LanguageManager.GetText("DefaultLocal_17"), response_code), null);
            }
            else
            {
                m_retryCnt++;
                retryCallBack();
            }
        }
        else
        {
            // Any other error shows the raw JSON after the text, and the popup's callback exits
            // the game.
            string errorMsg = Util.CombineString(new string[] {
                LanguageManager.GetText("DefaultLocal_18"),
                "\n autologinWithSNS fail: ",
                node.ToString()
            });

            NativeManager.sharedInstance().ShowPopup("ERROR", errorMsg, WorldData.ExitGame);
        }
    }

    void CheckGrantPermissions()
    {
        CommonMsgBox.close();

        // Only GET_ACCOUNTS is checked. A non-empty result is passed to GrantPermissions; an empty
        // one goes straight back to LoginBySNS.
        PmangPlus.Unity.Constants.Android.Permission[] permissions = PPPlugController.Instance.HasPermissions(new PmangPlus.Unity.Constants.Android.Permission[] { PmangPlus.Unity.Constants.Android.Permission.GET_ACCOUNTS });
        if (permissions.Length > 0)
        {
            PPPlugController.Instance.GrantPermissions(
                permissions,
                new PPEventHandler(msg =>
                {
                    Log("grant permissions suc: ", msg);
                    this.LoginBySNS();
                },
                msg =>
                {
                    Log("grant permission fail: ", msg);
                    // When permission is refused, the popup's first button opens this app's
                    // settings page in the system settings. The second button has no action.
                    NativeManager.sharedInstance().ShowPopup("ERROR", LanguageManager.GetText("DefaultLocal_19"), LanguageManager.GetText("DefaultLocal_20"), () =>
                    {
                        AndroidNativeUtility.OpenSettingsPage("android.settings.APPLICATION_DETAILS_SETTINGS");
                    }, LanguageManager.GetText("DefaultLocal_21"), null);
                })
            );
        }
        else
        {
            LoginBySNS();
        }
    }

    void Log(string msg1, string jsonString)
    {
        // Writes the label and the plugin's rearranged JSON on separate lines to the debug log.
        Debuger.Log(msg1 + "\n" + PPUtils.ArrangeJSON(jsonString));
    }

    /// <summary>
    /// Called by name from message boxes, such as the ones shown after an update notice or a
    /// maintenance notice.
    /// </summary>
    private void ExitGame()
    {
        WorldData.ExitGame();
    }

    void OnClickLogin()
    {
        // The account field is the token source both for manual login and after SNS or guest
        // login, because PPLogin writes the member id into it first.
        WorldData.userToken = ipLogin.value;
        CheckGameServiceLogin();
    }

    void CheckGameServiceLogin()
    {
        Debuger.Log("CheckGameServiceLogin");
        PanelSdkLogin.SetActive(false);

        // The editor sends the session request without any game service connection.
        if (WorldData.isEditor)
        {
            SendRequestNewSessionID();
            return;
        }

        // This flag is saved when a connection attempt fails. It then sends later logins down this
        // early path, as does closed beta.
        bool ignoreGameServiceManager = BetterPlayerPrefs.GetBool("IgnoreGameServiceManager", false);
        if (ignoreGameServiceManager || ContentsDefine.isCBT)
        {
            SendRequestNewSessionID();
            return;
        }

        // The session request is sent before the connection attempt and does not wait for it. On
        // Android, only the STORE market goes on to Connect.
        SendRequestNewSessionID();
        if (SDKManager.isAndroid && PmangPlusSettings.AndroidMarket != AndroidMarket.STORE)
        {
            return;
        }

        // A false result stores IgnoreGameServiceManager, so the next call takes the early return
        // above.
        Singleton<GameServiceManager>.Instance.Connect((b) =>
        {
            Debuger.Log("GameServiceManager.Instance.Connect : " + b);
            if (b == false)
            {
                BetterPlayerPrefs.SetBool("IgnoreGameServiceManager", true);
            }
        });
    }

    void SendRequestNewSessionID()
    {
        Debuger.Log("SendRequestNewSessionID");

        login.Request sendReq = new login.Request();
        sendReq.command = login.Request.Command.COMMAND_GET_SERVER_CONNCET_INFO;
        sendReq.server_alive_check = new login.Request.ServerAliveCheck();
        sendReq.server_alive_check.user_token = WorldData.userToken;

        // PMANGPLUS is used off Android. On Android, the STORE market maps to GOOGLE_STORE and any
        // other market to GOOGLE_ONESTORE.
        login.Define.LoginType loginType = login.Define.LoginType.PMANGPLUS;
        if (SDKManager.isAndroid)
        {
            loginType = PmangPlusSettings.AndroidMarket == AndroidMarket.STORE ? login.Define.LoginType.GOOGLE_STORE : login.Define.LoginType.GOOGLE_ONESTORE;
        }
        sendReq.server_alive_check.login_type = loginType;
        // The same handler is passed for success and failure, so OnReceiveNewSessionID sorts every
        // answer itself.
        Singleton<LoginNetworkManager>.Instance.Send(sendReq, OnReceiveNewSessionID, OnReceiveNewSessionID);
    }

    void OnReceiveNewSessionID(login.Response res)
    {
        // The login connection is released first; every later request in this class goes through
        // NetworkManager.
        Singleton<LoginNetworkManager>.Instance.ReleaseInstance();

        Debuger.Log("res.result : " + res.result);

		// Version numbers are compared before res.result is looked at. A client older than the
		// server gets an update notice. Outside the editor its popup opens a store page, and it
		// then shows a box whose button exits.
		if (BuildDefine.BundleVersionNumber < res.server_alive_check.version_num)
		{
			string msg = string.Format(LanguageManager.GetText("DefaultLocal_22"), BuildDefine.BundleVersionNumber, res.server_alive_check.version_num);

			// Non-Android builds append one more text to the update notice.
			if (!SDKManager.isAndroid)
			{
				msg = Util.CombineString(new string[] { 
				msg,
				LanguageManager.GetText("DefaultLocal_23")
			});
			}

            NativeManager.sharedInstance().ShowPopup("INFO", msg, () =>
            {
                if (!WorldData.isEditor)
                {
                    if (SDKManager.isAndroid)
                    {
                        if (AndroidMarket.STORE == PmangPlusSettings.AndroidMarket)
                        {
                            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.noblesse");
                        }
                        else
                        {
                            Application.OpenURL("http://onesto.re/0000716276");
                        }
                    }
                    else
                    {
                        Application.OpenURL("https://itunes.apple.com/kr/app/id1204037326");
                    }                    
                }

                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("DefaultLocal_24"), gameObject, "ExitGame");
            });
		}
		else if (BuildDefine.BundleVersionNumber > res.server_alive_check.version_num)
		{
            // A client newer than the server moves a REAL or iOSQA target to QA, points the plugin
            // and both network managers at QA, and runs CheckGameServiceLogin again. If QA still
            // answers with an older version, this branch runs with QA as the target, reaches
            // default and exits, so at most one switch happens.
            NobDefine.TargetServer newTargetServer = BuildDefine.TargetServer;
            switch (BuildDefine.TargetServer)
            {
                case NobDefine.TargetServer.REAL:
                    newTargetServer = NobDefine.TargetServer.QA;
                    break;
                case NobDefine.TargetServer.iOSQA:
                    newTargetServer = NobDefine.TargetServer.QA;
                    break;
                default:
                    NativeManager.sharedInstance().ShowPopup("ERROR",
                    Util.CombineString(new string[] {
                        LanguageManager.GetText("DefaultLocal_53"),
                        BuildDefine.TargetServer.ToString(),
                        ":",
                        res.server_alive_check.version_num.ToString(),
                        "\n",
                        BuildDefine.BundleVersionNumber.ToString()}),
                    WorldData.ExitGame);

                    return;
            }

            BuildDefine.TargetServer = newTargetServer;
            // Only REAL maps to the plugin's LIVE server. Here the new target is always QA, so the
            // plugin gets QA.
            TargetServer ppServer = BuildDefine.TargetServer == NobDefine.TargetServer.REAL ? TargetServer.LIVE: TargetServer.QA;
            PmangPlusSettings.TargetServer = ppServer;
            // The plugin is set up again for the new target before both URLs change and the
            // session request repeats.
            VersionChecker.ppInit();
            
            Debuger.Log("targetServer : " + newTargetServer);
            
            Singleton<LoginNetworkManager>.Instance.SetURL();
            Singleton<NetworkManager>.Instance.SetURL();
            CheckGameServiceLogin();
		}
		else if (res.result == login.Response.Result.SKIP_CHECK_VER)
		{
            // The start and end of the window come from Unix timestamps. The popup then shows a
            // box whose button exits, so login does not continue.
            System.DateTime startTime = Util.UnixTimeStampToDateTime(res.server_alive_check.start_timestamp);
            System.DateTime endTime = Util.UnixTimeStampToDateTime(res.server_alive_check.end_timestamp);

            string msg = string.Format(LanguageManager.GetText("DefaultLocal_25"), startTime, endTime);

            NativeManager.sharedInstance().ShowPopup("INFO", msg, () =>
            {
                if (!WorldData.isEditor)
                {
                    Application.OpenURL("http://cafe.renlaren.com/mobilenoblesse");
                }

                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("DefaultLocal_26"), gameObject, "ExitGame");
            });
		}
		else if (res.result == login.Response.Result.NO_USER_TOKEN)
		{
            Singleton<NetworkManager>.Instance.sesion_id = BitConverter.GetBytes(0);
			Singleton<NetworkManager>.Instance.sesion_id = BitConverter.GetBytes(0); //인증이 필요한 메세지가 날라가지 않게 하기 위함.
			// With no user token, the registration panel opens. isLoginable false lets the version
			// check still run while keeping OnReciveCheckVersion from sending LOGIN_USER.
			PanelLogin.SetActive(false);
			PanelSdkLogin.SetActive(false);
			PanelRegisterUser.SetActive(true);
			isLoginable = false;
			SendCheckVersion();
		}
		else if (res.result == login.Response.Result.SUCCESS)
		{
			// The alive check's session id is stored on NetworkManager before the version check is
			// sent through it.
			Singleton<NetworkManager>.Instance.sesion_id = res.server_alive_check.session_id;

			PanelLogin.gameObject.SetActive(false);
			PanelSdkLogin.gameObject.SetActive(false);
			// The token is taken again from the account field, which PPLogin or OnClickLogin has
			// already filled.
			WorldData.userToken = ipLogin.value;
			isLoginable = true;
			SendCheckVersion();
		}
        else
        {
            // Any other result shows the command and result in a popup that exits the game.
            NativeManager.sharedInstance().ShowPopup("ERROR", res.command + " : Server Error - " + res.result, WorldData.ExitGame);
        }
    }

	/// <summary>
	/// This version number must be the same as the serverVersion shown in debug builds in Init. The
	/// server answers VERSION_CHECK_FAIL when it does not match.
	/// </summary>
	void SendCheckVersion()
	{
		// Sent after the alive check in both the SUCCESS and NO_USER_TOKEN cases.
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.CHECK_VERSION;
		req.check_version = new noblesse.Request.CheckVersion();
		req.check_version.current_version = 2018082819;

		// Success and failure both go to OnReciveCheckVersion, which checks res.result itself.
		Singleton<NetworkManager>.Instance.Send(req, OnReciveCheckVersion, OnReciveCheckVersion, true);
	}

	/// <summary>
	/// Any result other than VERSION_CHECK_FAIL counts as passing the check. Login is only sent when the
	/// alive check succeeded. After a NO_USER_TOKEN answer it is left to registration instead.
	/// </summary>
	void OnReciveCheckVersion(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.VERSION_CHECK_FAIL)
		{
			string msg = LanguageManager.GetText("DefaultLocal_27");

			// Non-Android builds append another text before the popup, which exits the game.
			if (!SDKManager.isAndroid)
			{
				msg += LanguageManager.GetText("DefaultLocal_28");
			}

			NativeManager.sharedInstance().ShowPopup("INFO", msg, WorldData.ExitGame);
		}
		else
		{
			if (isLoginable)
			{
				SendLogin();
			}
		}
	}

	void SendLogin()
	{
		if (!string.IsNullOrEmpty(Singleton<WorldData>.Instance.m_playerData.NickName))
		{
			//이미 로그인 처리된 경우
			return;
		}

		// The token and account type come from PPLogin or OnClickLogin. The account_type sent is
		// the one taken from WorldData.curAccountType.
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.LOGIN_USER;
		req.login_user = new noblesse.Request.LoginUser();
		req.login_user.account_type = 0;
		req.login_user.user_token = WorldData.userToken;
        req.login_user.build_info = BuildDefine.BundleVersion;
        req.login_user.account_type = (int)WorldData.curAccountType;


		// Success starts the data chain in OnReciveStartLogin; failure goes to OnFailedStartLogin.
		Singleton<NetworkManager>.Instance.Send(req, OnReciveStartLogin, OnFailedStartLogin, true);
	}

	public void OnReciveStartLogin(noblesse.Response res)
	{
		// The nickname is stored first. SendLogin returns early once it is set, so a second call
		// does not log in again.
		Singleton<WorldData>.Instance.m_playerData.NickName = res.login_user.nickname;
		GLink.sharedInstance().syncGameUserId(Singleton<WorldData>.Instance.m_playerData.NickName);
		Singleton<SDKManager>.Instance.AdbrixFTE("adbrix_Login", null);
		Singleton<SDKManager>.Instance.AdbrixSetUser(res.login_user.nickname);
		Singleton<SDKManager>.Instance.SetUserInfomation(res.login_user.nickname, WorldData.userToken, string.Empty, BuildDefine.TargetServer.ToString());
		Singleton<WorldData>.Instance.m_playerData.LoginTime = DateTime.Now;
		// The token is saved to prefs only after the server accepts the login.
		BetterPlayerPrefs.SetString(PlayerPrefsDefine.prefNameTokenID, WorldData.userToken);
		Singleton<WorldData>.Instance.m_playerData.SetAccountBuffList(res.login_user.event_list);

		// Starts a chain in which each handler sends the next request: user info, collections,
		// costumes, blood stones, soul weapons, heroes, decks, packages, guild when registered,
		// friends, then event quests. The chain ends in OnCompleteGetServerData.
		GetUserInfo();
	}

	void OnFailedStartLogin(noblesse.Response res)
	{
		switch (res.result)
		{
            case noblesse.Response.Result.USER_BLOCKED:
                // block_time is a Unix timestamp. If it is under 300 days away (30 days, for
                // example), its date is added to the message. At 400 days away, only the base text
                // is shown.
                DateTime blockTime = Util.UnixTimeStampToDateTime(res.login_user.block_time);
                TimeSpan gap = blockTime - DateTime.Now;
                string blockMsg = LanguageManager.GetText("DefaultLocal_28");

                if (gap.TotalDays < 300)
                {
                    blockMsg += string.Format(LanguageManager.GetText("DefaultLocal_29"), blockTime);
                }

                NativeManager.sharedInstance().ShowPopup(LanguageManager.GetText("DefaultLocal_30"), blockMsg, null);
                break;
			case noblesse.Response.Result.DUPLICATED_USER:
				// A duplicate login shows the token in a box whose button only closes it.
				CommonMsgBox.ShowMsgBox(string.Format(LanguageManager.GetText("DefaultLocal_31"), WorldData.userToken), null, "CloseWindow");
				break;
			case noblesse.Response.Result.FIELD_MISSING:
				CommonMsgBox.ShowMsgBox(LanguageManager.GetText("DefaultLocal_32"), null, "CloseWindow");
				break;
			case noblesse.Response.Result.USER_WITHDRAW: // 탈퇴회원
				DateTime date3 = Util.UnixTimeStampToDateTime(res.login_user.block_time);

                // Withdrawn accounts get a two-button popup. One button sends
                // CANCEL_WITH_DRAW_USER and the other exits the game.
                NativeManager.sharedInstance().ShowPopup("info", string.Format(LanguageManager.GetText("DefaultLocal_33"), date3), LanguageManager.GetText("DefaultLocal_34"), SendCANCEL_WITH_DRAW_USER, LanguageManager.GetText("DefaultLocal_35"), WorldData.ExitGame);

                break;
			default:
				CommonMsgBox.ShowNetworkErrorMsgBox(res);
				break;
		}

		// Every failure case ends by showing the login panel again, after its message.
		ShowPanel();
	}

	void SendCANCEL_WITH_DRAW_USER()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.CANCEL_WITH_DRAW_USER;
		req.cancel_with_draw_user = new noblesse.Request.CancelWithDrawUser();
		req.cancel_with_draw_user.user_token = WorldData.userToken;
		req.cancel_with_draw_user.account_type = (int)WorldData.curAccountType;

		// No failure handler is given, so only the success callback below reacts to this request.
		Singleton<NetworkManager>.Instance.Send(req, OnReciveCANCEL_WITH_DRAW_USER, null, true);
	}

	void OnReciveCANCEL_WITH_DRAW_USER(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("DefaultLocal_36"), null, "CloseWindow");
			// After the withdrawal is cancelled, the panel reappears so the user can log in again.
			ShowPanel();
		}
	}

	void OnClickCreate()
	{
		SendRegisterUser();
	}

	void SendRegisterUser()
	{
		// The checks run in order, and each stops at its first failure with a toast. The order is:
		// empty input, any space, characters outside Hangul syllables, ASCII letters and digits,
		// then, outside CBT, length 2 to 8 and the profanity filter. For example, "ab c" fails the
		// space check and "a" fails the length check.
		if (string.IsNullOrEmpty(ipRegisterUser.text))
		{
            if (ContentsDefine.isCBT)
            {
                CommonMsgBox.ShowToastMessage("input your beta key");
            }
            else
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_37"));
            }

			return;
		}

		if (Util.isContainSpcae(ipRegisterUser.value))
		{
            if (ContentsDefine.isCBT)
            {
                CommonMsgBox.ShowToastMessage("not allow white space");
            }
            else
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_38"));
            }

			return;
		}

		if (!Regex.IsMatch(ipRegisterUser.value, "^[가-힣a-zA-Z0-9]+$"))
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_39"));
			return;
		}
        if (ContentsDefine.isCBT == false)
        {
            if (ipRegisterUser.value.Length < 2 || ipRegisterUser.value.Length > 8)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_40"));
                return;
            }

            if (ProfanityFilter.validateName(ipRegisterUser.value) == false)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_41"));
                return;
            }
        }

		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.REGISTER_USER;
		req.register_user = new noblesse.Request.RegisterUser();
		req.register_user.user_token = WorldData.userToken;
		req.register_user.nickname = ipRegisterUser.value;
        // Device info is the model, device type and unique identifier joined with dashes.
        req.register_user.device_info = Util.CombineString(new string[] {
            SystemInfo.deviceModel,
            "-",
            SystemInfo.deviceType.ToString(),
            "-",
            SystemInfo.deviceUniqueIdentifier
        });

        req.register_user.build_info = BuildDefine.BundleVersion;
		req.register_user.email = string.Empty;
        req.register_user.account_type = (int)WorldData.curAccountType;

		Singleton<NetworkManager>.Instance.Send(req, OnStartRegister, OnFailedRegister, true);
	}

	void OnStartRegister(noblesse.Response res)
	{
		Singleton<SDKManager>.Instance.AdbrixFTE("adbrix_Join", null);

		// Registration returns its own session id, replacing the zero id set after NO_USER_TOKEN.
		Singleton<NetworkManager>.Instance.sesion_id = res.register_user.session_id;
		// Local prefs are cleared for the new account. The two flags below are written after the
		// clear, so they are kept.
		BetterPlayerPrefs.DeleteAll();
		Singleton<WorldData>.Instance.m_playerData.SetDeckNum(NobDefine.DECK_NUM.DECK_MAIN, true);
		Singleton<WorldData>.Instance.m_playerData.DungeonAutoType = (AUTO_TYPE)BetterPlayerPrefs.GetInt("DungeonAuto", 0);
		Singleton<WorldData>.Instance.m_playerData.DungeonAccelType = (ACCEL_TYPE)BetterPlayerPrefs.GetInt("DungeonAccel", 0);
		Singleton<OptionManager>.Instance.Init();

		BetterPlayerPrefs.SetBool("isShowableIntro", false);
		BetterPlayerPrefs.SetBool("isGuideEvent", true);

		// Account-mode builds show the login panel again; the registration panel is hidden in
		// every mode.
		if (BuildDefine.LoginType == NobDefine.Constant.LOGIN_TYPE.Account)
		{
			PanelLogin.SetActive(true);
		}
		PanelRegisterUser.SetActive(false);

		// In closed beta, a success box must be confirmed before login; its button calls
		// CallCBTSendLogin by name.
		if (ContentsDefine.isCBT)
		{
			CommonMsgBox.ShowMsgBox("success.\n", gameObject, "CallCBTSendLogin");
		}
		else
		{
			SendLogin();
		}
	}

	void CallCBTSendLogin()
	{
		// Only closed beta opens that box. Outside it, the call is logged as an error, but login
		// is still sent.
		if (ContentsDefine.isCBT)
		{
			CommonMsgBox.close();
		}
		else
		{
			Debuger.LogError("is not cbtmode, trace call function");
		}

		SendLogin();
	}

	void OnFailedRegister(noblesse.Response res)
	{
		// In closed beta, EXIST_NICKNAME_TOKEN reads as an invalid key. Any other result shows its
		// enum name.
		if (res.result.Equals(noblesse.Response.Result.EXIST_NICKNAME_TOKEN))
		{
			string msg = LanguageManager.GetText("DefaultLocal_42");

            if (ContentsDefine.isCBT)
            {
                msg = "invalid coupon, check plesse";
            }
            CommonMsgBox.ShowMsgBox(msg, null, "CloseWindow");
		}
		else
		{
            CommonMsgBox.ShowMsgBox("error : " + res.result, null, "CloseWindow");
		}
	}

	void GetUserInfo()
	{
		// The loading label is set when the data chain begins and changed again in
		// OnCompleteGetServerData.
		m_DataLoadingLabel.text = LanguageManager.GetText("DefaultLocal_43");
		noblesse.Request sendReq = new noblesse.Request();
		sendReq.command = noblesse.Request.Command.GET_USER_INFO;

		Singleton<NetworkManager>.Instance.Send(sendReq, OnGetUserInfo, null, true);
	}

	void OnGetUserInfo(noblesse.Response res)
	{
		// Player data from user info is set before any later step adds collections, items, heroes
		// or decks to it.
		Singleton<WorldData>.Instance.m_playerData.SetPlayerData(res.get_user_info);
		Debuger.Log("finish set user info");
		SendCollectionList();
	}

	void SendCollectionList()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.COLLECTION_LIST;

		Singleton<NetworkManager>.Instance.Send(req, ReceiveCollectionList, null, true);
	}

	void ReceiveCollectionList(noblesse.Response res)
	{
		// Only SUCCESS continues the chain. Any other result stops it here with no message.
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			for (int i = 0; i < res.collection_list.collect_group_list.Count; i++)
			{
				Singleton<WorldData>.Instance.m_playerData.m_collectionData.AddCollectList(res.collection_list.collect_group_list[i]);
			}

			for (int i = 0; i < res.collection_list.collect_maxlv_list.Count; i++)
			{
				Singleton<WorldData>.Instance.m_playerData.m_collectionData.AddMaxLevelList(res.collection_list.collect_maxlv_list[i]);
			}

			for (int i = 0; i < res.collection_list.collect_reward_list.Count; i++)
			{
				noblesse.Common.CollectionInfo info = res.collection_list.collect_reward_list[i];
				Singleton<WorldData>.Instance.m_playerData.m_collectionData.SetRewardCollection(info);
			}

			RequestCostumeShopData();
		}
	}

	void RequestCostumeShopData()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.COSTUME_INFO;

		Singleton<NetworkManager>.Instance.Send(req, OnReciveCostuemShopData, null, true);
	}

	void OnReciveCostuemShopData(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			// Unlike the collection step, the chain goes on whatever the result, and also when
			// costume_info is null.
			if (res.costume_info != null)
			{
				Singleton<WorldData>.Instance.m_playerData.SetCostumePurchaseList(res.costume_info.costume_list);
			}
		}

		GetBloodStoneList();
	}

	public void GetBloodStoneList()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.DATA_BLOODSTONE;

		// This request and the next two pass false as the last argument, where the other requests
		// pass true.
		Singleton<NetworkManager>.Instance.Send(req, OnGetBloodStoneList, null, false);
	}

	void OnGetBloodStoneList(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			if (res.data_bloodstone != null)
			{
				for (int i = 0; i < res.data_bloodstone.item_list.Count; i++)
				{
					ItemData itemData = new ItemData(res.data_bloodstone.item_list[i]);
					// Loaded items are not marked new. item_list entries are added unequipped and
					// pick_list entries equipped.
					itemData.isNew = false;
					itemData.isEquipCharacter = false;
					Singleton<WorldData>.Instance.m_playerData.AddItemData(itemData);
				}

				for (int i = 0; i < res.data_bloodstone.pick_list.Count; i++)
				{
					ItemData itemData = new ItemData(res.data_bloodstone.pick_list[i]);
					itemData.isNew = false;
					itemData.isEquipCharacter = true;
					Singleton<WorldData>.Instance.m_playerData.AddItemData(itemData);
				}
			}
		}

		GetSoulWeaponList();
	}

	public void GetSoulWeaponList()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.DATA_SOULWEAPON;

		Singleton<NetworkManager>.Instance.Send(req, OnGetSoulWeaponList, null, false);
	}

	void OnGetSoulWeaponList(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			if (res.data_soulweapon != null)
			{
				for (int i = 0; i < res.data_soulweapon.item_list.Count; i++)
				{
					ItemData itemData = new ItemData(res.data_soulweapon.item_list[i]);
					itemData.isNew = false;
					itemData.isEquipCharacter = false;
					Singleton<WorldData>.Instance.m_playerData.AddItemData(itemData);
				}

				for (int i = 0; i < res.data_soulweapon.pick_list.Count; i++)
				{
					ItemData itemData = new ItemData(res.data_soulweapon.pick_list[i]);
					itemData.isNew = false;
					itemData.isEquipCharacter = true;
					Singleton<WorldData>.Instance.m_playerData.AddItemData(itemData);
				}
			}
		}

		GetCharacterList();
	}

	public void GetCharacterList()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.DATA_HERO;

		Singleton<NetworkManager>.Instance.Send(req, OnGetCharacterList, null, false);
	}

	void OnGetCharacterList(noblesse.Response res)
	{
		// Hero data is read without checking res.result or data_hero for null.
		for (int i = 0; i < res.data_hero.hero_list.Count; i++)
		{
			CharData charData = new CharData(res.data_hero.hero_list[i]);
			charData.isNew = false;

			Singleton<WorldData>.Instance.m_playerData.AddCharData(charData.dbIndex, charData, true);
		}

		GetDeckList();
	}

	public void GetDeckList()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.GET_TEAM_LIST;

		Singleton<NetworkManager>.Instance.Send(req, OnGetDeckList, null, true);
	}

	void OnGetDeckList(noblesse.Response res)
	{
		for (int i = 0; i < res.get_team_list.TeamInfo.Count; i++)
		{
			// Each team is read as exactly four slots, mapped to DECK_POS 1 to 4, so hero_list
			// must have at least four entries. The slot whose uid equals leader_uid is marked as
			// leader.
			for (int j = 0; j < 4; j++)
			{
				PlayerData data = Singleton<WorldData>.Instance.m_playerData;
				bool isLeader = false;
				if (res.get_team_list.TeamInfo[i].hero_list[j] == res.get_team_list.TeamInfo[i].leader_uid)
				{
					isLeader = true;
				}

				data.SetDeckData((NobDefine.DECK_NUM)res.get_team_list.TeamInfo[i].team_idx, (NobDefine.DECK_POS)(j + 1), res.get_team_list.TeamInfo[i].hero_list[j], isLeader, false);
			}
		}

		Debuger.Log("finish set deck setting");
		GetPakageInfo();
	}


	void GetPakageInfo()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.GET_BUY_PACKAGE_ITEM;

		Singleton<NetworkManager>.Instance.Send(req, OnRecivePackageInfo, null, true);
	}

	void OnRecivePackageInfo(noblesse.Response res)
	{
		int cnt = res.get_buy_package_item.package_list.Count;

		Debuger.Log("buyed package count : " + cnt);

		for (int i = 0; i < cnt; ++i)
		{
			WindowSpecialPackage.PackageInfo packageInfo = WindowSpecialPackage.PackageInfo.Convert(res.get_buy_package_item.package_list[i]);
			Singleton<WorldData>.Instance.m_playerData.SetPackageInfo(packageInfo);
		}

		// A nonzero RegisterGuild sends the guild request, and zero goes straight to the friend
		// list. Both paths reach GetFriendList.
		if (!Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild.Equals(0))
		{
			GetGuildInfo();
		}
		else
		{
			GetFriendList();
		}
	}

	public void GetGuildInfo()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.GET_GUILD_INFO;

		Singleton<NetworkManager>.Instance.Send(req, OnReciveGuildInfo, null, true);
	}

	void OnReciveGuildInfo(noblesse.Response res)
	{
		Debuger.Log("finish set guild info");
		Singleton<WorldData>.Instance.m_playerData.m_guildData.IsAttend = res.get_guild_info.attend_flag;
		GarmunData guildData = new GarmunData(res.get_guild_info.guild_info);
		Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunData(guildData);
		// The guild's dbIndex is written back as RegisterGuild once its data arrives.
		Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild = guildData.dbIndex;
		Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank = res.get_guild_info.season_rank;
		Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonScore = res.get_guild_info.season_score;
		Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonReward = res.get_guild_info.season_cash;
		GetFriendList();
	}

	public void GetFriendList()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.GET_FRIEND_LIST;
		req.get_friend_list = new noblesse.Request.GetFriendList();
		req.get_friend_list.type = noblesse.Define.GetFriendType.GetFriendAll;
		Singleton<NetworkManager>.Instance.Send(req, OnRecivedMyFriendData, null, true);
	}

    private void OnRecivedMyFriendData(noblesse.Response _res)
    {
        // The list is cleared first, so it holds only this response's friends.
        Singleton<WorldData>.Instance.m_playerData.m_FriendData.Clear();
        foreach (noblesse.Common.FriendInfo friendInfo in _res.get_friend_list.friend_list)
        {
            Singleton<WorldData>.Instance.m_playerData.m_FriendData.Add(FriendInfo.Convert(friendInfo));
        }
        Singleton<WorldData>.Instance.m_playerData.CheckUpdate.friend_update = false;
        GetEventQuestList();
    }

	public void GetEventQuestList()
	{
		noblesse.Request req = new noblesse.Request();
		req.command = noblesse.Request.Command.EVENT_QUEST_LIST;
		Singleton<NetworkManager>.Instance.Send(req, OnReciveEventQuestList, null, true);
	}

	void OnReciveEventQuestList(noblesse.Response res)
	{
		if (res.result == noblesse.Response.Result.SUCCESS)
		{
			for (int i = 0; i < res.event_quest_list.quest_info_list.Count; i++)
			{
				noblesse.Common.EventQuestInfo info = res.event_quest_list.quest_info_list[i];
				// Quests are sorted by event_type into guide, achieve and daily; other types are
				// ignored.
				if (info.event_type == (int)noblesse.Define.EventType.GUIDE)
				{
					Singleton<WorldData>.Instance.m_playerData.GuideInfo.SetData(info);
				}
				else if (info.event_type == (int)noblesse.Define.EventType.ACHIEVE)
				{
					Singleton<WorldData>.Instance.m_playerData.AchieveInfo.SetData(info);
				}
				else if (info.event_type == (int)noblesse.Define.EventType.DAILY)
				{
					Singleton<WorldData>.Instance.m_playerData.PlayingInfo.SetData(info);
				}
			}

			// If the response had no achieve or guide entry, those are filled from the fixed
			// indexes in NobDefine.Constant.
			if (Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo == null)
			{
				Singleton<WorldData>.Instance.m_playerData.AchieveInfo.SetData(NobDefine.Constant.EventAchieveIndex);
			}
			if (Singleton<WorldData>.Instance.m_playerData.GuideInfo.EventInfo == null)
			{
				Singleton<WorldData>.Instance.m_playerData.GuideInfo.SetData(NobDefine.Constant.EventGuideIndex);
			}
		}
		else
		{
            // On failure only a toast is shown, and OnCompleteGetServerData is not reached.
            CommonMsgBox.ShowToastMessage(res.result.ToString());

			return;
		}

		OnCompleteGetServerData();
	}

	void OnCompleteGetServerData()
	{
		m_DataLoadingLabel.text = LanguageManager.GetText("DefaultLocal_44");
		Singleton<WorldData>.Instance.StartTimer();
		TUTORIAL_STEP step = Singleton<WorldData>.Instance.m_playerData.TutorialStep;
		// Steps of 2700 or more load the Lobby. Lower steps advance the tutorial, and the three
		// EndDungeon steps also end the current step.
		if ((int)(step) >= 2700)
		{
			WorldData.addTimeLog("start loading scene");
			StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby", true));
		}
		else
		{
			if (step.Equals(TUTORIAL_STEP.EndDungeon1) || step.Equals(TUTORIAL_STEP.EndDungeon2) || step.Equals(TUTORIAL_STEP.EndDungeon3))
			{
				Singleton<TutorialManager>.Instance.SetNextStep();
				Singleton<TutorialManager>.Instance.EndStep();
			}
			else
			{
				Singleton<TutorialManager>.Instance.SetNextStep();
			}
		}

	}

	void Update()
	{
		// Escape opens the quit window when it is missing or hidden, and cancels it when it is
		// shown.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (null == Singleton<WindowApplicationQuit>.Instance.m_ApplicationQuit ||
				 !Singleton<WindowApplicationQuit>.Instance.m_ApplicationQuit.activeSelf)
			{
				Singleton<WindowApplicationQuit>.Instance.OpenWindow();
			}
			else
			{
				Singleton<WindowApplicationQuit>.Instance.ApplicationCancel();
			}
		}
	}
}
