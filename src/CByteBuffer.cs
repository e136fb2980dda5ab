/*
 * A growable byte buffer with a write end (m_size) and a separate read cursor (m_pos), storing
 * integers big-endian. Every write goes through Reserve, which grows the array and advances the
 * size. Reads advance m_pos on their own.
 */
using System;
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

	/// <summary>
	/// Returns the offset the caller writes at. Capacity at least doubles, e.g. 256 bytes with 250
	/// used and 10 requested grows to 512.
	/// </summary>
	private int Reserve(int count)
	{
		if (m_size + count > m_data.Length)
			Array.Resize(ref m_data, Math.Max(m_data.Length * 2, m_size + count));
		m_size += count;
		return m_size - count;
	}

	internal void Write(byte[] src, int offset, int count)
	{
		Buffer.BlockCopy(src, offset, m_data, Reserve(count), count);
	}

	public void WriteUInt(uint value)
	{
		int p = Reserve(4);
		m_data[p] = (byte)(value >> 24);
		m_data[p + 1] = (byte)(value >> 16);
		m_data[p + 2] = (byte)(value >> 8);
		m_data[p + 3] = (byte)value;
	}

	public void WriteShort(short value)
	{
		int p = Reserve(2);
		m_data[p] = (byte)(value >> 8);
		m_data[p + 1] = (byte)value;
	}

	internal static uint ToUInt(byte[] data, int p)
	{
		// Assembles the bytes most significant first; the uint cast keeps values of 2^31 and above
		// positive.
		return (uint)(data[p] << 24 | data[p + 1] << 16 | data[p + 2] << 8 | data[p + 3]);
	}

	public uint ReadUInt()
	{
		m_pos += 4;
		return ToUInt(m_data, m_pos - 4);
	}

	public short ReadShort()
	{
		m_pos += 2;
		return (short)(m_data[m_pos - 2] << 8 | m_data[m_pos - 1]);
	}

	// 把前n个字节追加到dst
	public void CopyBytes(CByteBuffer dst, int n)
	{
		// Appends starting from offset 0, regardless of the read cursor.
		dst.Write(m_data, 0, n);
	}
}
