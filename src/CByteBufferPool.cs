/*
 * Keeps a shared stack of reusable send buffers and a queue of received packages, each guarded by
 * its own lock. This lets a network thread enqueue while the game thread polls. Fully sent buffers
 * come back through PushCBB.
 */
using System.Collections.Generic;
using SLua;

// 发送缓冲池, 以及接收线程填入的收包队列(线程安全)
[CustomLuaClass]
public class CByteBufferPool
{
	private static Stack<CByteBuffer> m_free = new Stack<CByteBuffer>();
	private static Queue<CDataPackage> m_recv = new Queue<CDataPackage>();

	public static void Init()
	{
		lock (m_recv)
			m_recv.Clear();
	}

	// 取出一个空的缓冲
	public static CByteBuffer PopCBB()
	{
		CByteBuffer buf;
		lock (m_free)
			buf = m_free.Count > 0 ? m_free.Pop() : new CByteBuffer();
		// Cleared on every pop, so a recycled buffer always starts empty.
		buf.Clear();
		return buf;
	}

	internal static void PushCBB(CByteBuffer buf)
	{
		lock (m_free)
			m_free.Push(buf);
	}

	internal static void PushRecvMsg(CDataPackage pkg)
	{
		lock (m_recv)
			m_recv.Enqueue(pkg);
	}

	public static int CountRecvMsg()
	{
		lock (m_recv)
			return m_recv.Count;
	}

	public static CDataPackage PopRecvMsg()
	{
		lock (m_recv)
			return m_recv.Dequeue();
	}
}
