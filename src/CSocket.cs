/*
 * A non-blocking TCP socket that tracks connection progress in state and turns incoming bytes into
 * packages for the game thread. Received bytes build up in m_recv. Each complete frame becomes a
 * CDataPackage on CByteBufferPool's receive queue, and any leftover bytes move to the front.
 * Outgoing buffers are queued and sent in order, resuming mid-buffer through m_sent; each fully
 * sent buffer returns to the pool.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

// 非阻塞TCP连接: 状态 1 连接中, 2 已连接, -1 断开
public class CSocket : Socket
{
	public int state;
	public string address;
	public int port;
	public Queue<CByteBuffer> writebuffers = new Queue<CByteBuffer>();

	private DateTime m_deadline;
	private int m_sent;
	// 包头: uint 0, uint id, short 包体长度; 一帧最长 10 + 65535
	private byte[] m_recv = new byte[1 << 17];
	private int m_recvLen;

	public CSocket(AddressFamily family, SocketType type, ProtocolType protocol) : base(family, type, protocol)
	{
	}

	public bool ConnectSocket(string ip, int nPort, int timeoutSec)
	{
		try
		{
			Blocking = false;
			m_deadline = DateTime.UtcNow.AddSeconds(timeoutSec);
			state = 1;
			// Picks the first resolved address of the socket's family. On a non-blocking socket,
			// Connect usually throws WouldBlock or InProgress, which counts as a started
			// connection.
			Connect(Array.Find(Dns.GetHostAddresses(ip), a => a.AddressFamily == AddressFamily), nPort);
		}
		catch (SocketException se)
		{
			if (se.SocketErrorCode != SocketError.WouldBlock && se.SocketErrorCode != SocketError.InProgress)
				return Fail();
		}
		catch (Exception)
		{
			return Fail();
		}
		return true;
	}

	private bool Fail()
	{
		state = -1;
		Close();
		return false;
	}

	public bool IsTimeOut()
	{
		return state == 1 && DateTime.UtcNow >= m_deadline;
	}

	public int IsConnected()
	{
		if (state == 1 && Poll(0, SelectMode.SelectWrite))
		{
			SocketError err = (SocketError)(int)GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Error);
			// Connected 也要在此刻读一次, 它才记下非阻塞连接已完成
			state = err == SocketError.Success && Connected ? 2 : -1;
		}
		return state;
	}

	// 给Lua发一个状态包
	public void SendState(int type, int recode, byte[] data, int size)
	{
		CDataPackage pkg = new CDataPackage();
		pkg.type = type;
		pkg.recode = recode;
		pkg.size = size;
		if (data != null)
			pkg.Write(data, 0, size);
		CByteBufferPool.PushRecvMsg(pkg);
	}

	// 收取数据, 切成完整的包放入收包队列; 返回<=0 表示连接已断开
	public int BeginReceiveBuffer()
	{
		SocketError err;
		int n = Receive(m_recv, m_recvLen, m_recv.Length - m_recvLen, SocketFlags.None, out err);
		if (n <= 0)
			return n;
		m_recvLen += n;
		int pos = 0, len;
		// The body length comes big-endian from header bytes 8 and 9. With 25 bytes buffered and a
		// length of 10, one 20-byte frame is taken, and 5 bytes shift to the front for the next
		// receive.
		while (m_recvLen - pos >= 10 && m_recvLen - pos - 10 >= (len = m_recv[pos + 8] << 8 | m_recv[pos + 9]))
		{
			CDataPackage pkg = new CDataPackage();
			pkg.serialno = CByteBuffer.ToUInt(m_recv, pos);
			pkg.servantname = CByteBuffer.ToUInt(m_recv, pos + 4);
			pkg.size = len;
			pkg.Write(m_recv, pos + 10, len);
			CByteBufferPool.PushRecvMsg(pkg);
			pos += 10 + len;
		}
		m_recvLen -= pos;
		Buffer.BlockCopy(m_recv, pos, m_recv, 0, m_recvLen);
		return n;
	}

	// 调用者已锁定本socket
	public void SaveSendBuffer(CByteBuffer buf)
	{
		writebuffers.Enqueue(buf);
	}

	public void BeginSendData()
	{
		SocketError err;
		while (writebuffers.Count > 0)
		{
			CByteBuffer buf = writebuffers.Peek();
			// A partial send leaves m_sent pointing into the head buffer, so the next call
			// continues from there.
			m_sent += Math.Max(0, Send(buf.m_data, m_sent, buf.GetSize() - m_sent, SocketFlags.None, out err));
			if (m_sent < buf.GetSize())
				return;
			writebuffers.Dequeue();
			m_sent = 0;
			CByteBufferPool.PushCBB(buf);
		}
	}

	public void CloseAll()
	{
		state = -1;
		writebuffers.Clear();
		Close();
	}
}
