/*
 * Handles the 4-byte packet header, which holds the command and then the total size as
 * little-endian ushorts; the size counts the header, and the wire order is the reverse of the
 * constructor's arguments.
 */
using System.IO;
 public class PacketHeader
{
	public const ushort		m_header_size = 4;

	public ushort			m_size		= 0;
	public ushort 			m_cmd		= 0;

	public PacketHeader(ushort size, ushort cmd)
	{
		m_size = size;
		m_cmd = cmd;
	}

	public byte[] ToArray()
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);

		writer.Write(m_cmd);
		writer.Write(m_size);
		
		return stream.ToArray();
	}
	/// <summary>
	/// Reads only the first 4 bytes of src; the rest of a whole receive buffer is ignored.
	/// </summary>
	public void FromArray(byte[] src)
	{
		MemoryStream stream = new MemoryStream();
		
		// 스트림에 데이터가페이로드의 데이터를 넣습니다 -_-;
		stream.Write(src, 0, src.Length);
		stream.Position = 0;

		BinaryReader reader = new BinaryReader(stream);

		m_cmd = reader.ReadUInt16();
		m_size = reader.ReadUInt16();
	}
}
