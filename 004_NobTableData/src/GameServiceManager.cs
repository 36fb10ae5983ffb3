/*
 * Runs sign-in and achievements through either Google Play services or Unity's Social API behind
 * one singleton, choosing by m_isAndroid, which Init sets to true before it subscribes to the
 * Google Play connection and manager events. Connect stores a one-shot callback. The Google Play
 * connect and disconnect events, the Social authenticate result, or an already-connected check all
 * lead into OnConnect, which loads achievement data on success, passes the outcome to the stored
 * callback and clears it. reportAchievement and ShowAchievements act only when the player is
 * connected or authenticated; otherwise they do nothing or start a connection.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.SocialPlatforms;

public class GameServiceManager : Singleton<GameServiceManager>
{
    /// <summary>
    /// Every public method uses it to choose Google Play calls or Unity Social calls; it is false
    /// until Init runs.
    /// </summary>
    private bool m_isAndroid = false;
    /// <summary>
    /// Callback from the latest Connect call. OnConnect calls it once and then clears it, so a
    /// later connect or disconnect event with no pending Connect reports to nobody. Calling Connect
    /// again before a result arrives replaces the earlier callback.
    /// </summary>
    private Action<bool> m_connectHandle;

    public override void Init()
    {
        base.Init();

        // Set unconditionally, so once Init has run every branch below takes the Google Play path.
        m_isAndroid = true;

        if (m_isAndroid)
        {
            GooglePlayConnection.ActionPlayerConnected += OnPlayerConnected;
            GooglePlayConnection.ActionPlayerDisconnected += OnPlayerDisconnected;
            GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
            GooglePlayManager.ActionAchievementUpdated += OnAchievementUpdated;
            GooglePlayManager.ActionScoreSubmited += OnScoreSubmited;
            GooglePlayManager.ActionScoresListLoaded += OnScoreUpdated;
            GooglePlayManager.ActionSendGiftResultReceived += OnGiftResult;
            GooglePlayManager.ActionPendingGameRequestsDetected += OnPendingGiftsDetected;
            GooglePlayManager.ActionGameRequestsAccepted += OnGameRequestAccepted;
            GooglePlayManager.ActionOAuthTokenLoaded += ActionOAuthTokenLoaded;
            GooglePlayManager.ActionAvailableDeviceAccountsLoaded += ActionAvailableDeviceAccountsLoaded;
            GooglePlayManager.ActionAchievementsLoaded += OnAchievmnetsLoadedInfoListner;
        }
    }

    #region Android

    private void OnPlayerConnected()
    {
        OnConnect(true);
    }

    /// <summary>
    /// A disconnect reports false to any pending Connect callback through the same path as a
    /// successful connect.
    /// </summary>
    private void OnPlayerDisconnected()
    {
        OnConnect(false);
    }

    private void ActionConnectionResultReceived(GooglePlayConnectionResult result)
    {
    }

    private void OnAchievementUpdated(GP_AchievementResult result)
    {
    }

    private void OnScoreSubmited(GP_LeaderboardResult result)
    {
    }

    private void OnScoreUpdated(GooglePlayResult res)
    {
    }

    private void OnGiftResult(GooglePlayGiftRequestResult result)
    {
    }

    private void OnPendingGiftsDetected(List<GPGameRequest> gifts)
    {
    }

    private void OnGameRequestAccepted(List<GPGameRequest> gifts)
    {
    }

    private void ActionOAuthTokenLoaded(string token)
    {
    }

    private void ActionAvailableDeviceAccountsLoaded(List<string> accounts)
    {
    }

    private void OnAchievmnetsLoadedInfoListner(GooglePlayResult res)
    {
    }

    #endregion

    #region Base

    private void HandleAuthenticated(bool success)
    {
        if (success)
        {
        }
    }

    /// <summary>
    /// Starts sign-in and arranges for connectHandle to receive the result through OnConnect: on
    /// Google Play from the connection events or at once, and on the Social path from Authenticate.
    /// </summary>
    public void Connect(Action<bool> connectHandle)
    {
        m_connectHandle = connectHandle;

        if (m_isAndroid)
        {
            // If already connected, the result is reported at once instead of waiting for the
            // next connect or disconnect event.
            if (GooglePlayConnection.State != GPConnectionState.STATE_CONNECTED)
            {
                SA.Common.Pattern.Singleton<GooglePlayConnection>.Instance.Connect();
            }
            else
            {
                OnConnect(true);
            }
        }
        else
        {
            Social.localUser.Authenticate(OnConnect);
        }
    }

    /// <summary>
    /// Shared end point for every connection result. On success it first requests achievement data.
    /// It then passes b to the pending callback and clears it, whether b is true or false.
    /// </summary>
    private void OnConnect(bool b)
    {
        if (b)
        {
            if (m_isAndroid)
            {
                // On Google Play only the achievement list is requested; friends and achievement
                // descriptions are loaded only on the Social path.
                SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.LoadAchievements();
            }
            else
            {
                // 자동로그인
                Social.localUser.LoadFriends(null);
                // The null callbacks mean these loads are started but their results are not
                // observed here.
                Social.LoadAchievements(null);
                Social.LoadAchievementDescriptions(null);
            }
        }

        if (m_connectHandle != null)
        {
            m_connectHandle(b);
        }

        m_connectHandle = null;
    }

    /// <summary>
    /// Acts only in STATE_CONNECTED; in any other connection state the call does nothing.
    /// </summary>
    public void Disconnect()
    {
        if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
        {
            SA.Common.Pattern.Singleton<GooglePlayConnection>.Instance.Disconnect();
        }
    }

    /// <summary>
    /// Marks an achievement as fully earned. On Google Play this happens only while connected and
    /// only if the achievement is not already unlocked, so repeated reports for one id send no
    /// second unlock. On the Social path it reports 100 percent progress when authenticated. When
    /// not connected nothing is sent and nothing is queued for later.
    /// </summary>
    public void reportAchievement(string achievementId){
        if (m_isAndroid)
        {
            GPAchievement achievement = null;
            if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
            {
                achievement = SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.GetAchievement(achievementId);
                if (achievement.State != GPAchievementState.STATE_UNLOCKED){
                    SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.UnlockAchievementById(achievementId);
                }
            }
        }
        else
        {
            if (Social.localUser.authenticated)
            {
                // 100 is the full progress percentage, which completes the achievement.
                Social.ReportProgress(achievementId, 100, HandleProgressReported);
            }
        }
    }

    private void HandleProgressReported(bool success)
    {
    }

    #endregion

    #region Achievements

    /// <summary>
    /// On Android this acts only when the configured market setting is GOOGLE; other markets get no
    /// UI. When not connected it only starts a connection, and nothing here opens the UI after that
    /// connection completes.
    /// </summary>
    public void ShowAchievements()
    {
        if (m_isAndroid)
        {
            if (PmangPlus.Unity.PmangPlusSettings.AndroidMarket == PmangPlus.Unity.PmangPlusSettings.Market.GOOGLE)
            {
                if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
                {
                    SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.ShowAchievementsUI();
                }
                else
                {
                    SA.Common.Pattern.Singleton<GooglePlayConnection>.Instance.Connect();
                }
            }
        }
        else
        {
            if (Social.localUser.authenticated)
            {
                Social.ShowAchievementsUI();
            }
            else
            {
                // Authenticates through OnConnect; the achievements UI is not shown when
                // authentication finishes.
                Social.localUser.Authenticate(OnConnect);
            }
        }
    }

    #endregion
}
