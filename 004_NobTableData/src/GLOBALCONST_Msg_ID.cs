/// <summary>
/// Message ids its callers pass as the message box's font size; 26 is the size the other calls use.
/// </summary>
public enum GLOBALCONST_Msg_ID
{
	APPROVE_INFO = 26,
}
