/*
 * A growable byte buffer with one cursor, m_offset, used both to build outgoing bodies and to
 * parse incoming ones. Write methods append little-endian values and advance the cursor, and Read
 * methods consume from the cursor in the same order, returning false when too few bytes remain.
 * Strings take a caller-given fixed width so both sides agree on the layout. SendBuffer sends the
 * bytes up to m_offset, while a received body starts with its cursor at 0.
 */
using UnityEngine;
using System.IO;
using System.Text;
public class PacketBody
{
	public int m_offset = 0;
	public byte[] m_buffer;

	public PacketBody()
	{
		m_offset = 0;
		m_buffer = new byte[1024];
	}

	/// <summary>
	/// Copies length bytes of src from offset into an exactly sized buffer with the cursor at 0,
	/// ready for Read calls; RecvBuffer.Flush passes offset 4 to skip the header.
	/// </summary>
	public PacketBody(byte[] src, int offset, int length)
	{
		m_offset = 0;
		m_buffer = new byte[length];
		System.Array.Copy( src, offset, m_buffer, 0, length );
	}

	void ExpandBuffer()
	{
		byte[] temp = new byte[m_buffer.Length * 2];

		System.Array.Copy( m_buffer, 0, temp, 0, m_buffer.Length );
		m_buffer = temp;
	}

	/// <summary>
	/// Doubles the buffer once when src does not fit; the return value is false when the buffer
	/// grew, and true otherwise.
	/// </summary>
	bool Copy(byte[] src)
	{
		bool result = true;
		//버퍼 사이즈 체크 하십쇼 GGG
		if ( src.Length + m_offset > m_buffer.Length )
		{
			ExpandBuffer();
			result = false;
		}
		 
		System.Array.Copy( src, 0, m_buffer, m_offset, src.Length );
		m_offset += src.Length;
		
		return result;
	}

	/// <summary>
	/// Fixed-width copy: writes src's bytes but advances the cursor by size, so the field always
	/// takes size bytes. The unused rest of the field is left as it was, which in a freshly
	/// allocated buffer is zero bytes. Example: a 5-byte nickname with size 33 writes 5 bytes and
	/// moves the cursor by 33.
	/// </summary>
	bool Copy(byte[] src, int size)
	{
		bool result = true;
		//버퍼 사이즈 체크 하십쇼 GGG
		if ( System.Math.Max( src.Length, size ) + m_offset > m_buffer.Length )
		{
			ExpandBuffer();
			result = false;
		}
		 
		System.Array.Copy( src, 0, m_buffer, m_offset, src.Length );
		m_offset += size;
		
		return result;
	}

	public bool Write(string val, int size)
	{
		byte[] temp = Encoding.UTF8.GetBytes(val);

		return Copy( temp, size );
	}
	
	/// <summary>
	/// Gives the same layout as Write(string,int), UTF-8 bytes in a size-byte field, by way of a
	/// round trip through Encoding.Default.
	/// </summary>
	public bool WriteUTF8(string val, int size)
	{
		byte[] utf8Temp = Encoding.Default.GetBytes(val);
		byte[] temp = Encoding.Convert(Encoding.Default, Encoding.UTF8, utf8Temp);
		
		return Copy( temp, size );
	}

	// 숫자 바이트 관련 해결;;;
	public bool Write(int val)
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);

		writer.Write(val);

		return Copy(stream.ToArray());
	}

	public bool Write(float val)
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);

		writer.Write(val);

		return Copy(stream.ToArray());
	}

	public bool Write(bool val)
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);

		writer.Write(val);

		return Copy(stream.ToArray());
	}

	public bool Write(short val)
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		
		writer.Write(val);
		
		return Copy(stream.ToArray());
	}

	public bool Write(ushort val)
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		
		writer.Write(val);
		
		return Copy(stream.ToArray());
	}

	public bool Write(uint val)
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		
		writer.Write(val);
		
		return Copy(stream.ToArray());
	}

	public bool Write(byte val)
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		
		writer.Write(val);
		
		return Copy(stream.ToArray());
	}

	public bool Write(long val)
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		
		writer.Write(val);
		
		return Copy(stream.ToArray());
	}

	/// <summary>
	/// Takes exactly size bytes, or whatever remains when the body is shorter, and returns false
	/// only once the cursor is past the end. The text keeps any NUL padding. Example: a 40-byte
	/// body, cursor 20 and size 33 read 20 bytes and leave the cursor at 40.
	/// </summary>
	public bool Read(out string val, int size)
	{
		val = string.Empty;
		
		if(m_offset + size > m_buffer.Length)
		{
			size = m_buffer.Length - m_offset;
			
			if(size < 0)
				return false;
		}
		
		val = Encoding.UTF8.GetString(m_buffer, m_offset, size);
		m_offset += size;
		
		return true;
	}
	
	/// <summary>
	/// Behaves identically to Read(string,int); both decode UTF-8.
	/// </summary>
	public bool ReadUTF8(out string val, int size)
	{
		val = string.Empty;
		
		if(m_offset + size > m_buffer.Length)
		{
			size = m_buffer.Length - m_offset;
			
			if(size < 0)
				return false;
		}
		
		val = Encoding.UTF8.GetString(m_buffer, m_offset, size);
		m_offset += size;
		
		return true;
	}

	/// <summary>
	/// Decodes UTF-16 little-endian, so size counts bytes, not characters: 256 bytes hold at most
	/// 128 UTF-16 code units.
	/// </summary>
	public bool ReadUnicode(out string val, int size)
	{
		val = string.Empty;
		
		if(m_offset + size > m_buffer.Length)
		{
			size = m_buffer.Length - m_offset;
			
			if(size < 0)
				return false;
		}
		
		val = Encoding.Unicode.GetString(m_buffer, m_offset, size);
		m_offset += size;
		
		return true;
	}

	// 숫자 바이트 관련 읽기
	public bool Read(out int val)
	{
		val = 0;
		
		// With fewer than 4 bytes left it returns false, leaving val at 0 and the cursor unmoved.
		if(m_offset+4 > m_buffer.Length)
			return false;
		
		// The bytes go into a fresh stream so that BinaryReader decodes them little-endian,
		// matching Write(int).
		MemoryStream stream = new MemoryStream();
		
		stream.Write(m_buffer, m_offset, 4);
		m_offset += 4;

		stream.Position = 0;
		BinaryReader reader = new BinaryReader(stream);
		
		val = reader.ReadInt32();
		
		return true;
	}

	public bool Read(out float val)
	{
		val = 0.0f;
		
		if(m_offset+4 > m_buffer.Length)
			return false;
		
		MemoryStream stream = new MemoryStream();
		
		stream.Write(m_buffer, m_offset, 4);
		m_offset += 4;

		stream.Position = 0;
		BinaryReader reader = new BinaryReader(stream);
		
		val = reader.ReadSingle();
		
		return true;
	}

	/// <summary>
	/// ReadBoolean treats any nonzero byte as true.
	/// </summary>
	public bool Read(out bool val)
	{
		val = false;
		
		if(m_offset+1 > m_buffer.Length)
			return false;
		
		MemoryStream stream = new MemoryStream();
		
		stream.Write(m_buffer, m_offset, 1);
		m_offset += 1;

		stream.Position = 0;
		BinaryReader reader = new BinaryReader(stream);
		
		val = reader.ReadBoolean();
		
		return true;
	}

	public bool Read(out short val)
	{
		val = 0;
		
		if(m_offset+2 > m_buffer.Length)
			return false;
		
		MemoryStream stream = new MemoryStream();
		
		stream.Write(m_buffer, m_offset, 2);
		m_offset += 2;
		
		stream.Position = 0;
		BinaryReader reader = new BinaryReader(stream);
		
		val = reader.ReadInt16();
		
		return true;
	}

	public bool Read(out ushort val)
	{
		val = 0;
		
		if(m_offset+2 > m_buffer.Length)
			return false;
		
		MemoryStream stream = new MemoryStream();
		
		stream.Write(m_buffer, m_offset, 2);
		m_offset += 2;
		
		stream.Position = 0;
		BinaryReader reader = new BinaryReader(stream);
		
		val = reader.ReadUInt16();
		
		return true;
	}

	public bool Read(out uint val)
	{
		val = 0;
		
		if(m_offset+4 > m_buffer.Length)
			return false;
		
		MemoryStream stream = new MemoryStream();
		
		stream.Write(m_buffer, m_offset, 4);
		m_offset += 4;
		
		stream.Position = 0;
		BinaryReader reader = new BinaryReader(stream);
		
		val = reader.ReadUInt32();
		
		return true;
	}

	public bool Read(out byte val)
	{
		val = 0;
		
		if(m_offset+1 > m_buffer.Length)
			return false;
		
		MemoryStream stream = new MemoryStream();
		
		stream.Write(m_buffer, m_offset, 1);
		m_offset += 1;
		
		stream.Position = 0;
		BinaryReader reader = new BinaryReader(stream);
		
		val = reader.ReadByte();
		
		return true;
	}

	public bool Read(out long val)
	{
		val = 0;
		
		if(m_offset+8 > m_buffer.Length)
			return false;
		
		MemoryStream stream = new MemoryStream();
		
		stream.Write(m_buffer, m_offset, 8);
		m_offset += 8;
		
		stream.Position = 0;
		BinaryReader reader = new BinaryReader(stream);
		
		val = reader.ReadInt64();
		
		return true;
	}
}
