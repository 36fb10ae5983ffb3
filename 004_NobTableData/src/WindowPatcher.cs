/*
 * Drives the patch screen: it runs VersionChecker, then steps the Patcher through its download
 * states and finally loads the Login scene. Awake wires the UI and subscribes onChangeState to
 * Patcher.OnChangeState; startCheck passes two callbacks to VersionChecker and keeps the returned
 * grant action for the permission button. A successful check enters the state flow at None for CDN
 * builds, or directly at AllFinish otherwise. While the download runs, intro movies may play;
 * m_isShowMovie and m_isDownloadFinish let whichever ends last, the movies or the download, load
 * the Login scene.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using AssetBundles;
using NetWork;

using PmangPlus.Unity;

public class WindowPatcher : MonoBehaviour
{
	/// <summary>
	/// Wraps one progress bar found through its child objects Label and guage; the constructor
	/// needs both children to exist.
	/// </summary>
	class slider
	{
		public GameObject gameobject;
		public UILabel label;
		public UISprite guage;

		public slider(GameObject go)
		{
			gameobject = go;
			label = gameobject.transform.FindChild("Label").GetComponent<UILabel>();
			guage = gameobject.transform.FindChild("guage").GetComponent<UISprite>();
		}
	}

	Patcher m_patcher;
	/// <summary>
	/// Bar 1 shows AssetDownloadInfo.per; bar 2 shows byte progress and is active only during
	/// Asset_Download.
	/// </summary>
	slider m_sl1;// total
	slider m_sl2;// current

	UILabel m_LabelProgress;
	UILabel m_LabelDate;

	/// <summary>
	/// Holds the delegate returned by VersionChecker.Check; onClickPermmsion calls it.
	/// </summary>
	System.Action onClickPermissionPopup = null;
	GameObject m_popupPermmison;
	UIButtonMessage m_btnPermmison;

	GameObject m_message;
	GameObject m_hideGroup;

	/// <summary>
	/// True while the intro movie chain plays; together with m_isDownloadFinish it decides where
	/// the Login scene is loaded from.
	/// </summary>
	bool m_isShowMovie;
	GameObject m_background;
	void Awake()
	{
		// Keeps the screen awake for the length of the patch.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Singleton<SDKManager>.Instance.AdbrixFTE("adbrix_PatchInto");

		m_background = transform.FindChild("Back").gameObject;

		m_sl1 = new slider(transform.FindChild("slider (1)").gameObject);
		m_sl2 = new slider(transform.FindChild("slider (2)").gameObject);
		m_sl1.gameobject.SetActive(false);
		m_sl2.gameobject.SetActive(false);

		m_hideGroup = transform.FindChild("hideGroup").gameObject;
		m_message = transform.FindChild("message").gameObject;
		// The message panel's button calls ExitGame by name. The panel is shown after the store
		// link opens for a client update.
		m_message.GetComponentInChildren<NoblessButton>(true).setMethod(gameObject, "ExitGame", string.Empty);
		m_message.transform.FindChild("Text").GetComponent<UILabel>().text = LanguageManager.GetText("DefaultLocal_54");
		m_message.SetActive(false);

		m_LabelDate = transform.FindChild("LabelDate").GetComponent<UILabel>();
		m_LabelProgress = transform.FindChild("LabelProgress").GetComponent<UILabel>();
		m_LabelProgress.text = LanguageManager.GetText("DefaultLocal_55");

        // Reuses a Patcher already on the object or adds one; Init runs before the state handler
        // is attached.
        m_patcher = GetComponent<Patcher>();
        if (null == m_patcher)
            m_patcher = gameObject.AddComponent<Patcher>();
        m_patcher.Init();
        m_patcher.OnChangeState += onChangeState;
		m_popupPermmison = transform.FindChild("Panel(Permission)").gameObject;
		m_popupPermmison.SetActive(false);
		m_btnPermmison = m_popupPermmison.GetComponentInChildren<UIButtonMessage>();
		// The permission button sends onClickPermmsion to this object by name, which forwards to
		// the grant action from VersionChecker.
		m_btnPermmison.target = gameObject;
		m_btnPermmison.functionName = "onClickPermmsion";

		StartCoroutine(startCheck());
	}

    IEnumerator startCheck()
    {
		// The version check starts after the current frame ends, not inside Awake.
		yield return new WaitForEndOfFrame();

        var vc = GetComponent<VersionChecker>();
        if (vc == null)
            vc = gameObject.AddComponent<VersionChecker>();
		// Reuses or adds a VersionChecker on the same object. ShowPermmisionPopup only shows the
		// panel; the grant starts when its button is clicked.
		onClickPermissionPopup = vc.Check(OnFinishVersionCheck, ShowPermmisionPopup);
    }

	/// <summary>
	/// Non-CDN builds skip every download state and go straight to AllFinish.
	/// </summary>
	void startDownload()
	{
		if (BuildDefine.isCDN)
			onChangeState(AssetBundleDefine.DOWN_STATE.None);
		else
			onChangeState(AssetBundleDefine.DOWN_STATE.AllFinish);
	}

	void OnFinishVersionCheck(VersionChecker.result res)
	{
        // The permission panel is hidden whatever the result.
        m_popupPermmison.SetActive(false);
        switch (res)
        {
            case VersionChecker.result.Success:
				if (BuildDefine.isCDN)
				{
					// In debug builds a popup lets the tester choose the CDN path by setting
					// isCDNTestFTP before the download starts.
					if(BuildDefine.isDebugMode)
					{
						NativeManager.sharedInstance().ShowPopup("debug message", "select CDN path", "CDN", () =>
						{
							BuildDefine.isCDNTestFTP = false;
							startDownload();
						}, "BH internal", () =>
						{
							BuildDefine.isCDNTestFTP = true;
							startDownload();
						});
					}
					else
					{
						startDownload();
					}
				}
				else
					startDownload();
                break;
            case VersionChecker.result.Maintenance:
				PPPlugController.Instance.OpenPromotionBanner();
                NativeManager.sharedInstance().ShowPopup("Alert", LanguageManager.GetText("DefaultLocal_56"), ExitGame);
                break;
            case VersionChecker.result.ProtocolUpdate:
                string d = LanguageManager.GetText("DefaultLocal_57") + "(protocol)";
                if (!SDKManager.isAndroid)
                    d += LanguageManager.GetText("DefaultLocal_23");
                NativeManager.sharedInstance().ShowPopup("INFO", d, WorldData.ExitGame);
                break;
            case VersionChecker.result.ClientUpdate:
                string c = LanguageManager.GetText("DefaultLocal_57") + "(client)";
                if (!SDKManager.isAndroid)
                    c += LanguageManager.GetText("DefaultLocal_23");
                // Outside the editor the button opens the platform's store page; in every case the
                // message panel with its exit button is then shown.
                NativeManager.sharedInstance().ShowPopup("INFO", c, () =>
                {
                    if (!WorldData.isEditor)
                    {
                        if (SDKManager.isAndroid)
                        {
							if (PmangPlusSettings.AndroidMarket == PmangPlus.Unity.Constants.AndroidMarket.AOS)
                                Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID");
                            else
                                Application.OpenURL("http://onesto.re/YOUR_ONESTORE_PRODUCT_ID");
                        }
                        else
                        {
                            Application.OpenURL("https://itunes.apple.com/kr/app/idYOUR_APPSTORE_APP_ID");
                        }
                    }
                    m_message.SetActive(true);
                });
                break;
            // No popup here because VersionChecker already showed an exit popup for this result.
            case VersionChecker.result.DisabledVersion:
                break;
            default:
                NativeManager.sharedInstance().ShowPopup("Error", res + " access deny.", ExitGame);
                break;
        }
    }

    void onChangeState(AssetBundleDefine.DOWN_STATE state)
    {
        Debuger.Log("*********************** " + state);

        m_sl2.gameobject.SetActive(state == AssetBundleDefine.DOWN_STATE.Asset_Download);

        var str = string.Empty;
        switch (state)
        {
            case AssetBundleDefine.DOWN_STATE.None:
                str = LanguageManager.GetText("DefaultLocal_58");
                // None starts the flow by fetching the patch date; Date_Finish then fetches the
                // file list.
                StartCoroutine(m_patcher.GetPatchDate());
				Singleton<SDKManager>.Instance.InitPPCrashReporter(GetURLFromTargetServer.CDN());
                break;
            case AssetBundleDefine.DOWN_STATE.Date_Download:
            case AssetBundleDefine.DOWN_STATE.Date_Compare:
            case AssetBundleDefine.DOWN_STATE.Patch_Download:
            case AssetBundleDefine.DOWN_STATE.Patch_Compare:
                str = LanguageManager.GetText("DefaultLocal_59");
                break;
            case AssetBundleDefine.DOWN_STATE.Date_Finish:
                str = LanguageManager.GetText("DefaultLocal_59");
                m_LabelDate.text = BH_PatchDownloader.Instance.m_OldPatchDate + "|" + BH_PatchDownloader.Instance.m_NewPatchDate;
                StartCoroutine(m_patcher.GetFileList());
                break;
            case AssetBundleDefine.DOWN_STATE.Patch_Finish:
                str = LanguageManager.GetText("DefaultLocal_60");
                // With nothing to update, the patcher initializes at once. Otherwise the user
                // confirms the download or exits.
                if (BH_PatchDownloader.Instance.m_updateList.Count.Equals(0))
                {
                    StartCoroutine(m_patcher.Initialize());
                }
                else
                {
                    var str2 = LanguageManager.GetText("DefaultLocal_61");
                    if (BuildDefine.isDebugMode)
                    {
						// Debug builds add the new patch date and the number of files to download.
						str2 = Util.CombineString(str2, "\n#D#:", BH_PatchDownloader.Instance.m_NewPatchDate , "cnt : " + BH_PatchDownloader.Instance.m_updateList.Count);
                    }
                    NativeManager.sharedInstance().ShowPopup("Notice", str2, "예", OnClickDownLoadBtn, "종료", ()=> { WorldData.ExitGame(); });
                }
                break;
            case AssetBundleDefine.DOWN_STATE.Asset_Download:
                str = LanguageManager.GetText("DefaultLocal_62");
                break;
            case AssetBundleDefine.DOWN_STATE.Asset_Finish:
                str = LanguageManager.GetText("DefaultLocal_63");
                StartCoroutine(m_patcher.Initialize());
                break;
            case AssetBundleDefine.DOWN_STATE.AllFinish:
                // AllFinish hides both bars and hands over to CheckDownloadFinish, which may wait
                // for the movies.
                str = LanguageManager.GetText("DefaultLocal_64");
                m_sl1.gameobject.SetActive(false);
                m_sl2.gameobject.SetActive(false);
                Singleton<SDKManager>.Instance.AdbrixFTE("adbrix_PatchFinish");

				CheckDownloadFinish();
                break;
            default:
                str = "???";
                break;
        }
        // Every state updates the progress label; an unknown state shows ???.
        m_LabelProgress.text = str;

        Debuger.Log(state + " : " + str + " ," + m_LabelProgress.text);
    }

    void OnDestroy()
    {
        m_patcher = null;
        m_sl1 = null;
        m_sl2 = null;
        m_LabelProgress = null;
        onClickPermissionPopup = null;
    }

    void OnClickDownLoadBtn()
    {
		// The progress and error handlers are attached only here, so OnUpdate and OnDownloadError
		// follow the downloads started from this button.
		Singleton<BH_PatchDownloader>.Instance.OnUpdate += OnUpdate;
		Singleton<BH_PatchDownloader>.Instance.OnDownloadError += OnDownloadError;

    	StartCoroutine(m_patcher.DownloadAsset());
		m_LabelProgress.gameObject.SetActive(false);

		bool isShowableIntro = BetterPlayerPrefs.GetBool("isShowableIntro", true);
		// The intro plays only while the saved flag is still true and the update list holds every
		// new entry. For example, 120 files to update out of 120 new entries shows it, but 3 out
		// of 120 does not.
		isShowableIntro = isShowableIntro && Singleton<BH_PatchDownloader>.Instance.m_updateList.Count == Singleton<BH_PatchDownloader>.Instance.NewDataListCount;
		if (isShowableIntro)
    	{
			m_isShowMovie = true;
    		m_hideGroup.gameObject.SetActive(false);					//LabelProgress, message 를 임시로 숨기기 위함.
    		Singleton<MovieManager>.Instance.PlayMovie("Intro1.mp4", true, SkipMovie1, true, true);
    	}
		else
		{
			m_isShowMovie = false;
		}

		// The background is hidden while the movie plays. The flag is saved as false whether or
		// not the intro played.
		m_background.SetActive(!isShowableIntro);
		BetterPlayerPrefs.SetBool("isShowableIntro", false);
    }

	void OnDownloadError(string str)
	{
		// An error message containing Disk full ends the game. Any other error offers a retry that
		// restarts DownloadAsset.
		if (str.Contains("Disk full"))
			NativeManager.sharedInstance().ShowPopup("Error", LanguageManager.GetText("DefaultLocal_65"), WorldData.ExitGame);
		else
			NativeManager.sharedInstance().ShowPopup("Error", LanguageManager.GetText("DefaultLocal_66"), OnClickRetry);
	}

	/// <summary>
	/// When one movie ends or is skipped, the next one starts, from Intro1 to Intro2 to Intro3.
	/// </summary>
	void SkipMovie1()
	{
        Singleton<MovieManager>.Instance.PlayMovie("Intro2.mp4", true, SkipMovie2, false, true);
    }

    void SkipMovie2()
    {
        Singleton<MovieManager>.Instance.PlayMovie("Intro3.mp4", true, SkipMovie3, true, true);
    }

    void SkipMovie3()
    {
		// After the last movie the hidden UI returns. The Login scene loads now if the download
		// has finished; otherwise the progress label reappears and CheckDownloadFinish loads the
		// scene later.
		m_isShowMovie = false;
        m_hideGroup.gameObject.SetActive(true);
        m_background.SetActive(true);
		if (m_isDownloadFinish)
		{
			LoadLoginScene();
		}
		else
		{
			m_LabelProgress.gameObject.SetActive(true);
		}
    }

	bool m_isDownloadFinish;
	void CheckDownloadFinish()
	{
		// The flag is set first so that SkipMovie3 can load the scene if a movie is still playing;
		// here the scene loads only when no movie is running.
		m_isDownloadFinish = true;
		if (m_isDownloadFinish && m_isShowMovie == false)
		{
			LoadLoginScene();
		}
		else
		{
			Debuger.Log("not finish downloading");
		}
	}

	void LoadLoginScene()
	{
		// The load coroutine is started on the WorldData singleton, not on this component.
		Singleton<WorldData>.Instance.StartCoroutine(ResourcesLoader.LoadScene("Login", true));
	}

    void OnClickRetry()
    {
        StartCoroutine(m_patcher.DownloadAsset());
    }

    void ExitGame()
    {
        WorldData.ExitGame();
    }

    void OnUpdate(AssetDownloadInfo value)
    {
        // Example: a value.per of 0.237 fills just under a quarter of bar 1 and labels it 24%,
        // because N0 rounds 23.7.
        m_sl1.guage.fillAmount = value.per;
        m_sl1.label.text = Util.CombineString((value.per * 100).ToString("N0"), "%");

        // Bar 2 counts finished bytes plus the current file's bytes against maxSize, and shows
        // both sizes in MB by dividing by 1024 twice.
        var per = (value.DownloadedSize + value.curSize) / value.maxSize;
        m_sl2.guage.fillAmount = (float)per;
        m_sl2.label.text = Util.CombineString(
              (per * 100).ToString("N2")
            , "%("
            , ((value.DownloadedSize + value.curSize) / 1024f / 1024f).ToString("N2")
            , "MB / "
            , (value.maxSize / 1024 / 1024f).ToString("N2")
            , "MB)");
    }

    void ShowPermmisionPopup()
    {
        m_popupPermmison.SetActive(true);
    }

    void onClickPermmsion()
    {
        // Logs an error in place of the call when Check has not returned yet or OnDestroy has
        // cleared the delegate.
        if (onClickPermissionPopup == null)
            Debuger.LogError("onClickPermissionPopup is null");
        else
			onClickPermissionPopup();
    }
}
