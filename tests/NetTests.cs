/*
 * These tests drive the game connection from Lua against a local TcpGameServer. The functions in
 * Script call CNetMonitor, and HandleSocketData appends each received package to the Lua table
 * got. NetPump calls CNetMonitor.OnUpdate every frame, so packages reach got only while frames are
 * stepped or Wait polls. Start must run before any Lua call, and Stop runs in finally to release
 * the monitor and the server. BufferAndCipher needs neither and tests CByteBuffer and RC4
 * directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using UnityEngine;
using Xunit;

// JOBS 16: the game connection, driven from Lua as the game does, against the TCP server stand-in.
public class NetTests
{
	const string Script = @"
got = {}
function main() end
function HandleSocketData(pkg)
	local t = {type = pkg.type, recode = pkg.recode, id = pkg.servantname, size = pkg.size}
	if pkg.type == 0 and pkg.size >= 6 then t.a = pkg:ReadUInt() t.b = pkg:ReadShort() end
	got[#got + 1] = t
end
function connect(port) return CNetMonitor.getInstance():AddSocketConnect('127.0.0.1', port) end
function send(id, a, b, port)
	local buf = CByteBufferPool.PopCBB()
	buf:WriteUInt(a) buf:WriteShort(b)
	CNetMonitor.getInstance():SendMessage(id, buf, port and '127.0.0.1' or '', port or 0)
end
function count(field, value)
	local n = 0
	for _, t in ipairs(got) do if t[field] == value then n = n + 1 end end
	return n
end";

	// Does for CNetMonitor what CMainProgram.Update does.
	class NetPump : MonoBehaviour
	{
		/// <summary>
		/// The null check is needed because Release clears g_instance while this object keeps
		/// running frames.
		/// </summary>
		void Update() { if (CNetMonitor.g_instance != null) CNetMonitor.g_instance.OnUpdate(); }
	}

	CLuaManager m;
	TcpGameServer server;

	void Start()
	{
		TestHost.Fresh();
		HostScene.BuildStage();
		new GameObject("net").AddComponent<NetPump>();
		Directory.CreateDirectory(TestHost.Persist + "/lua");
		File.WriteAllText(TestHost.Persist + "/lua/main.lua", Script);
		m = CLuaManager.getInstance();
		m.InitLua("main");
		server = new TcpGameServer(0);
		server.Start();
	}

	void Stop()
	{
		if (CNetMonitor.g_instance != null) CNetMonitor.g_instance.Release();
		server.Stop();
	}

	object Lua(string expr) => m.m_luaState.doString("return " + expr);
	/// <summary>
	/// Convert.ToInt64 turns the double into a long, which also covers 4000000000, beyond int
	/// range.
	/// </summary>
	long Num(string expr) => Convert.ToInt64(Lua(expr));
	int Count(string field, long value) => (int)Num("count('" + field + "', " + value + ")");
	bool Wait(Func<bool> cond, double seconds = 10) => TestHost.Until(cond, seconds);
	CSocket Socket(int port) => CNetMonitor.g_instance.GetSocketByAddr("127.0.0.1", port);

	[Fact]
	public void EchoHeartbeatCloseAndClear()
	{
		Start();
		try
		{
			Assert.True((bool)Lua("connect(" + server.Port + ")"));
			// A second connect to an address that is already connected returns false. The single
			// type-100 package with recode 0 comes from the first connect.
			Assert.False((bool)Lua("connect(" + server.Port + ")"));
			Assert.True(Wait(() => Count("type", 100) == 1));
			Assert.Equal(0, Num("got[1].recode"));

			// Each echo has size 6 (a 4-byte uint plus a 2-byte short). 4000000000 and -3 check
			// that unsigned and signed values survive the round trip.
			Lua("send(1234, 77, 5), send(1235, 4000000000, -3), send(1236, 9, 9)");
			Assert.True(Wait(() => Num("#got") == 4));
			Assert.Equal(new long[] { 1234, 6, 77, 5, 0 }, new[] { "id", "size", "a", "b", "type" }.Select(f => Num("got[2]." + f)));
			Assert.Equal(new long[] { 1235, 4000000000, -3 }, new[] { "id", "a", "b" }.Select(f => Num("got[3]." + f)));
			Assert.Equal(1236, Num("got[4].id"));

			// After IsEnterGame, nine one-second frames, 300 ms and a zero step produce no
			// id-327701 package. The tenth frame produces one of size 0, and ten more frames
			// produce a second.
			Lua("GlobalPath.IsEnterGame()");
			TestHost.Frames(9, 1f);
			System.Threading.Thread.Sleep(300);
			Engine.Step(0f);
			Assert.Equal(0, Count("id", 327701));
			TestHost.Frames(1, 1f);
			Assert.True(Wait(() => Count("id", 327701) == 1, 5));
			Assert.Equal(0, Num("got[#got].size"));
			TestHost.Frames(10, 1f);
			Assert.True(Wait(() => Count("id", 327701) == 2, 5));

			// Closing succeeds once and removes the socket. A second close returns false, and a
			// send with no connection must not throw.
			Assert.True((bool)Lua("CNetMonitor.getInstance():CloseSocketByAddr('127.0.0.1', " + server.Port + ")"));
			Assert.Null(Socket(server.Port));
			Assert.False((bool)Lua("CNetMonitor.getInstance():CloseSocketByAddr('127.0.0.1', " + server.Port + ")"));
			Lua("send(1, 1, 1)");

			Assert.True((bool)Lua("connect(" + server.Port + ")"));
			Assert.True(Wait(() => Count("type", 100) == 2));
			Lua("CNetMonitor.getInstance():ClearSocketConnect()");
			Assert.Null(Socket(server.Port));
		}
		finally { Stop(); }
	}

	// Each failed connection is closed and dropped as CNetMonitor does it; the game connection goes on.
	[Fact]
	public void ServerGoneRefusedAndTimedOut()
	{
		Start();
		var other = new TcpGameServer(0);
		other.Start();
		var fill = new List<Socket>();
		var full = new TcpListener(IPAddress.Loopback, 0);
		try
		{
			int port = other.Port;
			// Two connections; stopping the other server must drop only its socket.
			// ObjectDisposedException on Available shows the socket was disposed.
			Assert.True((bool)Lua("connect(" + port + ")"));
			Assert.True((bool)Lua("connect(" + server.Port + ")"));
			Assert.True(Wait(() => Count("type", 100) == 2));
			CSocket s = Socket(port);
			other.Stop();
			Assert.True(Wait(() => Socket(port) == null));
			Assert.Throws<ObjectDisposedException>(() => s.Available);
			int echoed = 0;
			// Each echo uses a new id (500, 501, 502), so its count reaching 1 proves this round
			// trip and not an earlier one.
			Action echo = () =>
			{
				Lua("send(" + (500 + echoed) + ", 1, 1, " + server.Port + ")");
				Assert.True(Wait(() => Count("id", 500 + echoed) == 1));
				echoed++;
			};
			echo();

			// The port of the stopped server refuses the connect, and the socket ends in state -1
			// before it is dropped.
			Assert.True((bool)Lua("connect(" + port + ")"));
			s = Socket(port);
			Assert.True(Wait(() => Socket(port) == null));
			Assert.Equal(-1, s.state);
			Assert.Throws<ObjectDisposedException>(() => s.Available);
			echo();

			// A listener whose backlog is full leaves the connect pending until the 5 s time-out.
			full.Start(0);
			int fport = ((IPEndPoint)full.LocalEndpoint).Port;
			// Non-blocking connects throw SocketException while still pending, which is ignored.
			// Four of them fill the listener started with backlog 0.
			for (int i = 0; i < 4; i++)
			{
				var c = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp) { Blocking = false };
				try { c.Connect(IPAddress.Loopback, fport); } catch (SocketException) { }
				fill.Add(c);
			}
			System.Threading.Thread.Sleep(200);
			DateTime t0 = DateTime.UtcNow;
			Assert.True((bool)Lua("connect(" + fport + ")"));
			s = Socket(fport);
			Assert.True(Wait(() => Socket(fport) == null, 15));
			Assert.InRange((DateTime.UtcNow - t0).TotalSeconds, 4.5, 8);
			Assert.Throws<ObjectDisposedException>(() => s.Available);
			echo();
			// Failed connects add no type-100 package, so got holds only the two initial ones plus
			// one package per echo.
			Assert.Equal(2, Count("type", 100));
			Assert.Equal(echoed + 2, (int)Num("#got"));
		}
		finally
		{
			fill.ForEach(c => c.Close());
			full.Stop();
			other.Stop();
			Stop();
		}
	}

	[Fact]
	public void ServerTimeWatchAndRelease()
	{
		Start();
		try
		{
			Assert.True((bool)Lua("connect(" + server.Port + ")"));
			Assert.True(Wait(() => Count("type", 100) == 1));
			// Three short steps of the server clock in a row count as a stalled connection and drop it.
			foreach (uint t in new uint[] { 1000, 1100, 20000, 20100, 20200 })
			{
				// Steps of 100, 18900, 100 and 100 leave the socket in place. The step of 100 to
				// 20300 is the third short one in a row, so the socket is dropped.
				Util.m_serverTime = t;
				Lua("CNetMonitor.getInstance():UpdateServerTime()");
				Assert.NotNull(Socket(server.Port));
			}
			Util.m_serverTime = 20300;
			Lua("CNetMonitor.getInstance():UpdateServerTime()");
			Assert.Null(Socket(server.Port));

			Assert.True((bool)Lua("connect(" + server.Port + ")"));
			Assert.True(Wait(() => Count("type", 100) == 2));
			CNetMonitor net = CNetMonitor.g_instance;
			Lua("GlobalPath.IsEnterGame()");
			// After Release, even with the game entered, twelve one-second frames produce no
			// id-327701 package.
			Lua("CNetMonitor.getInstance():Release()");
			Assert.Null(CNetMonitor.g_instance);
			Assert.Null(net.GetSocketByAddr("127.0.0.1", server.Port));
			TestHost.Frames(12, 1f);
			Assert.Equal(0, Count("id", 327701));
		}
		finally { Stop(); }
	}

	[Fact]
	public void BufferAndCipher()
	{
		var b = new CByteBuffer();
		b.WriteUInt(0xDEADBEEF);
		b.WriteShort(-2);
		var dst = CByteBufferPool.PopCBB();
		// CopyBytes fills dst without moving b's read position, so b is read from its first byte
		// below.
		b.CopyBytes(dst, b.GetSize());
		Assert.Equal(6, dst.GetSize());
		Assert.Equal(0xDEADBEEF, dst.ReadUInt());
		Assert.Equal(-2, dst.ReadShort());
		// network order: the high half comes first
		Assert.Equal(unchecked((short)0xDEAD), b.ReadShort());
		Assert.Equal(unchecked((short)0xBEEF), b.ReadShort());
		b.Clear();
		Assert.Equal(0, b.GetSize());

		byte[] data = Encoding.UTF8.GetBytes("Plaintext");
		// Checks the encrypted bytes against a fixed value, then checks that decrypting them
		// restores the input.
		byte[] enc = RC4Crypto.RC4.EncryptEx(data, "Key");
		Assert.Equal("BB-F3-16-E8-D9-40-AF-0A-D3", BitConverter.ToString(enc));
		Assert.Equal(data, RC4Crypto.RC4.DecryptEx(enc, "Key"));
	}
}
