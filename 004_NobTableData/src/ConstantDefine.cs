///-----------------------------------------------------
/// ConstantDefine.cs
///			일반적인 상수를 정의해 놓은 파일
///-----------------------------------------------------

public enum MONSTER_TYPE
{
	/// <summary>
	/// Members take the implicit values 0, 1 and 2 in order, so inserting a member shifts every
	/// stored value after it.
	/// </summary>
	NORMAL,
	BOSS,
	CRACK	// 균열
}


/// <summary>
/// Achievement id strings, one per act, listed out of order. Because they are const, each caller
/// compiles the value in, so changing one means rebuilding its callers.
/// </summary>
public static class GPGSIds
{
	public const string achievement__act01_ = "YOUR_ACHIEVEMENT_ID_ACT01";
	public const string achievement__act07_ = "YOUR_ACHIEVEMENT_ID_ACT07";
	public const string achievement__act10_ = "YOUR_ACHIEVEMENT_ID_ACT10";
	public const string achievement__act06_ = "YOUR_ACHIEVEMENT_ID_ACT06";
	public const string achievement__act05_ = "YOUR_ACHIEVEMENT_ID_ACT05";
	public const string achievement__act04_ = "YOUR_ACHIEVEMENT_ID_ACT04";
	public const string achievement__act03_ = "YOUR_ACHIEVEMENT_ID_ACT03";
	public const string achievement__act09_ = "YOUR_ACHIEVEMENT_ID_ACT09";
	public const string achievement__act02_ = "YOUR_ACHIEVEMENT_ID_ACT02";
	public const string achievement__act08_ = "YOUR_ACHIEVEMENT_ID_ACT08";
}
