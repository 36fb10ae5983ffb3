///
/// DungeonCamTargetType.cs
/// 던전 카메라가 바라보는 타겟의 유형. 
///

public enum DUNGEON_CAM_TARGET_TYPE
{
	// 근거리, 중거리, 장거리형 캐릭터들을 바라본다.
	NEAR,
	MIDDLE,
	FAR,

	/// <summary>
	/// MAX is 3, the count of target types before it.
	/// </summary>
	MAX
}
