/// <summary>
/// Pairs a header command with its body for the receive queue.
/// </summary>
public class PacketHandle
{
	public ushort			m_cmd = PacketProtocol.CS_CHAT_MSG;
	public PacketBody		m_body = null;

	public PacketHandle(ushort cmd, PacketBody body)
	{
		m_cmd = cmd;
		m_body = body;
	}
}
