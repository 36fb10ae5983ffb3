using UnityEngine;

/// <summary>
/// Key names for PlayerPrefs. Renaming any string makes values already stored under the old key
/// unreachable.
/// </summary>
public sealed class PlayerPrefsDefine
{
	//TokenID
	static public readonly string prefNameTokenID			= "Login_Token";
	static public readonly string prefNameCurDeck			= "CurrentDeck";
	static public readonly string prefNamePlayStoryDunIndex	= "PlayStoryDunIndex";
	static public readonly string recentDailyDifficult = "recentDailyDifficult";
	static public readonly string prefixExtraOpen			= "EXTRA_OPEN_";// 구원영웅 이벤트 던전 난이도 체크 : 목록 - 컨텐츠 - base 값 - prefix 조합
	static public readonly string prefixUseEventChar		= "UseEventChar_";  // 구원영웅 이벤트 던전 사용 영웅 : 목록 - 컨텐츠 - base 값 - prefix 조합
	/// <summary>
	/// Trailing underscores are part of the key text. Keep them when appending a suffix.
	/// </summary>
	static public readonly string prefixSpecialPackage		= "SpecialPackage_";
	static public readonly string costumePackage			= "CostumePackage_";
	
	static public readonly string prefixChaosDeck			= "ChaosDeck_";
	static public readonly string prefixChaosLeader			= "ChaosLeader";

	// 워해머 하단 버튼 결과 보기.
	static public readonly string prefixGarmunBattleResult			= "GarmunBattleResult";

	// 채팅 채널 설정.
	static public readonly string prefixChatChannel = "ChatChannel";
	static public readonly string prefixChatType    = "ChatType";

	// PVE 신규스킬
	static public readonly string prefixAttackSkill = "PVE_Attack_";
	static public readonly string prefixDefenceSkill= "PVE_Defence_";
	static public readonly string prefixUtilSkill = "PVE_Util_";

	// 워해머 - 이전 시즌 시기.
	static public readonly string prefixGarmunBattleSeasonMonth = "GarmunBattleSeasonMonth";

	// 레이드 어시스트 덱.
	static public readonly string prefixRaidDeck = "RaidDeck_";

	// 격전지 덱 순서 저장.
	static public readonly string perfFierceBattleDeckOrder = "FierceBattleOrder";

	// 역대 군주전 (power warfare) 순서
	static public readonly string prefixPowerWarfareDeck = "PowerWarfareDeck_";
	static public readonly string prefixPowerWarfareDifficulty = "PowerWarfareDifficulty";
	static public readonly string prefixPowerWarfareSeason = "PowerWarfareSeason";
}
