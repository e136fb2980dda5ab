/*
 * Drives UI components and the Lua bindings on a bare stage with no start-up run. Start resets the
 * host, copies the UI test assets into the persistent assets folder, writes a Lua main that
 * records every HandleEvent call into the table ev, and runs it through CLuaManager. Each test
 * then sends messages to named objects, steps frames through TestHost and reads Lua globals back
 * with Get, Events and Take. Lua, Get, Events and Take use the Lua state Start set up, so Start
 * (or Open, which calls it) must run first; EditorTools needs no Lua and calls only
 * TestHost.Fresh.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

// JOBS 29-35 (issue 9): the UI manager, relays, labels, carousel, skill buttons, tools; issue 10: bindings from Lua.
public class UITests
{
	/// <summary>
	/// Resolved against Application.dataPath; with dataPath at the repo's Assets folder, as
	/// TestHost.Fresh sets it, this is the repo's tests/data/ui folder.
	/// </summary>
	static readonly string Data = Path.Combine(Application.dataPath, "../tests/data/ui/");

	// Scene "Main" without CMainProgram (no start-up run); the Lua script (persistent lua/main.lua) records HandleEvent.
	static CLuaManager Start(string script)
	{
		// Fresh deletes and recreates the persistent folder, so the assets and main.lua written
		// below always land in an empty folder.
		TestHost.Fresh();
		// Dropping the UI manager singleton and the resource manager keeps views and loaded
		// bundles of a previous test from being found again.
		CMonUIManager.g_instance = null;
		CResourceManager.RemoveInstance();
		HostScene.BuildStage();
		Directory.CreateDirectory(TestHost.Persist + "/lua");
		Directory.CreateDirectory(TestHost.Persist + "/assets");
		// Directory.GetFiles returns only top-level files, so subfolders of Data are not copied;
		// every file lands flat in assets.
		foreach (string f in Directory.GetFiles(Data)) File.Copy(f, TestHost.Persist + "/assets/" + Path.GetFileName(f));
		// HandleEvent tries to join the data's target key and view name inside pcall; when d lacks
		// them or is nil the concatenation fails and tostring(d) is recorded. For example, an
		// ALERT_SHOW event with an empty target key on ui_alert_login gives
		// "ALERT_SHOW//ui_alert_login". last keeps the raw data so tests can read its fields
		// afterwards.
		File.WriteAllText(TestHost.Persist + "/lua/main.lua", @"
ev = {}
function HandleEvent(id, d)
	local ok, s = pcall(function() return d.m_strTargetKey .. '/' .. d.m_strViewName end)
	ev[#ev + 1] = id .. '/' .. (ok and s or tostring(d))
	last = d
end
function main() " + script + @" end");
		// The tests read globals set by the script right after Start returns, which relies on
		// InitLua having run main by then.
		var m = CLuaManager.getInstance();
		m.InitLua("main");
		return m;
	}

	/// <summary>
	/// Lua numbers come back as double, which is why counts are compared with 1.0, 2.0 and so on.
	/// </summary>
	static object Lua(string code) => CLuaManager.getInstance().m_luaState.doString(code);
	static object Get(string expr) => Lua("return " + expr);
	static string Events() => (string)Get("table.concat(ev, ',')");
	/// <summary>
	/// Returns the events recorded so far and empties ev, so each later check sees only what
	/// happened since this call.
	/// </summary>
	static string Take()
	{
		string s = Events();
		Lua("ev = {}");
		return s;
	}

	[Fact]
	public void ViewsManager()
	{
		// closeUI leaves the alert in place under its container but inactive, which the asserts
		// below check; createUI loads asynchronously, so it is only looked up after waiting.
		Start(@"
ui = CMonUIManager.getInstance()
alert = ui:createUIByResource('ui_alert_login', 'ui_alert_login', 'Container_Alert', 'ALERT_SHOW')
ui:setValue('ui_noticeLb', 'ui_alert_login', 'UILabel', 'text', 'hello')
text = ui:getComponent('ui_noticeLb', 'ui_alert_login', 'UILabel').text
ui:closeUI('ui_alert_login', 'ui_alert_login', 'ALERT_CLOSE')
CResourceManager.GetInstance():PermitLoad(true)
ui:createUI('ui_testView', 'ui_testView', 'Container_Float', 'VIEW_SHOW')");
		Assert.Equal("hello", Get("text"));
		var alert = (GameObject)Get("alert");
		Assert.Equal("Container_Alert", alert.transform.parent.name);
		Assert.False(alert.activeSelf);
		// PermitLoad(true) lets the asynchronous load go on; the view's child is polled for up to
		// 5 s rather than read at once.
		Assert.True(TestHost.Until(() => Get("ui:getGameObject('ui_ok', 'ui_testView')") != null, 5));
		Assert.Equal("Container_Float", GameObject.Find("ui_testView").transform.parent.name);
		Lua(@"ui:setValue('ui_ok', 'ui_testView', 'UIButton', 'btnKey', 'k1')
ui:setValue('ui_icon', 'ui_testView', 'UISprite', 'spriteName', 'icon_a')
ui:setValue('ui_icon', 'ui_testView', 'UISprite', 'alpha', 0.25)
ui:destoryUI('ui_testView', nil, 'VIEW_GONE')");
		Assert.Equal("k1", C<UIButton>("ui_ok").btnKey);
		Assert.Equal("icon_a 0.25", C<UISprite>("ui_icon").spriteName + " " + C<UISprite>("ui_icon").alpha);
		// The events show that destoryUI reports VIEW_GONE at once, while the object itself is
		// still found until the next frame.
		Assert.Equal("ALERT_SHOW//ui_alert_login,ALERT_CLOSE//ui_alert_login,VIEW_SHOW//ui_testView,VIEW_GONE//ui_testView", Events());
		TestHost.Frames(1);
		Assert.Null(Get("ui:getGameObject('ui_testView', 'ui_testView')"));
		// a view named without the "ui_" prefix is found again: shown, and reused by the next create
		Lua("ev = {} b1 = ui:createUIByResource('ui_alert_login', 'alert_b', 'Container_Alert', 'B_SHOW') b2 = ui:createUIByResource('ui_alert_login', 'alert_b', nil, 'B_SHOW')");
		// The second call passes no container and still returns the same object, so the manager
		// reuses the existing view instead of building a new one.
		Assert.Same(Get("b1"), Get("b2"));
		Assert.Equal("B_SHOW//alert_b,B_SHOW//alert_b", Events());
	}

	// A view created by Lua from its bundle; the fields a test sets before the next frame stand for the prefab's settings.
	static GameObject Open(string view)
	{
		Start("CResourceManager.GetInstance():PermitLoad(true) CMonUIManager.getInstance():createUI('" + view + "', '" + view + "')");
		Assert.True(TestHost.Until(() => GameObject.Find(view) != null, 5));
		return GameObject.Find(view);
	}

	static void Relays()
	{
		Open("ui_relays");
		// The wait tip stays off so it cannot appear during the relay tests; TimedRelays switches
		// it back on to test it.
		C<CDelayTips>("ui_delay").enabled = false;
	}

	/// <summary>
	/// Both helpers look objects up by name only, so every object named in these tests must be
	/// unique in the scene.
	/// </summary>
	static T C<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	static void Send(string name, string msg, object arg = null) => GameObject.Find(name).SendMessage(msg, arg);

	[Fact]
	public void PressRelays()
	{
		Relays();
		var press = C<CPress>("ui_press");
		// At 60 frames a second, pressTime 0.5 s is 30 frames: the 40-frame hold below gives PRESS
		// START and END, the 5-frame hold gives only CLICK.
		press.pressEventID = "PRESS"; press.clickEventID = "CLICK"; press.pressTime = 0.5f;
		var lp = C<CLongPress>("ui_long");
		// Duration 0.5 s is again 30 frames; the 40-frame hold gives START, ING and END.
		lp.EventID = "LONG"; lp.Duration = 0.5f;
		var cont = C<CContinuePress>("ui_cont");
		cont.pressEventID = "CONT"; cont.firstTime = 0.5f; cont.overTime = 0.75f; cont.secondntTime = 0.25f;
		var voice = C<CPressRecVoice>("ui_voice");
		voice.pressEventID = "VOICE"; voice.clickEventID = "VCLICK"; voice.gestureEventID = "GESTURE"; voice.maxTime = 0.5f;
		TestHost.Frames(1);

		// The first hold lasts longer than pressTime and the second shorter, so the events below
		// separate a long press from a click.
		Send("ui_press", "OnPress", true); TestHost.Frames(40); Send("ui_press", "OnPress", false);
		Send("ui_press", "OnPress", true); TestHost.Frames(5); Send("ui_press", "OnPress", false);
		Send("ui_long", "OnPress", true); TestHost.Frames(40); Send("ui_long", "OnPress", false);
		Assert.Equal("PRESS/START/ui_press,PRESS/END/ui_press,CLICK/CLICK/ui_press,LONG/START/ui_long,LONG/ING/ui_long,LONG/END/ui_long", Take());
		// repeats at 0.5 s, then (after 0.75 s) every 0.25 s
		Send("ui_cont", "OnPress", true); TestHost.Frames(84); Send("ui_cont", "OnPress", false);
		// 84 frames are 1.4 s of holding; the hold yields four START events and the release one
		// END.
		Assert.Equal("CONT/START/ui_cont,CONT/START/ui_cont,CONT/START/ui_cont,CONT/START/ui_cont,CONT/END/ui_cont", Take());
		// hold to record: a finger sliding up over 80 px and back, release; then a hold past maxTime
		Input.SetTouches(new Touch(0, new Vector2(100, 100), TouchPhase.Began));
		Send("ui_voice", "OnPress", true); TestHost.Frames(10);
		Input.SetTouches(new Touch(0, new Vector2(100, 100), TouchPhase.Began)); TestHost.Frames(1);
		// The finger moves from y 100 to 200, 100 px up and past the 80 px mark, which gives
		// GESTURE/1; back at 150 it is only 50 px up, which gives GESTURE/0.
		Input.SetTouches(new Touch(0, new Vector2(100, 200), TouchPhase.Moved)); TestHost.Frames(1);
		Input.SetTouches(new Touch(0, new Vector2(100, 150), TouchPhase.Moved)); TestHost.Frames(1);
		Input.SetTouches(new Touch(0, new Vector2(100, 150), TouchPhase.Ended)); TestHost.Frames(1);
		// This first hold lasts about 14 frames, under maxTime, so it ends with END and no SEND.
		Send("ui_voice", "OnPress", false);
		Input.SetTouches(new Touch(0, new Vector2(100, 100), TouchPhase.Began));
		// 45 frames are 0.75 s, past maxTime 0.5 s, so this hold sends VOICE/SEND before END; the
		// 2-frame press after it is reported as VCLICK.
		Send("ui_voice", "OnPress", true); TestHost.Frames(45);
		Send("ui_voice", "OnPress", false);
		Send("ui_voice", "OnPress", true); TestHost.Frames(2); Send("ui_voice", "OnPress", false);
		// Clears the touch list so later frames and later tests see no finger down.
		Input.SetTouches();
		Assert.Equal("VOICE/START/ui_voice,GESTURE/1/ui_voice,GESTURE/0/ui_voice,VOICE/END/ui_voice,VOICE/START/ui_voice,VOICE/SEND/ui_voice,VOICE/END/ui_voice,VCLICK/CLICK/ui_voice", Take());
	}

	[Fact]
	public void ClickRelays()
	{
		Relays();
		// interval_time 0.5 s is 30 frames: of the two clicks in one frame only the first passes,
		// and the click after 31 frames passes again, giving two IV events.
		Lua("local iv = CMonUIManager.getInstance():getComponent('ui_interval', 'ui_relays', 'CButtonInterval') iv.eventID = 'IV' iv.targetKey = 'k' iv.interval_time = 0.5");
		var se = C<CSendEvent>("ui_send");
		se.eventID = "SEND"; se.targetKey = "s";
		var pos = C<CSendPosEvent>("ui_pos");
		pos.eventID = "POS"; pos.targetKey = "p";
		var link = C<UILabel>("ui_link");
		link.text = "[url=u1]ab[/url]cd";
		TestHost.Frames(1);

		Send("ui_interval", "OnClick"); Send("ui_interval", "OnClick"); TestHost.Frames(31); Send("ui_interval", "OnClick");
		// With triggerByThis off, the second click adds nothing to the events; only one SEND/s is
		// expected.
		Send("ui_send", "OnClick"); se.triggerByThis = false; Send("ui_send", "OnClick");
		// 16 px font: glyphs 8 px wide, the centred label 32 px wide; "a" is at x -16..-8
		UICamera.lastWorldPosition = link.transform.TransformPoint(new Vector3(-12, 0, 0)); Send("ui_link", "OnClick");
		// x 4 falls on "c", inside "cd" at 0..16 and outside the url span, so this click sends no
		// LINK_EVENT.
		UICamera.lastWorldPosition = link.transform.TransformPoint(new Vector3(4, 0, 0)); Send("ui_link", "OnClick");
		Assert.Equal("IV/k/ui_interval,IV/k/ui_interval,SEND/s/ui_send,LINK_EVENT/u1/ui_link", Take());
		// the touch-down position is kept for the click, which is queued for the next LateUpdate
		Input.SetTouches(new Touch(0, new Vector2(30, 40), TouchPhase.Began)); TestHost.Frames(1);
		Input.SetTouches();
		Send("ui_pos", "OnClick");
		Send("ui_pos", "OnClick");
		// Both clicks are still queued here; nothing reaches Lua until the Lua manager's update
		// runs.
		Assert.Equal("", Events());
		CLuaManager.getInstance().OnUpdate();
		Assert.Equal("POS", Get("ev[1]:sub(1, 3)"));
		// The two clicks sent in one frame reach Lua as a single event.
		Assert.Equal(1.0, Get("#ev"));
		// last holds the touch-down position 30,40 as its first item and the target key p as its
		// second.
		Assert.Equal("30,40,p", Get("string.format('%g,%g,%s', last[0].x, last[0].y, last[1])"));
	}

	[Fact]
	public void TimedRelays()
	{
		Relays();
		Lua(@"local t = CMonUIManager.getInstance():getComponent('ui_timer', 'ui_relays', 'CAnimTimer')
			t.time = 0.5; t.eventID = 'TIMER'; t.targetKey = 'tk'
			t:Trigger()
			running = t:IsRunning()");
		Assert.True((bool)Get("running"));
		// time 0.5 s is 30 frames: after 25 frames (about 0.42 s) nothing has fired, after 35
		// (about 0.58 s) TIMER has.
		TestHost.Frames(25);
		Assert.Equal("", Events());
		TestHost.Frames(10);
		Assert.Equal("TIMER/tk/ui_timer", Take());

		var clip = new CClipEvent("hit", "CLIP", -1f) { m_strParamSet = new[] { "a", "b" } };
		// The clip is fired twice before the update, yet only one CLIP event reaches Lua and
		// m_fRateTrigger reads 0 afterwards.
		clip.CallEvent("u9");
		clip.CallEvent("u9");
		Assert.True(clip.IsTriggered);
		CLuaManager.getInstance().OnUpdate();
		Assert.Equal(0f, clip.m_fRateTrigger);
		Assert.Equal(1.0, Get("#ev"));
		// The record carries the uid given to CallEvent and, at index 1, the second of the two
		// parameters, "b".
		Assert.Equal("CLIP u9 b", Get("ev[1]:sub(1, 4) .. ' ' .. last.uid .. ' ' .. last.ParamSe[1]"));

		// the wait tip shows 3 s after enabling when no HTTP answer came, and goes when its fade ends
		CHTTPManager.receiveHttp = false;
		C<CDelayTips>("ui_delay").enabled = true;
		// 170 frames are about 2.83 s, under the 3 s wait, so no tip yet; 12 frames later, about
		// 3.03 s, it is shown under Container_Mask, and 62 frames after that it is gone.
		TestHost.Frames(170);
		Assert.Null(GameObject.Find("ui_delayTips"));
		TestHost.Frames(12);
		Assert.Equal("Container_Mask", GameObject.Find("ui_delayTips").transform.parent.name);
		Assert.NotNull(GameObject.Find("ui_delayTips/ui_tips"));
		TestHost.Frames(62);
		Assert.Null(GameObject.Find("ui_delayTips"));
	}

	static CAvatar Avatar(string uid, float x)
	{
		// Places the avatar at x with y 1 and z 10 and registers it under uid, so damage numbers
		// can be added by that uid.
		var a = new GameObject("ava" + uid).AddComponent<CAvatar>();
		a.transform.position = new Vector3(x, 1, 10);
		CAvatarManager.getInstance().RegisterAvatar(uid, a);
		return a;
	}

	[Fact]
	public void FloatDamage()
	{
		Start("CResourceManager.GetInstance():PermitLoad(true) CFloatDamage.CreateUI()");
		// Clears avatars registered by earlier tests; avatar "1" becomes myself at x 0 and avatar
		// "2" another at x 2.
		CAvatarManager.RemoveInstance();
		Assert.True(TestHost.Until(() => CFloatDamage.GetInstance() != null, 5));
		var dmg = CFloatDamage.GetInstance();
		Assert.Equal("Container_Game", dmg.transform.parent.name);
		CAvatarManager.getInstance().SetMyself(Avatar("1", 0));
		Avatar("2", 2);
		TestHost.Frames(20);
		// the shipped view names its six fonts, which load from the shipped bundles
		Assert.All(new[] { "green", "red", "yellow", "pet", "purple", "crit" }, k => Assert.IsType<UIFont>(CPoolManager.GetInstance().GetDontDestroyObj("ui_dmg_font_" + k)));
		Lua("local f = CFloatDamage.GetInstance() f:Add('2', 123, 0, '1') f:Add('1', 50, 2, '2') f:Add('1', 30, 16, '2')");
		TestHost.Frames(30);
		// a hit shows at once, queued ones one a frame, newest first
		var t = new Transform[3];
		// Child 0 is skipped; the damage labels are read from child 1 on.
		for (int i = 0; i < 3; i++) t[i] = dmg.transform.GetChild(i + 1);
		Assert.Equal("123,A30,A50", string.Join(",", Array.ConvertAll(t, x => x.GetComponent<UILabel>().text)));
		// The third number, shown in the crit font, uses the larger font size 40.
		Assert.Equal(40, t[2].GetComponent<UILabel>().fontSize);
		Assert.Equal("yellow,green,crit", string.Join(",", Array.ConvertAll(t, x => x.GetComponent<UILabel>().ambigiousFont.name.Substring(12))));
		float y0 = t[0].localPosition.y, y2 = t[2].localPosition.y, x0 = t[0].localPosition.x;
		TestHost.Frames(15);
		// numbers on others sink along the offset curve, those on me rise
		Assert.Equal(-(dmg.offsetCurveCommon.Evaluate(0.75f) - dmg.offsetCurveCommon.Evaluate(0.5f)), t[0].localPosition.y - y0, 2);
		Assert.Equal(x0, t[0].localPosition.x);
		Assert.True(t[2].localPosition.y > y2);
		Assert.Equal(1f, t[0].localScale.x, 3);
		// After 65 frames in all every label is switched off, and the component disables itself
		// while nothing is showing.
		TestHost.Frames(20);
		Assert.All(t, x => Assert.False(x.GetComponent<UILabel>().enabled));
		Assert.False(dmg.enabled);
		Lua("CFloatDamage.GetInstance():Add('2', 0, 0, '1') CFloatDamage.GetInstance():Add('2', 7, 8, '1')");
		// The child count stays 4, so the new hits reuse the existing labels; a value of 0 shows
		// as "B".
		Assert.Equal(4, dmg.transform.childCount);
		Assert.Equal("B", t[2].GetComponent<UILabel>().text);
		Assert.True(dmg.enabled);
		// a hallow number moves along z; a normal one shown beside it keeps its own z
		TestHost.Frames(20);
		Assert.Equal("7", t[1].GetComponent<UILabel>().text);
		Assert.True(t[1].localPosition.z > 1);
		Assert.Equal(0f, t[2].localPosition.z, 3);
		// a burst fills the queue with spare records; the avatar leaves, and hits still come for it
		string error = null;
		Application.logMessageReceived += (m, s, type) => { if (type == LogType.Exception) error = m; };
		// 72 hits fill the queue before one frame runs, then 74 more after a Clear; the avatar is
		// then removed while hits keep coming for it. The handler records any logged exception so
		// the test can require none.
		Lua("f = CFloatDamage.GetInstance() f:Clear() for i = 1, 72 do f:Add('2', i, 0, '1') end");
		TestHost.Frames(1);
		Lua("f:Add('2', 1, 0, '1') f:Clear() for i = 1, 74 do f:Add('2', i, 0, '1') end");
		CAvatarManager.getInstance().RemoveAvatar("2");
		TestHost.Frames(1);
		Lua("f:Add('2', 1, 0, '1') f:Add('2', 2, 0, '1')");
		// After 75 frames all queued numbers have played out and the component is off again.
		TestHost.Frames(75);
		Assert.Null(error);
		Assert.False(dmg.enabled);
	}

	[Fact]
	public void Labels()
	{
		Open("ui_labels");
		C<CUILabelMix>("ui_mix").faceOrgObj = GameObject.Find("ui_face");
		var chat = C<CChatManager>("ui_chat");
		chat.mLabel = C<UILabel>("ui_chatLb");
		chat.mLabelTemp = C<UILabel>("ui_chatTemp");
		TestHost.Frames(1);
		Lua(@"local ui = CMonUIManager.getInstance()
local tween = ui:getComponent('ui_tween', 'ui_labels', 'CLabelTween')
tween.prefix = 'x'; tween.suffix = '%'; tween.targetValue = 100
tween:PlayTween()
local mix = ui:getComponent('ui_mix', 'ui_labels', 'UILabel')
mix.width = 100
mix.text = 'hi#12&abcdefghij#5&'
ui:getComponent('ui_mix', 'ui_labels', 'CUILabelMix'):ApplyTurnMix()
local chat = ui:getComponent('ui_chat', 'ui_labels', 'CChatManager')
local out = ui:getComponent('ui_chatOut', 'ui_labels', 'UILabel')
pos1 = chat:UpdateChatMsg('hello#$3#world', out, 200) text1 = out.text
pos2 = chat:UpdateChatMsg('hello#$3#world', out, 100) text2 = out.text
pos3 = chat:UpdateChatMsg('ab#$3#cdefghijklmnopqrstuvwxyz#$4', out, 100)");
		// 16 px font, 8 px glyphs: a 22 px face takes 3 filler commas; the second face wraps to line 2
		Assert.Equal("hi[ffffff00],,,[-]abcdefghij[ffffff00],,,[-]", C<UILabel>("ui_mix").text);
		// Only active sprites count as faces; faces from an earlier layout that are switched off
		// are left out.
		var faces = Array.FindAll(C<UILabel>("ui_mix").GetComponentsInChildren<UISprite>(), f => f.gameObject.activeSelf);
		Assert.Equal("proIcon_12 16,-16 proIcon_5 24,-32", string.Join(" ", Array.ConvertAll(faces, f => f.spriteName + " " + f.transform.localPosition.x + "," + f.transform.localPosition.y)));
		// a face is 8 "0"s (64 px); positions are face centres, '|' starts a line, widths follow '&'
		Assert.Equal("72,0,3&144", Get("pos1"));
		// At width 200 all fits on one line: "hello" is 40 px, so the 64 px face centres at 40 +
		// 32 = 72; the line is 40 + 64 + 40 = 144 px wide.
		Assert.Equal("hello[ffffff00]00000000[-]world", Get("text1"));
		// At width 100 the face would end at 104 px, so it wraps; the lines are 40 px ("hello"),
		// 96 px (face 64 plus "worl" 32) and 8 px ("d").
		Assert.Equal("|32,-60,3|&40,96,8", Get("pos2"));
		Assert.Equal("hello\n[ffffff00]00000000[-]worl\nd", Get("text2"));
		// text after a face wrapping to three lines: a separator and a width for each line
		Assert.Equal("48,0,3|||32,-180,4&96,96,80,64", Get("pos3"));
		// an emoticon symbol that wraps counts one line; the faces of the last text are destroyed
		var font = new GameObject("symbols").AddComponent<UIFont>();
		font.symbols.Add(new BMSymbol { sequence = ":)", advance = 16 });
		C<UILabel>("ui_mix").ambigiousFont = font;
		Lua("local ui = CMonUIManager.getInstance() ui:getComponent('ui_mix', 'ui_labels', 'UILabel').text = 'abcdefghijk:)#5&' ui:getComponent('ui_mix', 'ui_labels', 'CUILabelMix'):ApplyTurnMix()");
		var culture = CultureInfo.CurrentCulture;
		// The tween is run under a comma decimal separator; the check below requires that the
		// string target "12.5" still ends as 12.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE"); // a comma decimal separator
		try
		{
			// 31 frames (about 0.52 s) show the midpoint 50; 66 frames (about 1.1 s) show the
			// target 100.
			TestHost.Frames(31);
			Assert.Equal("x50%", C<UILabel>("ui_tween").text);
			TestHost.Frames(35);
			Assert.Equal("x100%", C<UILabel>("ui_tween").text);
			Lua("local tween = CMonUIManager.getInstance():getComponent('ui_tween', 'ui_labels', 'CLabelTween') tween.targetValueStr = '12.5' tween:PlayTween()");
			TestHost.Frames(65);
			Assert.Equal("x12%", C<UILabel>("ui_tween").text);
		}
		finally { CultureInfo.CurrentCulture = culture; }
		// Searching inactive sprites too finds a single face, so the faces of the earlier layouts
		// have been destroyed.
		var face = Assert.Single(C<UILabel>("ui_mix").GetComponentsInChildren<UISprite>(true));
		Assert.Equal("proIcon_5 16,-32", face.spriteName + " " + face.transform.localPosition.x + "," + face.transform.localPosition.y);
	}

	static AnimationCurve Loop(AnimationCurve c)
	{
		// Looping both ends lets curve positions outside 0..1 repeat, so items that move past one
		// end come back at the other.
		c.preWrapMode = c.postWrapMode = WrapMode.Loop;
		return c;
	}

	[Fact]
	public void Carousel()
	{
		var sv = Open("ui_enhance").GetComponent<CEnhanceScrollView>();
		// x runs linearly from -1 to 1, y stays 0, and scale peaks at 1 in the middle and falls to
		// 0.5 at both ends.
		sv.xCurve = Loop(AnimationCurve.Linear(0, -1, 1, 1));
		sv.yCurve = Loop(AnimationCurve.Linear(0, 0, 1, 0));
		sv.scaleCurve = Loop(new AnimationCurve(new Keyframe(0, 0.5f), new Keyframe(0.5f, 1), new Keyframe(1, 0.5f)));
		sv.cellWidth = 150; sv.xPositionOffSetValue = 0; sv.yFixedPositionValue = 0;
		var items = new CMyNGUIEnhanceItem[3];
		for (int i = 0; i < 3; i++)
		{
			items[i] = C<CMyNGUIEnhanceItem>("ui_item" + i);
			items[i].eventID = "ITEM"; items[i].targetKey = "k" + i;
			// The drag controller's ray only hits the Back2d layer, so the items are moved onto
			// it.
			items[i].gameObject.layer = LayerMask.NameToLayer("Back2d");
		}
		GameObject.Find("UICamera").transform.position = new Vector3(0, 0, -10);
		Lua("CEnhanceScrollView.GetInstance:scaleRate(1, 1, 1)");
		TestHost.Frames(1);
		Action<float, float, float> at = (a, b, c) =>
		{
			Assert.Equal(a, items[0].transform.localPosition.x, 0.1f);
			Assert.Equal(b, items[1].transform.localPosition.x, 0.1f);
			Assert.Equal(c, items[2].transform.localPosition.x, 0.1f);
		};
		// three items 450 px wide in all; startCenterIndex 0 puts item 0 in the centre
		at(0, 300, -300);
		// The centre item has full scale, depth 5 and white colour; the others are smaller, lower
		// and gray.
		Assert.Equal(1f, items[0].transform.localScale.x, 3);
		Assert.Equal(0.6296f, items[1].transform.localScale.x, 3);
		Assert.Equal("5,1,0", string.Join(",", Array.ConvertAll(items, x => x.GetComponent<UIWidget>().depth)));
		Assert.Equal(Color.white, items[0].GetComponent<UIWidget>().color);
		Assert.Equal(Color.gray, items[1].GetComponent<UIWidget>().color);
		Send("ui_item1", "OnClick");
		// After 6 frames item 1 is on its way, at 150; its ITEM event comes only once it has
		// reached the centre.
		TestHost.Frames(6);
		Assert.Equal(150f, items[1].transform.localPosition.x, 1f);
		Assert.Equal("", Events());
		TestHost.Frames(8);
		at(-300, 0, 300);
		Assert.Equal(Color.white, items[1].GetComponent<UIWidget>().color);
		Assert.Equal(Color.gray, items[0].GetComponent<UIWidget>().color);
		// The right button moves one step, bringing item 2 to the centre.
		Lua("CEnhanceScrollView.GetInstance:OnBtnRightClick()");
		TestHost.Frames(14);
		at(300, -300, 0);
		// a drag moves at once (0.001 per pixel); on release it settles on the nearest item
		Send("ui_item0", "OnDrag", new Vector2(-250, 0));
		at(75, 375, -225);
		Send("ui_item0", "OnPress", false);
		TestHost.Frames(14);
		at(0, 300, -300);
		// a touch drag on the centre item through the drag controller (UI camera ray on layer Back2d)
		Input.SetTouches(new Touch(0, new Vector2(640, 360), TouchPhase.Began)); TestHost.Frames(1);
		Input.SetTouches(new Touch(0, new Vector2(890, 360), TouchPhase.Moved, new Vector2(250, 0))); TestHost.Frames(1);
		// A 250 px drag shifts each item by 225: item 0 goes from 0 to 225, item 2 from -300 to
		// -75, and item 1, passing 450, wraps from 525 to -375.
		at(225, -375, -75);
		Input.SetTouches(new Touch(0, new Vector2(890, 360), TouchPhase.Ended)); TestHost.Frames(15);
		Input.SetTouches();
		// On release the carousel settles on item 2, the item nearest the centre, and sends its
		// ITEM event.
		at(300, -300, 0);
		Assert.Equal("ITEM/k1/ui_item1,ITEM/k2/ui_item2,ITEM/k0/ui_item0,ITEM/k2/ui_item2", Events());
		// with a horizontal offset, a tap on the item left of centre brings that item to the centre
		sv.xPositionOffSetValue = 400;
		Send("ui_item2", "OnDrag", new Vector2(10, 0));
		Send("ui_item2", "OnPress", false);
		TestHost.Frames(14);
		// A small drag and release re-settle with every position shifted by the 400 offset, item 2
		// centred at 400.
		at(700, 100, 400);
		Send("ui_item1", "OnClick");
		TestHost.Frames(14);
		// Item 1 at 100 is left of centre; clicking it moves it to 400.
		at(100, 400, 700);
	}

	[Fact]
	public void SkillButtonsAndCooldown()
	{
		Open("ui_skill");
		var cd = C<CDManager>("ui_cd");
		var lbl = C<UILabel>("ui_cdNum");
		cd.lblNum = lbl;
		cd.sliderGameObject = GameObject.Find("ui_cdSlider");
		TestHost.Frames(1);
		Lua(@"local ui = CMonUIManager.getInstance()
local sk = ui:getComponent('ui_skill', 'ui_skill', 'UISkillButtonSystem')
sk:AddBtnEvents(2)
sk.EventCall_SkillBtn_Press = function(n) ev[#ev + 1] = 'press ' .. n end
sk.EventCall_SkillBtn_PressRelease = function(n) ev[#ev + 1] = 'release ' .. n end
local cd = ui:getComponent('ui_cd', 'ui_skill', 'CDManager')
cd.cdTime = 2500; cd.isShowNum = true; cd.isSlider = true; cd.sendEvent = true; cd.parame = 'skill3'
cd:Reset()");
		// Each button call reports the button's object name to the Lua function set for it.
		Send("ui_btn2", "OnPress", true); Send("ui_btn2", "OnPress", false); Send("ui_btn1", "OnPress", true);
		Assert.Equal("press ui_btn2,release ui_btn2,press ui_btn1", Take());
		TestHost.Frames(30);
		Assert.Equal("2", lbl.text);
		// cdTime 2500 is read as 2.5 s, as the slider shows: after 30 frames (0.5 s) 2.0 s remain,
		// shown as "2", and 2.0 / 2.5 is 0.8.
		Assert.Equal(0.8f, C<UISlider>("ui_cdSlider").value, 3);
		TestHost.Frames(110);
		Assert.Equal("0", lbl.text);
		Assert.True(lbl.enabled);
		// At 140 frames (about 2.33 s) the label reads "0" and is still on; at 170 frames the
		// label, slider, sprite and component are all off.
		TestHost.Frames(30);
		Assert.False(lbl.enabled || C<UISlider>("ui_cdSlider").enabled || C<UISprite>("ui_cdSlider").enabled || cd.enabled);
		CLuaManager.getInstance().OnUpdate();
		// sendEvent sends FIGHT_CD_OVER with parame as its target key, delivered on the Lua
		// manager's update.
		Assert.Equal("FIGHT_CD_OVER/skill3", Events());
	}

	[Fact]
	public void ToolsFromLua()
	{
		var view = Open("ui_testView");
		var title = C<UILabel>("ui_title");
		title.color = new Color(1, 0.5f, 0, 0.5f);
		Directory.CreateDirectory(TestHost.Persist + "/old/sub");
		using (var z = ZipFile.Open(TestHost.Persist + "/t.zip", ZipArchiveMode.Create)) { z.CreateEntry("a.txt"); z.CreateEntry("d/"); z.CreateEntry("d/b.txt"); }
		Lua(@"go = CMonUIManager.getInstance():getGameObject('ui_testView', 'ui_testView')
g = CGray.getInstance()
g:SetGray(go, '336699')
local b = Bezier({x = 0, y = 0, z = 0}, {x = 1, y = 2, z = 0}, {x = 2, y = 2, z = 0}, {x = 3, y = 0, z = 0})
local p = b:GetPointAtTime(0.5)
local d = CMathX.Direction({x = 0, y = 0, z = 0}, {x = 3, y = 4, z = 0})
local e = CMathX.GetEualrAngleFormDirection({x = 1, y = 0, z = 0})
math1 = string.format('%g %g %g %g %g %g %g', p.x, p.y, CMathX.Distance({x = 0, y = 0, z = 0}, {x = 3, y = 4, z = 0}), d.x, d.y, e.y, CMathX.Abs(-2))
files = Util.GetZipFilenum(GlobalPath.PATH_ASSETBUNDLE .. '../t.zip')
ms = Util.getMs()
Util.DeleteDirectory(GlobalPath.PATH_ASSETBUNDLE .. '../old', true)
Util.ChangeLayer(go, 'Back2d')
local f = CWordFilter.getInstance()
f:Init('bad|worse|ba')
words = f:Filter('a bad worse bath') .. (f:HasWord('good') and ' yes' or ' no')");
		// SetGray takes the hex colour 336699, 0x33, 0x66 and 0x99 out of 255 being 0.2, 0.4 and
		// 0.6, and keeps the label's alpha 0.5.
		Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 0.5f), title.color);
		// The cubic Bezier at t 0.5 weighs the points 1/8, 3/8, 3/8, 1/8, giving x 1.5 and y 1.5;
		// the 3-4-5 triangle gives distance 5 and direction 0.6, 0.8; direction +x gives a y angle
		// of 90.
		Assert.Equal("1.5 1.5 5 0.6 0.8 90 2", Get("math1"));
		// The zip holds a.txt, the folder entry d/ and d/b.txt; the count is 2, so the folder
		// entry is not counted.
		Assert.Equal(2.0, Get("files"));
		Assert.False(Directory.Exists(TestHost.Persist + "/old"));
		// ms was read before this check, so it lies between 5 s before and now.
		Assert.InRange((double)Get("ms") - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), -5000, 0);
		Assert.All(view.GetComponentsInChildren<Transform>(true), t => Assert.Equal(LayerMask.NameToLayer("Back2d"), t.gameObject.layer));
		// Each match is starred letter for letter: "bad" and "worse" in full and the "ba" of
		// "bath"; "good" is not listed, so " no" is appended.
		Assert.Equal("a *** ***** **th no", Get("words"));
		Lua("g:SetNormal(go) g:SetEnabled(false, go)");
		// SetNormal gives a mid gray with the alpha kept; SetEnabled(false) switches the colliders
		// off.
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), title.color);
		Assert.False(C<BoxCollider>("ui_ok").enabled);
		Lua("g:SetEnabled(true, go) g:SetTransparent(go, true)");
		Assert.True(C<BoxCollider>("ui_ok").enabled);
		Assert.Equal(0f, title.alpha);
		Lua("g:SetTransparent(go, false) Util.SetActiveSelf(go, false)");
		// Turning transparency off brings back the colour the label had before SetGray.
		Assert.Equal(new Color(1, 0.5f, 0, 0.5f), title.color);
		Assert.False(view.activeSelf);
	}

	[Fact]
	public void EditorTools()
	{
		// Needs no Lua: the grid and the gizmo helpers are called straight from C#.
		TestHost.Fresh();
		var item = new GameObject("item");
		item.AddComponent<UIButton>();
		var grid = new GameObject("grid").AddComponent<CMonGrid>();
		grid.itemPrefab = item; grid.size = 7; grid.lineCount = 3; grid.onePage = 6;
		grid.itemWidth = 100; grid.itemHeight = 50; grid.spaceRow = 10; grid.spaceColumn = 5; grid.baseX = 20; grid.baseY = -10;
		grid.resetAll(); // the Inspector's context menu "ResetAll"
		TestHost.Frames(1);
		var t = grid.transform;
		Assert.Equal(7, t.childCount);
		// rows of 3, pages of 6 side by side: cells 110 x 55
		Assert.Equal(new Vector3(130, -65, 0), t.GetChild(4).localPosition);
		Assert.Equal(new Vector3(350, -10, 0), t.GetChild(6).localPosition);
		// The suffix is the 1-based item number, and it also becomes the button key.
		Assert.Equal("item(Clone)_7", t.GetChild(6).name);
		Assert.Equal("item(Clone)_7", t.GetChild(6).GetComponent<UIButton>().btnKey);
		// The 7 clones plus the prefab item make 8 buttons.
		Assert.Equal(8, UnityEngine.Object.FindObjectsOfType<UIButton>().Length);
		grid.size = 4;
		grid.resetAll();
		grid.lineCount = 2;
		grid.resetPlace(); // "ResetPlace"
		TestHost.Frames(1);
		Assert.Equal(4, t.childCount);
		// With 2 to a row child 3 is row 1, column 1 again, so it keeps 130, -65; 5 buttons
		// remain, 4 clones and the prefab.
		Assert.Equal(new Vector3(130, -65, 0), t.GetChild(3).localPosition);
		Assert.Equal(5, UnityEngine.Object.FindObjectsOfType<UIButton>().Length);

		var c = new Vector3(1, 2, 3);
		Gizmos.lines.Clear();
		GizmosTools.DrawCircle(c, 2);
		// 361 lines, one per degree plus the closing one; the line at index 90 ends at the +x
		// point, and every end lies 2 from the centre.
		Assert.Equal(361, Gizmos.lines.Count);
		Assert.Equal(c + new Vector3(2, 0, 0), Gizmos.lines[90].to);
		Assert.All(Gizmos.lines, l => Assert.Equal(2f, Vector3.Distance(l.to, c), 4));
		Gizmos.lines.Clear();
		GizmosTools.DrawCapsule(c, 0.5f, 3);
		Assert.Equal(361 * 2 + 362 * 2, Gizmos.lines.Count);
		// With radius 0.5 and height 3 the ends reach c.y ± 1.5, that is 0.5 to 3.5 for c.y 2.
		Assert.Equal(3.5f, Gizmos.lines.Max(l => l.to.y), 4);
		Assert.Equal(0.5f, Gizmos.lines.Min(l => l.to.y), 4);
		Gizmos.lines.Clear();
		GizmosTools.DrawCylinder(c, 1, 2);
		// Two circles of 361 lines plus 4 side lines, each running between the top and bottom
		// circles, as the one checked at x -1.
		Assert.Equal(361 * 2 + 4, Gizmos.lines.Count);
		Assert.Contains(Gizmos.lines, l => l.from == c + new Vector3(-1, 1, 0) && l.to == c + new Vector3(-1, -1, 0));
	}

	// Issue 10: one script through the generated bindings of several areas, reading back what C# computed.
	[Fact]
	public void BindingsFromLua()
	{
		Start(@"
path = GlobalPath.PATH_LUA
dist = CMathX.Distance({x = 0, y = 0, z = 0}, {x = 3, y = 4, z = 0})
local ui = CMonUIManager.getInstance()
tips = ui:createUIByResource('ui_delayTips', 'ui_delayTips', 'Container_Mask')
local lb = ui:getComponent('ui_tips', 'ui_delayTips', 'UILabel')
lb.text = 'wait'
width = lb.width
local tw = ui:getComponent('ui_tips', 'ui_delayTips', 'TweenAlpha')
tw.duration = 0.5
tw:AddOnFinished(function() done = lb.text .. ' done' end)");
		Assert.Equal(GlobalPath.PATH_LUA, Get("path"));
		Assert.Equal(5.0, Get("dist"));
		Assert.Equal("Container_Mask", ((GameObject)Get("tips")).transform.parent.name);
		// "wait" is 4 glyphs of 8 px, 32 px wide.
		Assert.Equal(32.0, Get("width"));
		// duration 0.5 s is 30 frames: after 25 frames the finish function has not run, after 35
		// it has, reading the label's text.
		TestHost.Frames(25);
		Assert.Null(Get("done"));
		TestHost.Frames(10);
		Assert.Equal("wait done", Get("done"));
	}
}
