// <pre>크래시 정보 기록 방식</pre>
public enum eCrashWriteType
{
	/// <summary>
	/// EWRITEOFF is 0, the value an unset field holds.
	/// </summary>
	EWRITEOFF = 0,
	EWRITEMAIL,
	EWRITEFILE,
	EWRITESERVER,
	EWRITEGAv3,
}
