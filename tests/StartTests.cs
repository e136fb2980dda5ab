using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

// JOBS 1-13: the start from scene "Main" against the server stand-in in this process, and what each step computed.
public class StartTests : IDisposable
{
	static readonly string Files = TestHost.Repo() + "/stubs/Server/files", Data = TestHost.Repo() + "/tests/data/start";
	static readonly TextWriter Out = Console.Out, Err = Console.Error;
	readonly StringWriter m_log = new StringWriter();
	HttpFileServer m_http;

	public StartTests()
	{
		var w = TextWriter.Synchronized(m_log);
		Console.SetOut(w);
		Console.SetError(w);
	}

	public void Dispose()
	{
		Engine.Quit();
		m_http?.Stop();
		Console.SetOut(Out);
		Console.SetError(Err);
	}

	string Log => m_log.ToString();
	static string P(string path) => TestHost.Persist + "/" + path;
	static string GD(string key) => GameData.getInstance().GetLocalValue(key);
	static object L(string expr) => Run("return " + expr);
	static object Run(string code) => CLuaManager.m_instance == null || CLuaManager.m_instance.m_luaState == null ? null : CLuaManager.m_instance.m_luaState.doString(code);
	static string Text(string path) => GameObject.Find(path).GetComponent<UILabel>().text;
	static int Count(string name) => UnityEngine.Object.FindObjectsOfType<GameObject>().Count(g => g.name == name);
	static void Click(string path) { GameObject.Find(path).SendMessage("OnClick"); TestHost.Frames(1); }
	static string Source => File.ReadAllText(TestHost.Repo() + "/Assets/Resources/txt/data_game.txt");
	static string Entry(string id, string api, int zone = 0, int prio = 1, string data = null, string cdn = null) =>
		$"\"{id}\":[\"{id}\",\"\",\"{api}\",\"{data ?? api}\",\"{zone}\",\"{prio}\",\"\",\"{cdn ?? api}\",\"demo\"]";
	static string Areas(string type, params string[] entries) => "{\"type\":[\"" + type + "\"]," + string.Join(",", entries) + "}";
	static string Zone(string dir) => Areas("zone", Entry("a", "{h}" + dir + "/"));
	static readonly string Local = Areas("zone", Entry("a", "{h}api/", data: "{h}data/", cdn: "{h}cdn/"));

	// A Lua main that counts its runs, and sdk_callback functions that note each call with its first argument.
	static string Script(string main) => @"calls = {}
sdk_callback = {}
for _, n in ipairs({ 'setWaitField', 'OnBatteryChanged', 'OnMobileSignalChanged', 'OnBackPressed', 'OnSwitchLogin', 'OnPaySuc', 'OnAdCompleteCB' }) do
	sdk_callback[n] = function(a) calls[#calls + 1] = n .. '(' .. tostring(a) .. ')' end
end
function sdk_callback.OnLoginSuc(r) calls[#calls + 1] = 'OnLoginSuc(' .. r.sdkUserID .. ',' .. tostring(r.isSuc) .. ',' .. r.token .. ')' end
function main() started = (started or 0) + 1
" + main + @"
end";

	// Fresh engine and singletons, a persistent folder holding the area table (pointing at the server on a free port),
	// the Lua main and the local settings given; the server answers from root. The test then loads "Main".
	void Prepare(string root, string area, string lua = null, string data = null, GlobalPath.PACKAGE_TYPE package = GlobalPath.PACKAGE_TYPE.INT_N, bool serve = true)
	{
		TestHost.Fresh();
		foreach (var (t, f) in new[] { (typeof(GameData), "m_instance"), (typeof(CLoginManager), "m_instance"), (typeof(CLoadSlider), "g_instance"), (typeof(CAreaInfo), "m_areaData"), (typeof(CMonUIManager), "g_instance"), (typeof(CPoolManager), "m_instance") })
			t.GetField(f, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(null, null);
		GlobalPath.package_type = (int)package;
		GlobalPath.hotfix_flag = true;
		GlobalPath.areaSelect = GlobalPath.packageInfo = null;
		GlobalPath.m_gname = "null";
		CAreaInfo.reload = false;
		CLuaManager.m_instance = null;
		CResourceManager.RemoveInstance();
		m_http = new HttpFileServer(root, 0);
		if (serve) m_http.Start();
		Directory.CreateDirectory(P("lua"));
		File.WriteAllText(P("lua/area_info.txt"), area.Replace("{h}", "http://127.0.0.1:" + m_http.Port + "/"));
		if (lua != null) File.WriteAllText(P("lua/main.lua"), lua);
		if (data != null) File.WriteAllText(P("data_game.txt"), data);
	}

	[Fact]
	public void StartRunsFirstPackageHotfixAndLoadingImagesToLuaMainThenQuits()
	{
		var game = new TcpListener(IPAddress.Loopback, 0);
		game.Start();
		Prepare(Files, Local,
			Script("CNetMonitor.getInstance():AddSocketConnect('127.0.0.1', " + ((IPEndPoint)game.LocalEndpoint).Port + ")"));
		byte[] zip = new HttpClient().GetByteArrayAsync("http://127.0.0.1:" + m_http.Port + "/cdn/demo/hotfix_1.zip").Result;
		File.WriteAllBytes(P("hotfix_asset.zip"), zip.Take(zip.Length / 2).ToArray());
		Application.LoadLevel("Main");
		TestHost.Frames(1);
		Assert.Equal("version: 1. 0. 0", Text("ui_trans/trans_ver"));
		Assert.True(TestHost.Until(() => L("started") != null && GD("loadingTTNames") != null), Log);
		Assert.Equal(("a", "demo", false), (GlobalPath.areaSelect, GlobalPath.m_gname, GlobalPath.isRelease));
		Assert.Contains("/api/demo/server/load?svncode=0&chid=4&plat=3&serverId=&area=a ", Log);
		Assert.Equal(("2", "1", null), (GD("firstPublish"), GD("miniVersion"), GD("tmpMiniVersion")));
		Assert.Equal("hotfix mini version 1\n", File.ReadAllText(P("assets/hotfix_1.txt")));
		Assert.True(File.Exists(P("assets/first_publish.txt")) && !File.Exists(P("first_publish.zip")) && !File.Exists(P("hotfix_asset.zip")));
		Assert.Contains("HEAD /cdn/demo/hotfix_1.zip", Log);
		Assert.Contains("GET /cdn/demo/hotfix_1.zip bytes=" + zip.Length / 2 + "- -> 206", Log);
		Assert.Equal("1|2", GD("loadingTTNames"));
		Assert.True(File.Exists(P("loading_img/1.jpg")) && File.Exists(P("loading_img/2.jpg")));

		Input.SetKey(KeyCode.Escape, true);
		TestHost.Frames(1);
		Input.SetKey(KeyCode.Escape, false);
		TestHost.Frames(1);
		Assert.Equal("OnBackPressed(nil)", L("table.concat(calls, ';')"));
		var accept = game.AcceptSocketAsync();
		Assert.True(accept.Wait(5000));
		using Socket peer = accept.Result;
		Engine.Quit();
		peer.ReceiveTimeout = 5000;
		Assert.Equal(0, peer.Receive(new byte[1]));
		Assert.Null(CNetMonitor.g_instance);
		game.Stop();
	}

	// An area table that is no JSON object stops the start without an error; once the file is mended it is read again.
	[Fact]
	public void AreaTableThatIsNoObjectStopsTheStartAndIsReadAgain()
	{
		Prepare(Data, "[]");
		Application.LoadLevel("Main");
		TestHost.Frames(2);
		Assert.DoesNotContain("Exception", Log);
		Assert.Null(GlobalPath.areaSelect);
		File.WriteAllText(P("lua/area_info.txt"), Zone("stop"));
		Assert.True(CAreaInfo.IsExist("a"));
	}

	// Zone: the nearest offset (wrapping round the clock), the larger [5] on a tie; a saved area that is listed wins.
	// Delay: the first area to answer wins unless a listed area is saved; a saved area no longer listed is not used.
	[Fact]
	public void AreaIsChosenByZoneByDelayAndBySavedArea()
	{
		int zone = TimeZone.CurrentTimeZone.GetUtcOffset(new DateTime()).Hours;
		string zones = Areas("zone", Entry("far", "{h}stop/", zone + 6, 9), Entry("near", "{h}stop/", zone - 1, 1), Entry("wrapped", "{h}stop/", zone + 23, 3));
		string delays = Areas("delay", Entry("dead", "http://127.0.0.1:1/"), Entry("live", "{h}stop/"));
		foreach (var (area, saved, chosen) in new[] { (zones, "", "wrapped"), (zones, "far", "far"), (delays, "gone", "live"), (delays, "dead", "dead") })
		{
			Prepare(Data, area);
			PlayerPrefs.SetString("LAST_AREA", saved);
			Application.LoadLevel("Main");
			Assert.True(TestHost.Until(() => GlobalPath.areaSelect != null, 5), Log);
			Assert.Equal(chosen, GlobalPath.areaSelect);
		}
	}

	// The game name request is sent again until the server answers; its answer "0" stops the start.
	[Fact]
	public void GameNameIsAskedAgainUntilAnsweredAndZeroStops()
	{
		Prepare(Data, Zone("stop"), serve: false);
		Application.LoadLevel("Main");
		Assert.True(TestHost.Until(() => Log.Contains("reSendTime: 30")));
		m_http.Start();
		Assert.True(TestHost.Until(() => Log.Contains("Game Name Fail")), Log);
		TestHost.Frames(10);
		Assert.Equal(("null", null), (GlobalPath.m_gname, GlobalPath.packageInfo));
		Assert.DoesNotContain("reSendTime: 0", Log);
	}

	// Package status "0" is a release and hotfix "0" skips the hotfix check; a first package answer "0" goes on to the
	// game; the loading POST carries bid, gid, chid and svncode (the answer file is named by them) and "0" loads no image.
	[Fact]
	public void PackageInfoAndRefusedFirstPackageStillStartTheGame()
	{
		Prepare(Data, Zone("pkg"), Script(""));
		Application.LoadLevel("Main");
		Assert.True(TestHost.Until(() => L("started") != null && Log.Contains("CheckLoadingTextureInfo(); Fail. str : 0")), Log);
		Assert.Equal(("p", true, false), (GlobalPath.m_gname, GlobalPath.isRelease, GlobalPath.hotfix_flag));
		Assert.Equal("0", GD("firstPublish"));
		Assert.DoesNotContain("_ver.txt", Log);
		LocalSavesLeaveTheShippedValues();
	}

	// Lua saves and deletes local settings; the shipped values stay as shipped and the local file holds the change.
	static void LocalSavesLeaveTheShippedValues()
	{
		Run("local gd = GameData.getInstance() gd:Save('t_name', 'bob') gd:Delete('gm')");
		Assert.Equal((null, "0", "bob", null), (GameData.getInstance().GetSourceValue("t_name"), GameData.getInstance().GetSourceValue("gm"), GD("t_name"), GD("gm")));
		string local = File.ReadAllText(P("data_game.txt"));
		Assert.Contains("\"t_name\":\"bob\"", local);
		Assert.DoesNotContain("\"gm\"", local);
	}

	// A newer bundled big version wipes the downloaded Lua and assets and resets the local settings to the bundled ones.
	[Fact]
	public void UpgradeWipesDownloadedLuaAndAssetsAndResetsGameData()
	{
		Prepare(Data, Zone("pkg"), "stale = true function main() end", Source.Replace("\"bigVersion\":\"1\"", "\"bigVersion\":\"0\"").Replace("\"miniVersion\":\"0\"", "\"miniVersion\":\"7\""));
		Directory.CreateDirectory(P("assets"));
		File.WriteAllText(P("assets/old.asset"), "");
		Application.LoadLevel("Main");
		Assert.True(TestHost.Until(() => L("main") != null), Log);
		Assert.Null(L("stale"));
		Assert.False(Directory.Exists(P("lua")) || Directory.Exists(P("assets")));
		Assert.Equal(("1", "0"), (GD("bigVersion"), GD("miniVersion")));
		LocalSavesLeaveTheShippedValues();
	}

	// ver.txt with a newer big version: the forced-update alert, whose button opens the app address and quits.
	[Fact]
	public void NewerBigVersionShowsForcedUpdateAlert()
	{
		Prepare(Data, Zone("upd"), Script(""));
		Application.LoadLevel("Main");
		Assert.True(TestHost.Until(() => GameObject.Find("ui_alert_login/ui_noticeLb") != null), Log);
		Assert.Equal(("新版本!\n更多的樂趣在等著妳!", "Go to download"), (Text("ui_alert_login/ui_noticeLb"), Text("ui_btnOk/ui_lblOK")));
		Assert.True(CAreaInfo.reload);
		Click("ui_alert_login/ui_btnOk");
		Assert.Equal("http://127.0.0.1:" + m_http.Port + "/app", Application.lastOpenedURL);
		Assert.True(Engine.HasQuit);
		Assert.Null(L("started"));
	}

	// A hotfix that brings a changed area table makes StartGame choose the area again and run the chain from there.
	[Fact]
	public void HotfixChangingTheAreaTableChoosesTheAreaAgain()
	{
		Prepare(Data, Zone("rl"), Script(""));
		Application.LoadLevel("Main");
		Assert.True(TestHost.Until(() => L("started") != null), Log);
		Assert.Equal(("second", "p", "1"), (GlobalPath.areaSelect, GlobalPath.m_gname, GD("miniVersion")));
		Assert.False(CAreaInfo.isReload());
	}

	// A device package waits for the SDK's init message; the SDK's messages to "Main Camera" reach sdk_callback.*;
	// paying on the desktop SDK class never succeeds.
	[Fact]
	public void SdkMessagesReachLuaAndDesktopPaymentStaysUnpaid()
	{
		Prepare(Files, Local, Script(@"local p = SDKPayParams() p.price = 6 SDKInterface.Instance:Pay(p)
	local t = SDKPayParamsTest() t.money = 600 t.sign = 's' SDKInterface.Instance:paySuccess(t.sign)"), package: GlobalPath.PACKAGE_TYPE.AND);
		Application.LoadLevel("Main");
		GameObject cam = GameObject.Find("Main Camera");
		Assert.True(TestHost.Until(() => cam.GetComponent<SDKCallback>() != null), Log);
		TestHost.Frames(30);
		Assert.True(CLuaManager.m_instance == null);
		cam.SendMessage("OnInitSuc");
		Assert.True(TestHost.Until(() => L("started") != null), Log);
		cam.SendMessage("OnLoginSuc", "{\"isSuc\":true,\"sdkUserID\":\"u7\",\"token\":\"t1\"}");
		cam.SendMessage("OnSwitchLogin", "");
		cam.SendMessage("OnBatteryChanged", "80");
		cam.SendMessage("OnMobileSignalChanged", "3");
		cam.SendMessage("setRechargeField", "1");
		cam.SendMessage("OnADComplete");
		TestHost.Frames(1);
		Assert.Equal("OnLoginSuc(u7,true,t1);OnSwitchLogin(nil);OnBatteryChanged(80);setWaitField(1);OnAdCompleteCB(nil)", L("table.concat(calls, ';')"));
		Assert.Equal("u7", L("PhoneInfo.Instance:GetUserName()"));
		Assert.Equal("2", GD("firstPublish"));
	}

	// local_debug "0" silences DB.Log*, local_debug_view "1" turns the console on, which keeps the logs; Lua switches on.
	[Fact]
	public void DebugSwitchAndConsoleFollowTheLocalSettings()
	{
		Prepare(Data, Zone("pkg"), Script(""), Source.Replace("\"local_debug\":\"1\"", "\"local_debug\":\"0\"").Replace("\"local_debug_view\":\"0\"", "\"local_debug_view\":\"1\""));
		Application.LoadLevel("Main");
		Assert.True(TestHost.Until(() => L("started") != null), Log);
		Assert.False(DB.IsActive);
		Assert.DoesNotContain("game name: p", Log);
		Assert.True(GameObject.Find("Main Camera").GetComponent<DB>().enabled);
		Debug.LogError("seen by the console");
		var logs = (System.Collections.Generic.List<System.Collections.Generic.List<string>>)typeof(DB).GetField("mLogs", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		Assert.Contains(logs[3], l => l.Contains("seen by the console"));
		TestHost.Frames(2);
		Run("GameData.getInstance():Save('local_debug', '1') DB.UpdateState() DB.Log('now logging')");
		Assert.True(DB.IsActive);
		Assert.Contains("now logging", Log);
	}

	// The console switched on at run time from Lua, then used by clicks: expand, channel, Clear, GameData, Open GM, Update.
	[Fact]
	public void DebugConsoleSwitchedOnAtRunTimeAnswersClicks()
	{
		Prepare(Data, Zone("pkg"), Script(""));
		Application.LoadLevel("Main");
		Assert.True(TestHost.Until(() => L("started") != null), Log);
		Run("GameData.getInstance():Save('local_debug_view', '1') DB.UpdateState()");
		Debug.Log("a log line");
		Debug.LogError("an error line");
		var logs = (System.Collections.Generic.List<System.Collections.Generic.List<string>>)typeof(DB).GetField("mLogs", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		FieldInfo type = typeof(DB).GetField("mType", BindingFlags.Static | BindingFlags.NonPublic);
		type.SetValue(null, 0);
		foreach (var (x, y) in new[] { (60, 45), (60, 90), (60, 135) })
			Press(x, y);
		Assert.Equal(1, type.GetValue(null));
		Assert.Empty(logs[1]);
		Assert.Contains(logs[0], l => l.Contains("a log line"));
		Assert.Contains(logs[3], l => l.Contains("an error line"));
		Press(60, 180);
		Press(170, 95);
		Assert.Equal("1", GD("gm"));
		GameData.getInstance().Save("gm", "0");
		Press(170, 50);
		Assert.Equal("1", GD("gm"));
	}

	// A mouse press at x, y (GUI y from the top), held for one frame.
	static void Press(int x, int y)
	{
		Input.SetMousePosition(new Vector3(x, Screen.height - y));
		Input.SetMouseButton(0, true);
		TestHost.Frames(1);
		Input.SetMouseButton(0, false);
		TestHost.Frames(1);
	}

	// The login screen from Lua: transition view and text, the alert and the Lua error window with their buttons, Destroy.
	[Fact]
	public void LoginScreenTextsAndAlertsFromLua()
	{
		Prepare(Files, Local, Script(@"local lm = CLoginManager.getInstance()
	lm:SetTransView('texture/loading01', 'texture/loading01', 'view text')
	lm:ShowAlertUI('kicked', 'OK', function() alert_ok = true end)
	lm:ShowAlertUIError('boom')"));
		Application.LoadLevel("Main");
		Assert.True(TestHost.Until(() => L("started") != null && CLoadSlider.Instance().LoginTT != null), Log);
		Assert.Equal("view text", Text("ui_trans/trans_txt"));
		Assert.NotNull(GameObject.Find("ui_trans/trans_img").GetComponent<UITexture>().mainTexture);
		Assert.Equal(("kicked", "OK"), (Text("ui_alert_login/ui_noticeLb"), Text("ui_btnOk/ui_lblOK")));
		Click("ui_alert_login/ui_btnOk");
		Assert.Equal(true, L("alert_ok"));
		Assert.Null(GameObject.Find("ui_alert_login"));
		Assert.Equal("[ff0000]lua 报错啦[-] \n [ffff00]boom[-]", Text("ui_lua_error_win/ui_errorStr"));
		Click("ui_lua_error_win/ui_close_btn");
		Assert.Null(GameObject.Find("ui_lua_error_win"));
		Run("CLoginManager.getInstance():Destroy()");
		TestHost.Frames(1);
		Assert.Null(GameObject.Find("ui_trans"));
	}

	// The slider Lua opens at main keeps its progress (scaled, never going back) while the server's loading images
	// download silently; ShowTextureBg then shows one of them.
	[Fact]
	public void LoadSliderShowsProgressAndServerLoadingImage()
	{
		Prepare(Files, Local, Script("s = CLoadSlider.Instance() s:CreateLoadSliderUI() s:UpdateProgress(3, 4, 0.5) s:UpdateProgress(1, 4, 1)"));
		Application.LoadLevel("Main");
		Assert.True(TestHost.Until(() => GD("loadingTTNames") != null), Log);
		TestHost.Frames(2);
		Assert.Equal(string.Format("{0:P}", 0.375f), Text("ui_loadSlider/ui_loadLb"));
		Assert.Equal(0.375f, GameObject.Find("ui_loadSlider/ui_slider").GetComponent<UISlider>().value);
		var bg = GameObject.Find("ui_loadSlider/ui_bg").GetComponent<UITexture>();
		Assert.Null(bg.mainTexture);
		Assert.True(TestHost.Until(() => { Run("s:ShowTextureBg()"); return bg.mainTexture != null; }), Log);
		Run("s:CloseLoadSliderUI()");
		TestHost.Frames(1);
		Assert.Null(GameObject.Find("ui_loadSlider"));
	}

	// Lua unpacks a zip into a folder: entries resolving outside it are skipped, the zip is deleted afterwards.
	[Fact]
	public void UnpackFromLuaKeepsEntriesInsideTheRoot()
	{
		Prepare(Files, Local, Script("CUnpackManager.GetInstance():UnpackZip('" + P("t.zip") + "', '" + P("sub/") + "', function() unpacked = true end, true, true, true)"));
		using (var zip = ZipFile.Open(P("t.zip"), ZipArchiveMode.Create))
			foreach (string name in new[] { "in/ok.txt", "../evil.txt" })
				using (var w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(name);
		Application.LoadLevel("Main");
		Assert.True(TestHost.Until(() => L("unpacked") != null), Log);
		Assert.Equal("in/ok.txt", File.ReadAllText(P("sub/in/ok.txt")));
		Assert.False(File.Exists(P("evil.txt")) || File.Exists(P("t.zip")));
	}

	// The server list, group and notice addresses GlobalPath builds for Lua reach the server's answer files; an answer
	// asked for as an event reaches HandleEvent on a later frame.
	[Fact]
	public void GlobalPathLinksFromLuaReachTheServerLists()
	{
		Prepare(Files, Local, Script(@"CHTTPManager.GetHTTPLua(GlobalPath.ServerGroupLink('10', '1'), function(b) groups = b end)
	CHTTPManager.GetHTTPLua(GlobalPath.ServerDetailLink('1'), function(b) servers = b end)
	function HandleEvent(id, body) notice = id .. body end
	CHTTPManager.GetHTTPLua(GlobalPath.NoticeListLink('4', '1'), 'E_NOTICE')"));
		Application.LoadLevel("Main");
		Assert.True(TestHost.Until(() => L("groups and servers and notice") != null), Log);
		Assert.Contains("Group 1", (string)L("groups"));
		Assert.Contains("Local 1", (string)L("servers"));
		Assert.StartsWith("E_NOTICE[{\"title\":\"Notice\"", (string)L("notice"));
		Assert.Contains("/api/demo/server/serversw?chid=4&servertypeid=1&svncode=0 ", Log);
		Assert.Contains("/data/game_api/game_api_login_notice?t=1&p=4&s=1 ", Log);
	}

	// Re-login: a scene holding CLogin clears the singletons and the kept objects and loads "Main", which starts again.
	[Fact]
	public void ReLoginClearsSingletonsAndStartsMainAgain()
	{
		Prepare(Files, Local, Script("CEfxManager.getInstance()"));
		Engine.RegisterScene("ReLogin", () => new GameObject("ReLogin").AddComponent<CLogin>());
		Application.LoadLevel("Main");
		Assert.True(TestHost.Until(() => L("started") != null), Log);
		CLuaManager first = CLuaManager.m_instance;
		Application.LoadLevel("ReLogin");
		Assert.True(TestHost.Until(() => CLuaManager.m_instance != null && CLuaManager.m_instance != first && L("started") != null), Log);
		Assert.Equal((1, 1, 1), (Count("Main Camera"), Count("UI Root"), Count("PoolEffect")));
		Assert.Equal("version: 1. 1. 0", Text("UI Root/Container_Mask/ui_trans/trans_ver"));
	}

	// A finish function that starts an unpack while another waits: each zip goes to its own folder, one at a time.
	[Fact]
	public void UnpackStartedByAFinishFunctionRunsBeforeTheWaitingOne()
	{
		Prepare(Data, Zone("pkg"), Script(@"local function z(n, f) CUnpackManager.GetInstance():UnpackZip('" + P("") + @"' .. n .. '.zip', '" + P("") + @"' .. n .. '/', f, true, true, true) end
	local function f(n) return function() done = (done or '') .. n end end
	z('a', function() z('c', f('c')) f('a')() end)
	z('b', f('b'))"));
		foreach (string n in new[] { "a", "b", "c" })
			using (var zip = ZipFile.Open(P(n + ".zip"), ZipArchiveMode.Create))
			using (var w = new StreamWriter(zip.CreateEntry("x.txt").Open())) w.Write(n);
		Application.LoadLevel("Main");
		Assert.True(TestHost.Until(() => L("done") is string d && d.Length == 3), Log);
		Assert.Equal("acb", L("done"));
		foreach (string n in new[] { "a", "b", "c" })
			Assert.Equal((n, false), (File.ReadAllText(P(n + "/x.txt")), File.Exists(P(n + ".zip"))));
	}

	// The first package request is closed unanswered; the image's HEAD has no length, its first GET answers an error
	// page and later ones the whole image whatever the range: the start goes on and the image is whole. A Lua request to
	// no server ends with nil after its resends.
	[Fact]
	public void FailedRequestsAndErrorPagesEndAndLeaveWholeFiles()
	{
		var server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		new System.Threading.Thread(() => { try { Serve(server); } catch (Exception) { } }) { IsBackground = true }.Start();
		Prepare(Files, Areas("zone", Entry("a", "http://" + server.LocalEndpoint + "/")), Script(@"function HandleEvent(id, body) event = id .. tostring(body) end
	CHTTPManager.GetHTTPLua('http://127.0.0.1:1/', function(b) reply = tostring(b) end)
	CHTTPManager.GetHTTPLua('http://127.0.0.1:1/', 'E_DEAD')"));
		Directory.CreateDirectory(P("loading_img"));
		File.WriteAllText(P("loading_img/1.jpg"), "whole");
		try
		{
			Application.LoadLevel("Main");
			Assert.True(TestHost.Until(() => GD("loadingTTNames") != null && L("reply and event") != null, 20), Log);
			Assert.Equal("whole image", File.ReadAllText(P("loading_img/1.jpg")));
			Assert.Equal(("nil", "E_DEADnil"), (L("reply"), L("event")));
			Assert.Contains("Check firstPublish fail", Log);
		}
		finally { server.Stop(); }

		// An api that never answers: after its resends the start stops at the game name, without an error.
		Prepare(Files, Areas("zone", Entry("a", "http://127.0.0.1:1/")), serve: false);
		Application.LoadLevel("Main");
		Assert.True(TestHost.Until(() => Log.Contains("Game Name Fail"), 20), Log);
		Assert.DoesNotContain("NullReferenceException", Log);
	}

	static void Serve(TcpListener server)
	{
		for (int gets = 0; ; )
		{
			using TcpClient client = server.AcceptTcpClient();
			var reader = new StreamReader(client.GetStream());
			string[] line = reader.ReadLine().Split(' ');
			string h, path = line[1].Split('?')[0];
			int length = 0;
			while ((h = reader.ReadLine()) != "")
				if (h.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(h.Substring(15));
			reader.Read(new char[length], 0, length);
			if (path.EndsWith("first_package/")) continue;
			bool image = path == "/demo/loading_img/1.jpg", head = line[0] == "HEAD";
			string body = path.EndsWith("game_code") ? "demo" : path.EndsWith("/server/load") ? "{\"status\":\"0\",\"hotfix\":\"0\"}"
				: path == "/loading/" ? "1" : image && !head && ++gets > 1 ? "whole image" : null;
			string status = body != null || image && head ? "200 OK" : "404 Not Found";
			body = body ?? "not found";
			client.GetStream().Write(System.Text.Encoding.UTF8.GetBytes("HTTP/1.1 " + status + "\r\nConnection: close\r\n"
				+ (head ? "\r\n" : "Content-Length: " + body.Length + "\r\n\r\n" + body)));
		}
	}
}
