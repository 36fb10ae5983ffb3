using NobDefine;

// <pre>던전 진행 상태</pre>
public enum DUNGEON_STATE
{
	/// <summary>
	/// Values are implicit, so reordering members changes their numbers.
	/// </summary>
	NONE = 0,
	STARTDIALOGUE,
	MAPSTART,
	APPEAR,
	READY,
	SHOWPASSIVE,
	PLAY,
	SWAPCHARACTER,
	FOCUSATTACK,
	MOVE,
	WAIT,
	BOSSAPPEAR,
	END,
	ENDDIALOGUE,
	RESULT,
}

// <pre>팀 구분</pre>
public enum TEAM_TYPE
{
	MYTEAM = 0,
	ENEMY,
}

// <pre>웨이브 목록 유형</pre>
public enum WaveListType
{
	None = 0,
	Top,
	Friend,
}

// <pre>대미지 계산 결과</pre>
public struct DamageInfo
{
	public CHAR_STAT_TYPE	statType;
	public bool				isMiss;
	public bool				isCritical;
	public float			resultDamage;
}

// <pre>던전 패시브 정보</pre>
public struct DungeonPassiveData
{
	public DUNGEON_PASSIVE_TYPE	passiveType;
	public CHAR_STAT_TYPE		statType;
	public float				referenceValue;
	public bool					isDecrease;
	public string				iconName;
}

// <pre>캐릭터별 통계 정보</pre>
public struct CharStatisticsInfo
{
	public CharData		charData;
	public TEAM_TYPE	teamType;
	/// <summary>
	/// The array is a reference, so copies of this struct share one value array.
	/// </summary>
	public float[]		value;
}
