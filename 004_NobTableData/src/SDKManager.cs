/*
 * Sets up the Igaworks/Adbrix and Facebook SDKs when the singleton wakes and routes the game's
 * analytics, purchase and crash calls to them. A static platform flag picks the Android or iOS
 * plugin for start-up, purchases and the crash-report label, while the first-time-experience,
 * retention and user-id helpers call both plugins' methods. The crash reporter is created only by
 * InitPPCrashReporter; until then the property is null and user info is only logged as missing. On
 * resume the Adbrix session restarts and Facebook is activated again.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using Facebook.Unity;

/// <summary>
/// SDK 매니저 입니다. 
/// Android, iOS 각각 비슷한 사용한 Function을 가지게 됩니다.
/// </summary>
public class SDKManager : Singleton<SDKManager> {

    /// <summary>
    /// Defaults to true and nothing here changes it; it chooses the branch in Awake, LogPurchase
    /// and InitPPCrashReporter.
    /// </summary>
    public static bool isAndroid = true;
    /// <summary>
    /// Stays null until InitPPCrashReporter runs, which also uses it to detect a second init.
    /// </summary>
    private CrashReporter m_cCrashReporter;
    public CrashReporter CrashReporter
    {
        get
        {
            return m_cCrashReporter;
        }
    }

    /// <summary>
    /// Facebook Application Event Name
    /// </summary>
    public static class FBAppEventName
    {
        public const string AchievedLevel = "fb_mobile_level_achieved";
        public const string CompletedRegistration = "fb_mobile_complete_registration";
        public const string CompletedTutorial = "fb_mobile_tutorial_completion";
        public const string UnlockedAchievement = "fb_mobile_achievement_unlocked";
        public const string Clearstage = "fb_mobile_clearlevel";
    }

    /// <summary>
    /// Facebook Application Event Parameter Name
    /// </summary>
    public static class FBAppEventParameterName
    {
        public const string ContentID = "fb_content_id";
        public const string ContentType = "fb_content_type";
        public const string Currency = "fb_currency";
        public const string Description = "fb_description";
        public const string Level = "fb_level";
        public const string MaxRatingValue = "fb_max_rating_value";
        public const string NumItems = "fb_num_items";
        public const string PaymentInfoAvailable = "fb_payment_info_available";
        public const string RegistrationMethod = "fb_registration_method";
        public const string SearchString = "fb_search_string";
        public const string Success = "fb_success";
    }

    public static class AdbrixFTELog
    {
        public const string Intro = "adbrix_Intro";
        public const string PatchInto = "adbrix_PatchInto";
        public const string PatchFinish = "adbrix_PatchFinish";
        public const string Join = "adbrix_Join";
        public const string Login = "adbrix_Login";
        public const string TutorialStart = "adbrix_TutorialStart";
        public const string TutorialFinish = "adbrix_TutorialFinish";
        public const string AttendClick = "adbrix_AttendClick";
    }

    /// <summary>
    /// The platform plugins start before FBInit, so by the time Facebook is set up the Adbrix
    /// session is already running.
    /// </summary>
    void Awake()
    {
        if (isAndroid)
        {
            AndroidJNIHelper.debug = false;
            IgaworksUnityAOS.IgaworksUnityPluginAOS.InitPlugin();
            IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startApplication(); 
        }
        else
        {
            IgaworksCorePluginIOS.IgaworksCoreWithAppKey("YOUR_IGAWORKS_APP_KEY", "YOUR_IGAWORKS_HASH_KEY");
            IgaworksCorePluginIOS.SetLogLevel(2);
            gameObject.AddComponent<IgaworksCorePluginIOS>();
            gameObject.AddComponent<AdBrixPluginIOS>();
            gameObject.AddComponent<LiveOpsPluginIOS>();
            gameObject.AddComponent<IgaworksCommercePluginIOS>();
        }

        FBInit();

        Debuger.Log("Current Unity version is UNITY_5_3_OR_NEWER");
    }

    /// <summary>
    /// Called both at start-up and on every resume: once the SDK is initialized only ActivateApp
    /// runs, otherwise ActivateApp waits for the init callback.
    /// </summary>
    private void FBInit()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
        else
        {
            FB.Init(() =>
            {
                string logMessage = string.Format(
                "OnInitCompleteCalled IsLoggedIn='{0}' IsInitialized='{1}'",
                FB.IsLoggedIn,
                FB.IsInitialized);
                Debuger.Log(logMessage);
                FB.ActivateApp();

            }, null);
        }
    }

    /// <summary>
    /// Pausing ends the Adbrix session; resuming starts a new one and goes back through FBInit,
    /// which then normally takes the already-initialized branch.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession();
        }
        else
        {
            IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startSession();
            FBInit();
        }
    }

    /// <summary>
    /// Facebook Application Log Event
    /// </summary>
    /// <param name="logEvent">원하는 Event name</param>
    /// <param name="valueToSum">값을 가질수 있는 세션</param>
    /// <param name="parameters">Event Parameter</param>
    public void FBLogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
    {
        FB.LogAppEvent(logEvent, valueToSum, parameters);
    }

    /// <summary>
    /// Reports quantity 1 with empty strings for the other Adbrix fields, then logs the same price
    /// to Facebook with the product name as "package_name".
    /// </summary>
    public void LogPurchase(string productName, double price, string currency = "KRW")
    {
        var fbParameters = new Dictionary<string, object>();
        fbParameters.Add("package_name", productName);

        if (isAndroid)
        {
            IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.purchase(string.Empty, string.Empty, productName, price, 1, currency, string.Empty);
        }
        else
        {
            AdBrixPluginIOS.AdBrixPurchase(string.Empty, string.Empty, productName, price, 1, currency, string.Empty);
        }

        // The double price is narrowed to float, e.g. 1100.0 becomes 1100f.
        FB.LogPurchase((float)price, currency, parameters: fbParameters);
    }

    public void AdbrixSetUser(string userID)
    {
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.setUserId(userID);
        IgaworksCorePluginIOS.SetUserId(userID);
    }

    /// <summary>
    /// A null or empty param both select the key-only overloads; otherwise the key and param pair
    /// is sent.
    /// </summary>
    public void AdbrixFTE(string key, string param = null)
    {
        if (string.IsNullOrEmpty(param))
        {
            IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience(key);
            AdBrixPluginIOS.FirstTimeExperience(key);
        }
        else
        {
            IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience(key, param);
            AdBrixPluginIOS.FirstTimeExperienceWithParam(key, param);
        }
    }

    /// <summary>
    /// Same null-or-empty rule as AdbrixFTE, but through the retention calls.
    /// </summary>
    public void AdbrixLogAppEvent(string key, string param = null)
    {
        if (string.IsNullOrEmpty(param))
        {
            IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention(key);
            AdBrixPluginIOS.Retention(key);
        }
        else
        {
            IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention(key, param);
            AdBrixPluginIOS.RetentionWithParam(key, param);
        }
    }

    /// <summary>
    /// Of the three arguments only costLog is forwarded, as text (300 becomes "300"), under a fixed
    /// key through AdbrixLogAppEvent.
    /// </summary>
    public void LogSpendCredits(string conttenttype, string ConttentID, int costLog)
    {
        string logKey = "fb_mobile_spent_credits";
        SDKManager.Instance.AdbrixLogAppEvent(logKey, costLog.ToString());
    }

    #region CrashReporter
    /// <summary>
    /// Reads the CrashReporter property, which is null before InitPPCrashReporter has run.
    /// </summary>
    public void LogHandledException(Exception e)
    {
        // The stack trace is taken from the current call site via StackTraceUtility, not from the
        // exception object.
        CrashReporter.HandleException(e.Message, UnityEngine.StackTraceUtility.ExtractStackTrace(), UnityEngine.LogType.Exception);

        // The false argument marks the exception as non-fatal for Google Analytics.
        GoogleAnalyticsV3.instance.LogException(e.Message, false); // fatal is exception type bool
    }

    /// <summary>
    /// Can run only once: a repeat call logs and returns without touching the existing reporter.
    /// </summary>
    public void InitPPCrashReporter(string OnlinePath)
    {
        if (m_cCrashReporter != null)
        {
            Debuger.Log("duplicate init");
            return;
        }

        m_cCrashReporter = new CrashReporter();

        // The label ends up as "iOS" or "AOS : " plus the Android market setting, and is prefixed
        // with "Noblesse - " below.
        string marketStr = "AOS";

        if (isAndroid == false)
        {
            marketStr = "iOS";
        }
        else
        {
            marketStr = "AOS : " + PmangPlus.Unity.PmangPlusSettings.AndroidMarket;
        }

        m_cCrashReporter.StartCrashReporter(gameObject, "Noblesse - " + marketStr, eCrashWriteType.EWRITEFILE, BuildDefine.BundleVersion, string.Empty, string.Empty, string.Empty, eExceptionType.Exception);

        // OnlinePath is joined to "report.info" with nothing in between, so it must already end
        // with a separator.
        m_cCrashReporter.SetCrashReporterOnlineInfo(OnlinePath + "report.info");
        // Runs after the online info is set, so any crash reports saved earlier can be sent to
        // that location.
        m_cCrashReporter.SendUnreportedCrashReport();
    }

    /// <summary>
    // UserInfomation : 프로젝트중에 USER관련 정보가 획득 되는 시점에 호출 해주시는게 좋습니다.
    //					크래시 리포트 시 USER관련 정보가 포함되어 CS대응에 활용됩니다. 
    // userid : PUID
    // useruid : UID
    // nickname : 계정에서 획득되는 유저 닉네임 : 게스트일 경우 강제로 LOCAL guest로 셋팅.
    // teamname : 길드일 경우 guild, 팀명이 필요하면 팀명까지 포함
    //  - EX) Guild : FairyTale || Guild : FairyTale(Leader2001) || FairyTale
    /// </summary>
    public void SetUserInfomation(string userid, string useruid, string nickname = "", string teamname = "")
    {
        // Before InitPPCrashReporter the values are dropped and only "un init" is logged.
        if (m_cCrashReporter != null)
        {
            m_cCrashReporter.SetUserInfomation(userid, useruid, nickname, teamname);
        }
        else
        {
            Debuger.Log("un init");
        }
    }
    #endregion
}
