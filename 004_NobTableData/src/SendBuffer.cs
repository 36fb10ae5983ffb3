/// <summary>
/// Frames one outgoing packet as a header whose size is 4 plus body.m_offset, followed by the first
/// body.m_offset bytes of the body; a 10-byte body gives 14 bytes.
/// </summary>
public class SendBuffer
{
	public int m_offset = 0;
	public byte[] m_buffer;

	public SendBuffer(ushort id, PacketBody body)
	{
		ushort m_packetSize = (ushort)body.m_offset;

		m_offset = 0;
		m_buffer = new byte[PacketHeader.m_header_size + m_packetSize];

		PacketHeader header = new PacketHeader((ushort)(PacketHeader.m_header_size + m_packetSize), id);
		byte[] headerbyte = header.ToArray();
		
		System.Array.Copy(headerbyte, m_buffer, headerbyte.Length);
		System.Array.Copy(body.m_buffer, 0, m_buffer, headerbyte.Length, m_packetSize);
	}
}
