using System;
using System.Buffers.Binary;
using SLua;

// 网络包缓冲: 可增长的字节流, 网络字节序(大端)
[CustomLuaClass]
public class CByteBuffer
{
	internal byte[] m_data = new byte[256];
	private int m_size;
	private int m_pos;

	public int GetSize()
	{
		return m_size;
	}

	public void Clear()
	{
		m_size = 0;
		m_pos = 0;
	}

	private Span<byte> Reserve(int count)
	{
		if (m_size + count > m_data.Length)
			Array.Resize(ref m_data, Math.Max(m_data.Length * 2, m_size + count));
		m_size += count;
		return m_data.AsSpan(m_size - count, count);
	}

	internal void Write(byte[] src, int offset, int count)
	{
		src.AsSpan(offset, count).CopyTo(Reserve(count));
	}

	public void WriteUInt(uint value)
	{
		BinaryPrimitives.WriteUInt32BigEndian(Reserve(4), value);
	}

	public void WriteShort(short value)
	{
		BinaryPrimitives.WriteInt16BigEndian(Reserve(2), value);
	}

	public uint ReadUInt()
	{
		m_pos += 4;
		return BinaryPrimitives.ReadUInt32BigEndian(m_data.AsSpan(m_pos - 4, 4));
	}

	public short ReadShort()
	{
		m_pos += 2;
		return BinaryPrimitives.ReadInt16BigEndian(m_data.AsSpan(m_pos - 2, 2));
	}

	// 把前n个字节追加到dst
	public void CopyBytes(CByteBuffer dst, int n)
	{
		dst.Write(m_data, 0, n);
	}
}
