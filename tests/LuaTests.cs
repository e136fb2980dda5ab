/*
 * Each test writes a script to the persistent lua folder, starts CLuaManager on it and reads Lua
 * globals back to check what the script's calls into the game bindings produced. Start resets the
 * host and builds the stage before InitLua, so each call works on a new scene. Get turns an
 * expression into a "return" chunk and hands its value to C#. The first test runs a local HTTP
 * responder to check the asynchronous HTTP callback. The second covers queued events drained by
 * OnUpdate, named calls, LuaTimer and ReInitLua.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SLua;
using UnityEngine;
using Xunit;

// JOBS 14/15: the Lua host CLuaManager over the SLua stand-in, scripts calling the existing bindings.
public class LuaTests
{
	// Scene "Main" without CMainProgram (no start-up run), then InitLua of the given script (persistent lua/ folder).
	static CLuaManager Start(string script)
	{
		TestHost.Fresh();
		HostScene.BuildStage();
		// With a null script no main.lua is written, so InitLua runs without it.
		if (script != null)
		{
			Directory.CreateDirectory(TestHost.Persist + "/lua");
			File.WriteAllText(TestHost.Persist + "/lua/main.lua", script);
		}
		var m = CLuaManager.getInstance();
		m.InitLua("main");
		return m;
	}

	/// <summary>
	/// Lua numbers come back as double, which is why counts and sums below are compared as 0.0 and
	/// 5.0.
	/// </summary>
	static object Get(CLuaManager m, string expr) => m.m_luaState.doString("return " + expr);

	[Fact]
	public void ScriptCallsBindings()
	{
		// Binding to port 0 makes the system pick a free port, which is read and then released for
		// the HttpListener to use.
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		var http = new HttpListener();
		http.Prefixes.Add("http://127.0.0.1:" + port + "/");
		http.Start();
		// Answers each request with "pong " plus its path and query. After http.Stop the blocked
		// GetContext throws, which ends the loop. The thread is a background thread, so it does
		// not keep the process alive.
		new Thread(() =>
		{
			try { while (true) { var c = http.GetContext(); var b = Encoding.UTF8.GetBytes("pong " + c.Request.Url.PathAndQuery); c.Response.OutputStream.Write(b); c.Response.Close(); } }
			catch (Exception) { }
		}) { IsBackground = true }.Start();
		var m = Start(@"
function main()
	area = CAreaInfo.areaInfo
	local b = Bezier({x=0,y=0,z=0}, {x=1,y=2,z=0}, {x=2,y=2,z=0}, {x=3,y=0,z=0})
	b.ti = 0.25
	ti = b.ti
	point = b:GetPointAtTime(0.5)
	local gd = GameData.getInstance()
	same = rawequal(gd, GameData.getInstance())
	gd:Save('lua_test_key', 'v1')
	saved = gd:GetLocalValue('lua_test_key')
	CHTTPManager.GetHTTPLua('http://127.0.0.1:" + port + @"/ping', function(body) http_body = body end, {q = 1})
	local g = CGray.getInstance()
	ok, err = pcall(g.SetGray, g, CCameraControl.GetInstance().uiRoot, 'not hex')
end");
		try
		{
			Assert.Equal(CAreaInfo.areaInfo, Get(m, "area"));
			Assert.Equal(0.25, (double)Get(m, "ti"), 5);
			// The expected point uses the same control points in C#, which shows the Lua {x,y,z}
			// tables arrive as Vector3.
			Assert.Equal(new Bezier(Vector3.zero, new Vector3(1, 2, 0), new Vector3(2, 2, 0), new Vector3(3, 0, 0)).GetPointAtTime(0.5f), (Vector3)Get(m, "point"));
			Assert.True((bool)Get(m, "same"));
			Assert.Equal("v1", Get(m, "saved"));
			Assert.Equal("v1", GameData.getInstance().GetLocalValue("lua_test_key"));
			// pcall catches the exception SetGray raises on a non-hex string and returns false
			// with the message.
			Assert.False((bool)Get(m, "ok"));
			Assert.Contains("FormatException", (string)Get(m, "err"));
			// The HTTP reply arrives later, so Until polls until the callback sets http_body. The
			// {q = 1} table shows up as the query string "?q=1".
			Assert.True(TestHost.Until(() => Get(m, "http_body") != null));
			Assert.Equal("pong /ping?q=1", Get(m, "http_body"));
		}
		finally { http.Stop(); }
	}

	[Fact]
	public void HostJobs()
	{
		var m = Start(null);
		// The test passes only if this call returns without throwing, even though no HandleEvent
		// is defined yet.
		Assert.NotNull(m.m_luaState.getFunction("sdk_callback.OnLoginSuc"));
		Assert.Null(m.m_luaState.getFunction("sdk_callback.Nothing"));
		m.CallFunction("HandleEvent", "E0", null);

		m = Start(@"
events = {}
function HandleEvent(id, p) events[#events + 1] = id .. ':' .. tostring(p) end
ava_base = { CreateAvatar = function(a, b) created = a + b end }
function echo(v) return 'echo ' .. v end
function main() from_disk = true end");
		var st = m.m_luaState;
		Assert.True((bool)Get(m, "from_disk"));
		Assert.True(GlobalPath.CheckLocalFileByName("main", GlobalPath.ASSET_TYPE.LUA));
		// CallLuaFunc only queues the events, so nothing is recorded until OnUpdate drains them in
		// order, giving "E1:1".
		m.CallLuaFunc("E1", 1);
		m.CallLuaFunc("E2", "x");
		Assert.Equal(0.0, Get(m, "#events"));
		m.OnUpdate();
		Assert.Equal("E1:1,E2:x", Get(m, "table.concat(events, ',')"));
		// A handler that queues another event during the drain: each later event keeps its own record.
		st.doString("events = {} function HandleEvent(id, p) events[#events + 1] = id if id == 'E3' then p:Execute() end end");
		// E3's handler queues E4 during the drain. E4 may run in this drain or the next, but it
		// must appear exactly once, before E5.
		m.CallLuaFunc("E3", new EventDelegate(() => m.CallLuaFunc("E4", null)));
		m.OnUpdate();
		foreach (string id in new[] { "E5", "E6", "E7" })
			m.CallLuaFunc(id, null);
		m.OnUpdate();
		Assert.Equal("E3,E4,E5,E6,E7", Get(m, "table.concat(events, ',')"));
		m.CallFunction("ava_base.CreateAvatar", 2, 3);
		Assert.Equal(5.0, Get(m, "created"));
		Assert.Equal("echo a", m.CallFunctionByName("echo", "a"));

		int n = 0;
		// The callback returns true while ++n < 3, so it runs for n = 1 and 2 and stops at n = 3.
		// Ten frames are enough for all three runs.
		LuaTimer.add(st.L, 0, 20, i => ++n < 3);
		TestHost.Frames(10);
		Assert.Equal(3, n);
		Assert.NotNull(GameObject.Find("LuaSvrProxy"));

		st.doString("marker = 1");
		// After ReInitLua and two frames the state is a new object. The marker is gone and
		// main.lua has run again.
		m.ReInitLua();
		TestHost.Frames(2);
		Assert.NotSame(st, m.m_luaState);
		Assert.Null(Get(m, "marker"));
		Assert.True((bool)Get(m, "from_disk"));
	}
}
