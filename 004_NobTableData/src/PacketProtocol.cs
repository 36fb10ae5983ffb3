/// <summary>
/// Holds the same command numbers as GarmunPacketProtocol without CS_LOGIN_GARMUN; PacketHandle
/// takes its default command from here.
/// </summary>
public class PacketProtocol
{
	public const int CS_LOGIN				= 1;
	public const int SC_LOGIN_RESULT		= 2;

	public const int CS_CHAT_MSG			= 3;
	public const int SC_CHAT_MSG			= 4;

	public const int SC_NOTICE_MSG			= 5;

	public const int CS_CHANGE_CHANNEL_NUM	= 6;

	public const int SC_HEART_BIT_REQUEST	= 7;
	public const int CS_HEART_BIT_REPLY		= 8;

	public const int CS_PING				= 9;
	public const int SC_PONG				= 10;

	public const int CS_GAME_END			= 11;
}
