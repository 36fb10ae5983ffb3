/// <summary>
/// Accumulates bytes from the socket and cuts them into packets: IsComplete parses the header at
/// the front and reports whether a whole packet is present, and Flush then removes it.
/// </summary>
public class RecvBuffer
{
	public int m_offset = 0;
	public byte[] m_buffer;
	public PacketHeader m_header;

	public RecvBuffer()
	{
		m_offset = 0;
		m_header = new PacketHeader(0, 0);
		m_buffer = new byte[8192];
	}

	public RecvBuffer(byte[] src)
	{
		m_offset = 0;
		m_header = new PacketHeader(0, 0);
		m_buffer = new byte[src.Length];
		System.Array.Copy( src, m_buffer, src.Length );

	}
	
	void ExpandBuffer()
	{
		byte[] temp = new byte[m_buffer.Length * 2];
		
		System.Array.Copy( m_buffer, 0, temp, 0, m_buffer.Length );
		m_buffer = temp;
	}
	
	public PacketBody Flush()
	{
		PacketBody body = new PacketBody(m_buffer, PacketHeader.m_header_size, m_header.m_size - PacketHeader.m_header_size);
		// Example: with 30 bytes held and a 20-byte packet, 10 bytes remain and move to the front
		// for the next header.
		m_offset -= m_header.m_size;
		if ( m_offset > 0 )
		{
			System.Array.Copy( m_buffer, m_header.m_size, m_buffer, 0, m_offset );
		}

		return body;
	}

	public bool IsComplete()
	{
		// Doubles when full so that the next receive has free space.
		if ( m_offset >= m_buffer.Length )
			ExpandBuffer();

		if ( m_offset < PacketHeader.m_header_size )
			return false;

		m_header.FromArray(m_buffer);

		if ( m_header.m_size < PacketHeader.m_header_size )
			return false;

		if ( m_offset < m_header.m_size )
			return false;

		return true;
	}
}
