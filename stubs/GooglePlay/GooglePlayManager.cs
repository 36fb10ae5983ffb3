// Stand-in for Stan's Assets' GooglePlayManager (Google Play games achievements): achievements are
// kept by id, locked until unlocked; the events the client listens to are declared.
using System;
using System.Collections.Generic;

public class GooglePlayManager : SA.Common.Pattern.Singleton<GooglePlayManager>
{
	public static event Action<GP_AchievementResult> ActionAchievementUpdated = delegate { };
	public static event Action<GP_LeaderboardResult> ActionScoreSubmited = delegate { };
	public static event Action<GooglePlayResult> ActionScoresListLoaded = delegate { };
	public static event Action<GooglePlayGiftRequestResult> ActionSendGiftResultReceived = delegate { };
	public static event Action<List<GPGameRequest>> ActionPendingGameRequestsDetected = delegate { };
	public static event Action<List<GPGameRequest>> ActionGameRequestsAccepted = delegate { };
	public static event Action<string> ActionOAuthTokenLoaded = delegate { };
	public static event Action<List<string>> ActionAvailableDeviceAccountsLoaded = delegate { };
	public static event Action<GooglePlayResult> ActionAchievementsLoaded = delegate { };

	readonly Dictionary<string, GPAchievement> m_achievements = new Dictionary<string, GPAchievement>();

	public void LoadAchievements()
	{
		// The event fires at once with an empty result in this stub, unlike the plugin, which
		// raises it only after Google Play answers the load request.
		ActionAchievementsLoaded(new GooglePlayResult());
	}

	public GPAchievement GetAchievement(string id)
	{
		if (!m_achievements.TryGetValue(id, out GPAchievement achievement))
			m_achievements[id] = achievement = new GPAchievement();
		return achievement;
	}

	public void UnlockAchievementById(string id)
	{
		GetAchievement(id).State = GPAchievementState.STATE_UNLOCKED;
		ActionAchievementUpdated(new GP_AchievementResult());
	}

	public void ShowAchievementsUI()
	{
		UnityEngine.Debug.Log("GooglePlayManager: achievements UI");
	}
}
