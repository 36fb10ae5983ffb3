// <pre>던전 카메라의 상태</pre>
public enum DUNGEON_CAM_STATE
{
	/// <summary>
	/// Values are implicit, so inserting a state renumbers every state after it.
	/// </summary>
	MAPSTART,
	APPEAR,
	READY,
	FOLLOW,
	NORMALSKILL,
	EXTREMESKILL,
	BOSSEFFECT,
	WAVEBOSSEFFECT,
	TUTORIAL,
	LASTATTACK,
}

// <pre>던전 카메라 연출 유형</pre>
public enum DUNGEON_CAM_EFFECT_TYPE
{
	NONE = 0,
	TYPE_1,
	TYPE_2,
	TYPE_3,
	TYPE_4,
	TYPE_5,
	TYPE_6,
	TYPE_7,
	TYPE_8,
	TYPE_9,
	TYPE_10,
	TYPE_11,
	TYPE_12,
}
