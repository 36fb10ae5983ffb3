/// <summary>
/// Chat packet commands by direction, under the names the chat handlers use; the numbers are
/// PacketProtocol's.
/// </summary>
public class PACKET_SEND_CMD
{
	public const ushort Login_Request				= PacketProtocol.CS_LOGIN;
	public const ushort Normal_Chat_Request		= PacketProtocol.CS_CHAT_MSG;
	public const ushort ChangeChannelNum_Request	= PacketProtocol.CS_CHANGE_CHANNEL_NUM;
	/// <summary>
	/// Named a response though the client sends it: it answers the server's heartbeat, which
	/// arrives as CheckPing_Request in PACKET_RECV_CMD.
	/// </summary>
	public const ushort CheckPing_Response		= PacketProtocol.CS_HEART_BIT_REPLY;
	public const ushort Ping_Request				= PacketProtocol.CS_PING;
	public const ushort Game_End_Request			= PacketProtocol.CS_GAME_END;
}

/// <summary>
/// Commands the server sends, taken from the SC_ constants, as the send side takes the CS_ ones.
/// </summary>
public class PACKET_RECV_CMD
{
	public const ushort Login_Response			= PacketProtocol.SC_LOGIN_RESULT;
	public const ushort Normal_Chat_Response		= PacketProtocol.SC_CHAT_MSG;
	/// <summary>
	/// Server notices arrive as system chat and answer no request.
	/// </summary>
	public const ushort System_Chat_Response		= PacketProtocol.SC_NOTICE_MSG;
	public const ushort CheckPing_Request			= PacketProtocol.SC_HEART_BIT_REQUEST;
	/// <summary>
	/// Answers Ping_Request, so this pair runs the other way from the heartbeat.
	/// </summary>
	public const ushort Ping_Response				= PacketProtocol.SC_PONG;
}
