// Stand-in for Stan's Assets' Google Play result, request, achievement and state types.
public class GooglePlayResult { }
public class GooglePlayConnectionResult { }
public class GP_AchievementResult { }
public class GP_LeaderboardResult { }
public class GooglePlayGiftRequestResult { }
public class GPGameRequest { }

public class GPAchievement
{
	public GPAchievementState State = GPAchievementState.STATE_REVEALED;
}

public enum GPAchievementState { STATE_UNLOCKED, STATE_REVEALED }
public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }
