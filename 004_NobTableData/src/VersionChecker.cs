/*
 * Runs the startup gate before patching: it starts the platform plugin, gets Android permissions,
 * checks the publisher policy, then asks the login server for the current client version and sends
 * one result to the caller. Check stores the two callbacks. Outside the editor it then runs
 * CheckGrantPermissions, GrantPermissions, RecheckPerssion and CheckSdkPolicy in that order, each
 * step starting the next from a plugin or popup callback. The editor goes straight to the version
 * request. GetGET_CLIENT_VERSION either finishes through SetResult or restarts the plugin against
 * another server and asks again.
 */
using UnityEngine;
using NetWork;
using System.Text;
using System;

using PmangPlus.Unity;
using PmangPlus.Unity.Constants;
using PmangPlus.Unity.Constants.Android;

public class VersionChecker : MonoBehaviour
{
	/// <summary>
	/// Outcome passed to the onFinish callback; GetGET_CLIENT_VERSION produces Success,
	/// ClientUpdate and DisabledVersion.
	/// </summary>
	public enum result
	{
		Success = 0,
		Maintenance = 1,
		ProtocolUpdate = 2,
		ClientUpdate = 3,
		DisabledVersion = 4,
	}

	/// <summary>
	/// Clears the callbacks, so a plugin or network reply that arrives after destruction reaches
	/// SetResult with m_onFinish null and only logs an error.
	/// </summary>
	void OnDestroy()
	{
		m_onFinish = null;
		m_onShowPermission = null;
	}

	Action<result> m_onFinish;
	Action m_onShowPermission;
	/// <summary>
	/// Returns GrantPermissions so the caller's own permission popup can start the grant request
	/// when the user accepts. When permissions are missing, onShowPermission is called in place of
	/// the built-in popup.
	/// </summary>
	public Action Check(Action<result> onFinish, Action onShowPermission)
	{
		ppInit();

		string msg = string.Empty;
		msg = Util.CombineString("******************************", "\n"
			, "BuildTime : " + BuildDefine.BuildTime, "\n"
			, "BundleVersion : " + BuildDefine.BundleVersion, "\n"
			, "isCDN : " + BuildDefine.isCDN, "\n"
			, "isCDNTestFTP : " + BuildDefine.isCDNTestFTP, "\n"
			, "isDebugMode : " + BuildDefine.isDebugMode, "\n"
			, "LoginType : " + BuildDefine.LoginType, "\n"
			, "******************************");
		Debuger.Log(msg);

		// Stored before either branch because every path ends in SetResult or in a step that reads
		// m_onShowPermission.
		m_onFinish = onFinish;
		m_onShowPermission = onShowPermission;

		// In the editor the permission and policy steps are skipped.
		if (WorldData.isEditor)
			SendGET_CLIENT_VERSION();
		else
			CheckGrantPermissions();

		return GrantPermissions;
	}

	/// <summary>
	/// Static so GetGET_CLIENT_VERSION can call it again after changing
	/// PmangPlusSettings.TargetServer; each call initializes the plugin again from the current
	/// settings.
	/// </summary>
	public static void ppInit()
	{
		TargetServer targetServer = PmangPlusSettings.TargetServer;
		// An unset target server falls back to QA.
		if (targetServer == default(TargetServer))
			targetServer = TargetServer.QA;				//SDK 버전 업데이트시 동의 서버 통신 해줘야된다고 해서.. 이렇게 함.
		
		PropertyBuilder builder = new PropertyBuilder(PmangPlusSettings.PmangAppId, PmangPlusSettings.PmangAppKey, PmangPlusSettings.PmangAppSecret)
			.TargetServer(targetServer)
			.LogLevel(PmangPlusSettings.LogLevel)
			.AndroidGcmSenderId(PmangPlusSettings.GcmSenderId);

		builder.AndroidMarket(PmangPlusSettings.AndroidMarket)
			.AndroidScreenOrientation(PmangPlusSettings.AndroidScreenOrientation)
			.AndroidCsboardOrientation(PmangPlusSettings.AndroidCSBoardOrientation)
			.AndroidOnestoreApplicationId("YOUR_ONESTORE_APP_ID");


		builder.UseAnalytics(true).ShareUdid(false).UseRetryUnfinishedPurchaseOnLogin(false).AndroidUseImei(false);

		var json = builder.ToJSON();
		PPPlugController.Instance.Initialize(json);
	}

	/// <summary>
	/// Filled by CheckGrantPermissions and read later by GrantPermissions, so GrantPermissions
	/// needs a check to have run first.
	/// </summary>
	Permission[] requirePermissions;
	void CheckGrantPermissions()
	{
		requirePermissions = PPPlugController.Instance.HasPermissions(new Permission[] { Permission.WRITE_EXTERNAL_STORAGE, Permission.READ_EXTERNAL_STORAGE, Permission.READ_PHONE_STATE, Permission.GET_ACCOUNTS });

		// Example: if only READ_PHONE_STATE is missing, the array has length 1 and the user is
		// asked. An empty array goes on to the policy check.
		if (0 < requirePermissions.Length)
		{
			if (m_onShowPermission != null)
			{
				m_onShowPermission();
			}
			else
			{
				NativeManager.sharedInstance().ShowPopup("INFO", LanguageManager.GetText("DefaultLocal_45"), GrantPermissions);
			}
		}
		else
		{
			CheckSdkPolicy();
		}
	}

	void GrantPermissions()
	{
		// Success and failure both lead to RecheckPerssion, so the next step depends on the
		// permissions actually held afterwards, not on which callback fired.
		PPPlugController.Instance.GrantPermissions(requirePermissions, new PPEventHandler(
			(msg) => {
				Log("grant permissions suc: ", msg);
				RecheckPerssion();
			}
			, (msg) => {
				Log("grant permission fail: ", msg);
				RecheckPerssion();
				}));
	}

	void RecheckPerssion()
	{
		// Storage and phone state are required. While any is missing, the popup offers only
		// another grant attempt or exiting, so this loop can repeat.
		var remain = PPPlugController.Instance.HasPermissions(new Permission[] { Permission.WRITE_EXTERNAL_STORAGE, Permission.READ_EXTERNAL_STORAGE, Permission.READ_PHONE_STATE });
		if (0 < remain.Length)
		{
			NativeManager.sharedInstance().ShowPopup("INFO", LanguageManager.GetText("DefaultLocal_46"), LanguageManager.GetText("DefaultLocal_47"), GrantPermissions, LanguageManager.GetText("DefaultLocal_48"), WorldData.ExitGame);
			return;
		}

		// GET_ACCOUNTS is optional: both buttons continue to the policy check, one after opening
		// the app's settings page.
		remain = PPPlugController.Instance.HasPermissions(new Permission[] { Permission.GET_ACCOUNTS });
		if (0 < remain.Length)
		{
			NativeManager.sharedInstance().ShowPopup("INFO",
				LanguageManager.GetText("DefaultLocal_49"),
				LanguageManager.GetText("DefaultLocal_50"), () => {
					AndroidNativeUtility.OpenSettingsPage("android.settings.APPLICATION_DETAILS_SETTINGS");
					CheckSdkPolicy();
				},
				LanguageManager.GetText("DefaultLocal_51"), () => {
					CheckSdkPolicy();
				});
			return;
		}

		CheckSdkPolicy();
	}

	void CheckSdkPolicy()
	{
		// A policy failure ends at an exit popup; success moves on to the version request.
		PPPlugController.Instance.CheckPublisherPolicy(new PPEventHandler(
			(msg) => {
				Log("CheckPublisherPolicy suc: ", msg);
				SendGET_CLIENT_VERSION();
			}
			, (msg) => {
				Log("CheckPublisherPolicy fail: ", msg);
				NativeManager.sharedInstance().ShowPopup("ERROR", LanguageManager.GetText("DefaultLocal_52"), WorldData.ExitGame);
			}));
	}

	void SendGET_CLIENT_VERSION()
	{
		// Loads the saved token into WorldData before the request, using an empty string when none
		// is stored.
		WorldData.userToken = BetterPlayerPrefs.GetString(PlayerPrefsDefine.prefNameTokenID, string.Empty);

		var jsonRequest = new login.Request();
		jsonRequest.command = login.Request.Command.GET_CLIENT_VERSION;
		NetWork.LoginNetworkManager.Instance.Send(jsonRequest, GetGET_CLIENT_VERSION);
	}

	private void GetGET_CLIENT_VERSION(login.Response res)
	{
		// Uses the iOS version by default. Android takes the AOS value for that market and
		// one_version for any other market.
		int new_client_version = res.get_client_version.ios_version;
		if (SDKManager.isAndroid)
		{
			if (PmangPlusSettings.AndroidMarket == AndroidMarket.AOS)
				new_client_version = res.get_client_version.aos_version;
			else
				new_client_version = res.get_client_version.one_version;
		}

		// Example: bundle 105 against server 106 gives ClientUpdate, 106 against 106 gives
		// Success, and 107 against 106 retries on the next server.
		if (BuildDefine.BundleVersionNumber < new_client_version)
		{
			SetResult(result.ClientUpdate);
		}
		else if (BuildDefine.BundleVersionNumber > new_client_version)
		{
			NobDefine.TargetServer _serverTarget = BuildDefine.TargetServer;
			// The server steps from REAL to iOSQA to QA. From QA or any other value no step is
			// left, so the version is reported disabled with an exit popup.
			switch (BuildDefine.TargetServer)
			{
			case NobDefine.TargetServer.REAL:
				_serverTarget = NobDefine.TargetServer.iOSQA;
				break;
			case NobDefine.TargetServer.iOSQA:
				_serverTarget = NobDefine.TargetServer.QA;
				break;
			// 더이상 리트라이가 불가한 경우
			default:
				SetResult(result.DisabledVersion);
				NativeManager.sharedInstance().ShowPopup("ERROR", LanguageManager.GetText("DefaultLocal_53") + BuildDefine.TargetServer + ":" + new_client_version + "\n" + BuildDefine.BundleVersionNumber, WorldData.ExitGame);
				return;
			}
			BuildDefine.TargetServer = _serverTarget;
			// After the switch the target is iOSQA or QA, never REAL, so the plugin is always
			// re-initialized with QA.
			TargetServer serverNum = BuildDefine.TargetServer == NobDefine.TargetServer.REAL ? TargetServer.REAL : TargetServer.QA;
			PmangPlusSettings.TargetServer = serverNum;
			ppInit();

			Debuger.Log("targetServer : " + _serverTarget);

			// 다시 투명인간 패킷 보내기
			NetWork.LoginNetworkManager.Instance.SetURL();
			// Both network managers refresh their URLs for the new target before the request is
			// resent.
			NetWork.NetworkManager.Instance.SetURL();
			SendGET_CLIENT_VERSION();
		}
		else
		{
			SetResult(result.Success);
		}
	}

	void ExitGame()
	{
		WorldData.ExitGame();
	}

	/// <summary>
	/// Clearing both callbacks after reporting means any later result from the same Check only logs
	/// an error.
	/// </summary>
	void SetResult(result in_result)
	{
		if (m_onFinish != null)
			m_onFinish(in_result);
		else Debuger.LogError("not found action : " + in_result);

		m_onFinish = null;
		m_onShowPermission = null;
	}

	/// <summary>
	/// Pretty-prints the plugin's JSON reply under the given heading.
	/// </summary>
	void Log(string msg1, string jsonString)
	{
		Debuger.Log(msg1 + "\n" + PPUtils.ArrangeJSON(jsonString));
	}
}
