// <pre>캐릭터 인벤토리 정렬 필터</pre>
public enum CharInvenFilter
{
	/// <summary>
	/// Party is 0, so an unset filter field reads as Party.
	/// </summary>
	Party = 0,
	Grade,
	Improve,
	Transcend,
	Level,
}
