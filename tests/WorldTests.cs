using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// JOBS 17, 18, 26, 27, 28: resources and pools, scenes, camera, effects, sound; bundles from tests/data/world.
public class WorldTests : IDisposable
{
	static readonly FieldInfo s_areaData = typeof(CAreaInfo).GetField("m_areaData", BindingFlags.NonPublic | BindingFlags.Static);

	// Scene "Main" as the host makes it, the bundles in the persistent assets/ folder, then StartGame (the end of the
	// start-up chain, which an area list of no known type keeps from running on its own) runs the script's main.
	static CLuaManager Start(string lua)
	{
		TestHost.Fresh();
		CPoolManager.m_instance = null;
		typeof(CAssetDepend).GetField("m_data", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		GlobalPath.m_api = "http://127.0.0.1:1/";
		s_areaData.SetValue(null, new Dictionary<string, System.Collections.ArrayList> { { "type", new System.Collections.ArrayList { "none" } } });
		Directory.CreateDirectory(TestHost.Persist + "/assets");
		foreach (var f in Directory.GetFiles(Application.dataPath + "/../tests/data/world"))
			File.Copy(f, TestHost.Persist + "/assets/" + Path.GetFileName(f));
		Directory.CreateDirectory(TestHost.Persist + "/lua");
		File.WriteAllText(TestHost.Persist + "/lua/main.lua", lua);
		Application.LoadLevel("Main");
		TestHost.Frames(1);
		typeof(CMainProgram).GetMethod("StartGame", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(CMainProgram.GetInstance(), null);
		return CLuaManager.getInstance();
	}

	public void Dispose() => s_areaData.SetValue(null, null);

	static object Get(CLuaManager m, string expr) => m.m_luaState.doString("return " + expr);

	static void Near(Vector3 want, Vector3 got, float eps = 0.02f) => Assert.True((want - got).magnitude < eps, "want " + want + " got " + got);

	[Fact]
	public void ResourcesLoadPoolAndPermit()
	{
		var m = Start(@"
function main()
	local rm = CResourceManager.GetInstance()
	trans = rm:LoadCreateGameObjectByResource('ui/ui_trans')
	rm:LoadAsynReturnWWW(GlobalPath.PATH_STREAMINGASSETS .. '/login.jpg', function(w) login_w = w.texture.width end)
end
function permit() CResourceManager.GetInstance():PermitLoad(true) end");
		Assert.Equal("ui_trans(Clone)", ((GameObject)Get(m, "trans")).name);
		var rm = CResourceManager.GetInstance();
		var got = new List<Object>();
		EVENT_ELEMENT cb = o => got.Add(((CAssetInfo)o).data);
		rm.LoadAsyn("ui_box", cb);
		rm.LoadAsyn("ui_box", cb);
		TestHost.Frames(3);
		Assert.True(Get(m, "login_w") is double);
		Assert.Empty(got);

		// PermitLoad starts the queued requests; one download serves both, each with its own clone of the pooled original.
		m.CallFunction("permit");
		Assert.True(TestHost.Until(() => got.Count == 2, 2));
		var a = (GameObject)got[0];
		Assert.NotSame(a, got[1]);
		Assert.Equal("ui_box", a.name);
		Assert.NotNull(a.transform.Find("box_item"));
		var pooled = CPoolManager.GetInstance().GetBundleObj("ui_box");
		Assert.True(pooled && pooled != a);

		// A pooled name is served at once; without cloning the original itself.
		rm.LoadAsyn("ui_box", cb, CResourceManager.priority.importance, null, false);
		Assert.Same(pooled, got[2]);

		// A missing bundle answers its request with no data without holding up the next; the name prefix picks the asset type.
		rm.LoadAsyn("ui_none", cb);
		rm.LoadAsyn("texture_ground", cb);
		Assert.True(TestHost.Until(() => got.Count == 5, 2));
		Assert.Equal("texture_ground", Assert.IsType<Texture2D>(got[3]).name);
		Assert.Null(got[4]);
		// A pooled texture is served again by a synchronous load.
		Assert.Same(CPoolManager.GetInstance().GetBundleObj("texture_ground"), rm.LoadSync("texture_ground", false));
	}

	[Fact]
	public void SharedBundleLoadFreesItsName()
	{
		Start("function main() CResourceManager.GetInstance():PermitLoad(true) end");
		var rm = CResourceManager.GetInstance();
		var got = new List<Object>();
		EVENT_ELEMENT cb = o => got.Add(((CAssetInfo)o).data);
		// Two wait for one kept bundle, each asking for another asset on its answer; the bundle then loads again.
		rm.LoadAsyn("ui_box", o => { cb(o); rm.LoadAsyn("texture_ground", cb); }, CResourceManager.priority.importance, null, true, false);
		rm.LoadAsyn("ui_box", o => { cb(o); rm.LoadAsyn("texture_fx", cb); }, CResourceManager.priority.importance, null, true, false);
		Assert.True(TestHost.Until(() => got.Count == 4, 2));
		rm.LoadAsyn("ui_box", cb, CResourceManager.priority.importance, null, true, false);
		Assert.True(TestHost.Until(() => got.Count == 5, 2));
		Assert.IsType<AssetBundle>(got[4]);
	}

	[Fact]
	public void SceneLoadsFromBundleWithProgress()
	{
		var m = Start(@"
function main()
	CResourceManager.GetInstance():PermitLoad(true)
	progress = {}
	CSceneManager.GetInstance():LoadAsyncScene('sce_test', function(p) progress[#progress + 1] = p end)
end
function load(n) CSceneManager.GetInstance():LoadAsyncScene(n, function(p) end) end
function role() CSceneManager.GetInstance():LoadCreateRoleSce('sce_role', function(p) role_p = p end) end");
		var sm = CSceneManager.GetInstance();
		Assert.True(sm.IsLoading);
		Assert.False(COnClick.getInstance().enabled);
		Assert.True(TestHost.Until(() => GameObject.Find("sce_test") != null, 2));
		var dep = GameObject.Find("sce_test/ground").GetComponent<CSceneDepend>();
		var mat = dep.mListMaterial[0];
		Assert.True(TestHost.Until(() => !sm.IsLoading && dep.mListMaterial == null, 2));
		Assert.Equal("sce_test", Application.loadedLevelName);
		Assert.Equal("texture_ground", mat.GetTexture("_MainTex").name);
		var progress = (string)Get(m, "table.concat(progress, ',')");
		Assert.EndsWith(",1.0", progress);
		Assert.Contains("0.5", progress);
		Assert.True(COnClick.getInstance().enabled);

		// Ground heights: the Map layer first, then the Scene layer, truncated to 2 decimals; -1 without ground.
		var ground = GameObject.Find("sce_test/ground");
		ground.layer = LayerMask.NameToLayer("Scene");
		Assert.Equal(2.95f, CSceneManager.GetSceneY(4, 4), 3);
		Assert.Equal(-1f, CSceneManager.GetMapY(4, 4));
		ground.layer = LayerMask.NameToLayer("Map");
		Assert.Equal(2.95f, CSceneManager.GetFloorY(true, 0, 4, 4), 3);
		Assert.Equal(7f, CSceneManager.GetFloorY(false, 7, 4, 4));
		Assert.Equal(-1f, CSceneManager.GetMapY(400, 4));

		// Nav ways from the player over the ground: the corners and a point every 10, without the last corner.
		var me = new GameObject("me").AddComponent<CAvatar>();
		me.transform.position = new Vector3(-10, 0, 4);
		CAvatarManager.getInstance().SetMyself(me);
		var ways = CSceneManager.GetNavWays(new Vector3(15, 0, 4), 10);
		Assert.Equal(true, ways["ret"]);
		Assert.Equal(new Vector3(10, 2.95f, 4), (Vector3)ways[3]);
		Assert.Null(ways[4]);

		// Again, with the textures pooled: every material gets its texture.
		m.CallFunction("load", "sce_test");
		CSceneDepend dep2 = null;
		Assert.True(TestHost.Until(() => (dep2 = GameObject.Find("sce_test/ground")?.GetComponent<CSceneDepend>()) != null && dep2 != dep, 2));
		var mats = dep2.mListMaterial;
		TestHost.Frames(1);
		Assert.Equal("texture_fx", mats[1].GetTexture("_MainTex").name);
		// A scene whose bundle is missing ends its loading and gives the clicks back.
		m.CallFunction("load", "sce_none");
		Assert.True(TestHost.Until(() => !sm.IsLoading, 2));
		Assert.True(COnClick.getInstance().enabled);

		// A built-in scene by name, its progress to Lua too.
		Engine.RegisterScene("sce_role", () => new GameObject("role_stage"));
		m.CallFunction("role");
		Assert.True(TestHost.Until(() => !sm.IsLoading, 2));
		Assert.Equal(1.0, Get(m, "role_p"));
		Assert.NotNull(GameObject.Find("role_stage"));
	}

	[Fact]
	public void CameraFollowsTweensDistanceAndShakes()
	{
		var m = Start(@"
function main() end
function follow(t) local cc = CCameraControl.GetInstance() cc:SetTargetTrans(t) cc:SetDistance(10) cc:SetAngleX(30) cc:SetViewsRange(60) end
function zoom(d) CCameraControl.GetInstance():SetDistance(d) end
function shake()
	local v = CVibrateInfo()
	v.isVibrating = true
	v.vibrateTimes = 0.09
	v.vibrateY = 0.5
	v.vibrateYTimes = 1
	CCameraControl.GetInstance().VibrateInfo = v
end
function unfollow() CCameraControl.GetInstance().IsFollow = false end");
		var cam = GameObject.Find("Main Camera").transform;
		var target = new GameObject("target").transform;
		target.position = new Vector3(3, 0, 5);
		m.CallFunction("follow", target);
		TestHost.Frames(1);
		// 10 behind the target, turned 30 degrees about the world X axis around it, looking at it.
		Vector3 at = new Vector3(3, 5, 5 - 10 * Mathf.Cos(30 * Mathf.Deg2Rad));
		Near(at, cam.position);
		Near((target.position - at).normalized, cam.forward);
		Assert.Equal(60f, cam.GetComponent<Camera>().layerCullDistances[12]);

		// The distance is tweened in steps of at most 0.2 every 20 ms and ends on the value asked.
		m.CallFunction("zoom", 12.1);
		TestHost.Frames(3);
		float d = (cam.position - target.position).magnitude;
		Assert.True(d > 10.1f && d < 12f, "mid tween " + d);
		TestHost.Frames(30);
		Assert.Equal(12.1f, (cam.position - target.position).magnitude, 3);

		// The shake adds +0.5, 0, -0.5, 0 on y to the followed position, then stops; the next one starts from rest.
		Vector3 rest = cam.position;
		m.CallFunction("shake");
		var ys = new List<float>();
		for (int i = 0; i < 8; i++) { TestHost.Frames(1); ys.Add((float)Math.Round(cam.position.y - rest.y, 3)); }
		Assert.Equal(new[] { 0f, 0.5f, 0f, -0.5f, 0f }, ys.Take(5));
		Assert.Equal(0f, ys[7]);
		m.CallFunction("shake");
		TestHost.Frames(1);
		Assert.Equal(rest.y, cam.position.y, 3);

		m.CallFunction("unfollow");
		target.position = new Vector3(50, 0, 0);
		TestHost.Frames(2);
		Near(rest, cam.position);
		Assert.Equal(0f, cam.GetComponent<Camera>().layerCullDistances[12]);
	}

	[Fact]
	public void CameraEffectAndWindowShakeRunTheirTime()
	{
		var m = Start(@"
function main()
	CCameraControl.GetInstance().mainCamera.enabled = true
	CCamEffectMgr.GetInstance():Play(1, 100)
end
function film(ms) CCamEffectMgr.GetInstance():Play(1, ms) end
function stop() CCamEffectMgr.GetInstance():Stop(1) end
function shake(w) w.duration = 0.2 w:PlayShake() end");
		var cam = GameObject.Find("Main Camera");
		TestHost.Frames(1);
		var film = cam.GetComponent<CClassicFilmCam>();
		Assert.Equal(1f, film.mat.GetFloat("_LuminosityAmount"));
		TestHost.Frames(5);
		Assert.True(cam.GetComponent<CClassicFilmCam>());
		TestHost.Frames(2);
		Assert.False(cam.GetComponent<CClassicFilmCam>());
		Assert.False(film.isPlaying);

		// Time 0 runs until stopped.
		m.CallFunction("film", 0);
		TestHost.Frames(30);
		Assert.True(cam.GetComponent<CClassicFilmCam>());
		m.CallFunction("stop");
		TestHost.Frames(1);
		Assert.False(cam.GetComponent<CClassicFilmCam>());

		var win = new GameObject("win").AddComponent<CShakeWin>();
		win.transform.parent = CCameraControl.GetInstance().uiMain.transform;
		win.transform.localPosition = new Vector3(10, 20, 0);
		TestHost.Frames(1);
		m.CallFunction("shake", win);
		var seen = new List<Vector3>();
		for (int i = 0; i < 11; i++) { TestHost.Frames(1); seen.Add(win.transform.localPosition); }
		Assert.All(seen, p => Assert.True(Mathf.Abs(p.x - 10) <= 5 && Mathf.Abs(p.y - 20) <= 5 && p.z == 0, p.ToString()));
		Assert.Contains(seen, p => p != new Vector3(10, 20, 0));
		TestHost.Frames(2);
		Assert.Equal(new Vector3(10, 20, 0), win.transform.localPosition);
	}

	[Fact]
	public void EffectPlaysTracksOverFramesAndRecycles()
	{
		var m = Start(@"
function main()
	CResourceManager.GetInstance():PermitLoad(true)
	CSceneManager.GetInstance():PreLoadEffect({efx_hit = 1})
end
function get() return CEfxManager.getInstance():getEffect('efx_hit', nil, false) end
function play(fx)
	local o = fx.EfxOrder
	o.key = 'hit'
	o.delay = 0.25
	o.pos = {x = 1, y = 0, z = 0}
	o.param = 'go'
	o.callback = function(p) started = p end
	CEfxManager.getInstance():Play(fx)
end
function byKey() return CEfxManager.getInstance():getEfxByKey('hit') end
function back(fx) fx:Recycle() end");
		TestHost.Frames(2);
		var pm = CPoolManager.GetInstance();
		Assert.True(pm.HasBundle("texture_fx"));
		Assert.NotNull(pm.GetDontDestroyObj("efx_hit"));
		var pool = GameObject.Find("PoolEffect").transform;
		var fx = (CEController)m.CallFunctionByName("get", null);
		Assert.Same(pool, fx.transform.parent);
		Assert.False(fx.gameObject.activeSelf);

		// As the prefab's own values would: a part shown 0.05 s in, time slowed to 0.5 and back to 1 over the run.
		var show = fx.GetComponentInChildren<CESetActive>(true);
		var part = show.transform.Find("part").gameObject;
		show.agoSet = new[] { new CEActiveGO { go = part, deltaTime = 0.05f } };
		fx.GetComponentInChildren<CETimeScale>(true).m_scaleCure = AnimationCurve.Linear(0, 0.5f, 1, 1);
		m.CallFunction("play", fx);
		TestHost.Frames(5);
		Assert.Null(Get(m, "started"));
		Assert.True(TestHost.Until(() => Get(m, "started") != null, 1));
		Assert.Equal("go", Get(m, "started"));
		Assert.Same(fx, m.CallFunctionByName("byKey", null));
		Assert.Null(fx.transform.parent);
		Assert.Equal(new Vector3(1, 0, 0), fx.transform.localPosition);
		Assert.Equal(LayerMask.NameToLayer("Effect"), part.layer);

		// A quarter into the 1 s tracks, in real time whatever the time scale.
		Transform move = fx.transform.Find("move"), grow = fx.transform.Find("grow"), spin = fx.transform.Find("spin");
		TestHost.Frames(14);
		Near(new Vector3(0, 1, 0), move.localPosition, 0.1f);
		Near(Vector3.one * 1.5f, grow.localScale, 0.1f);
		Near(new Vector3(0, 22.5f, 0), spin.localEulerAngles, 2);
		Assert.Equal(0.625f, Time.timeScale, 1);
		Assert.True(part.activeSelf);
		var sound = CSoundsManager.getInstance().getSound("wav_s_hit");
		Assert.True(sound.isPlay && sound.audioSource.isPlaying);

		TestHost.Frames(50);
		Near(new Vector3(0, 4, 0), move.localPosition);
		Near(Vector3.one * 3, grow.localScale);
		Near(new Vector3(0, 90, 0), spin.localEulerAngles);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(sound.audioSource.isPlaying);
		Assert.False(show.gameObject.activeSelf);

		// After its 1.5 s the effect goes back to the pool, and the next request gets it again.
		Assert.True(TestHost.Until(() => fx.isRecycle, 2));
		Assert.Same(pool, fx.transform.parent);
		Assert.False(fx.gameObject.activeSelf);
		Assert.Null(m.CallFunctionByName("byKey", null));
		Assert.Same(fx, m.CallFunctionByName("get", null));

		// Taken back while it slows time, it gives the normal time scale back.
		m.CallFunction("play", fx);
		TestHost.Frames(30);
		Assert.True(Time.timeScale < 1);
		m.CallFunction("back", fx);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void EffectCapAndBeastShadowReplays()
	{
		var m = Start(@"
function main() CResourceManager.GetInstance():PermitLoad(true) end
function get(force) return CEfxManager.getInstance():getEffect('efx_hit', nil, force) end
function shadow(on)
	local bs = CBeastShadowManager.getInstance()
	if on then bs:PlayRoleEffect('u1', 'efx_hit', 0.2) else bs:RomoveEffectById('u1') end
end
function flush() CEfxManager.getInstance():clearAllEfxBuff() end
function later(fx) fx.EfxOrder.delay = 0.1 CEfxManager.getInstance():Play(fx) fx:Recycle() end
function cycle(n) for i = 1, n do local fx = get(false) CEfxManager.getInstance():Play(fx) fx:Recycle() end end");
		// At most 3 unforced requests of one effect; a forced one is always served.
		var got = Enumerable.Range(0, 4).Select(i => m.CallFunctionByName("get", false)).ToList();
		Assert.Equal(3, got.OfType<CEController>().Distinct().Count());
		Assert.Null(got[3]);
		Assert.IsType<CEController>(m.CallFunctionByName("get", true));

		var ava = new GameObject("ava").AddComponent<CAvatar>();
		CAvatarManager.getInstance().RegisterAvatar("u1", ava);
		m.CallFunction("shadow", true);
		Func<int> shown = () => ava.GetComponentsInChildren<CEController>().Length;
		TestHost.Frames(11);
		Assert.Equal(0, shown());
		TestHost.Frames(2);
		Assert.Equal(1, shown());
		TestHost.Frames(13);
		Assert.Equal(2, shown());
		m.CallFunction("shadow", false);
		TestHost.Frames(2);
		Assert.False(CBeastShadowManager.getInstance().enabled);
		Assert.True(TestHost.Until(() => shown() == 0, 3));
		var pool = GameObject.Find("PoolEffect").transform;
		Assert.Equal(2, pool.childCount);
		m.CallFunction("flush");
		TestHost.Frames(1);
		Assert.Equal(0, pool.childCount);

		// A delayed effect taken back before its start stays in the pool; ones served from the pool count toward the cap too.
		var fx = (CEController)m.CallFunctionByName("get", false);
		m.CallFunction("later", fx);
		TestHost.Frames(20);
		Assert.Same(pool, fx.transform.parent);
		Assert.False(fx.gameObject.activeSelf);
		m.CallFunction("cycle", 2);
		got = Enumerable.Range(0, 4).Select(i => m.CallFunctionByName("get", false)).ToList();
		Assert.Null(got[3]);
	}

	[Fact]
	public void SoundPlaysMusicAndEffectsAndStops()
	{
		var m = Start(@"
function main()
	local sm = CSoundsManager.getInstance()
	sm:playSound('wav_m_bgm')
	sm:playSound('wav_s_hit')
	CResourceManager.GetInstance():PermitLoad(true)
end
function call(f, a) local sm = CSoundsManager.getInstance() sm[f](sm, a) end
function set(k, v) CSoundsManager.getInstance()[k] = v end");
		var sm = CSoundsManager.getInstance();
		Assert.True(TestHost.Until(() => sm.getSound("wav_m_bgm") != null && sm.getSound("wav_s_hit") != null, 2));
		SoundPlayer bgm = sm.getSound("wav_m_bgm"), hit = sm.getSound("wav_s_hit");
		TestHost.Frames(1);
		Assert.True(bgm.audioSource.isPlaying && hit.audioSource.isPlaying);
		Assert.Same(CCameraControl.GetInstance().mLight.transform, hit.transform.parent);

		// The 1 s clip of an effect sound ends by itself; the music loops.
		TestHost.Frames(70);
		Assert.False(hit.isPlay || hit.audioSource.isPlaying);
		Assert.True(bgm.isPlay && bgm.audioSource.isPlaying);
		m.CallFunction("call", "playSound", "wav_s_hit");
		Assert.Same(hit, sm.getSound("wav_s_hit"));
		Assert.True(hit.audioSource.isPlaying);

		m.CallFunction("set", "gVolume", 0.5);
		TestHost.Frames(1);
		Assert.Equal(0.5f, bgm.audioSource.volume);

		// Stopping all sounds keeps the music; the music stops and plays again by itself.
		m.CallFunction("call", "StopAllSound", null);
		Assert.False(hit.audioSource.isPlaying);
		Assert.True(bgm.audioSource.isPlaying);
		m.CallFunction("call", "StopMusic", null);
		Assert.False(bgm.audioSource.isPlaying);
		m.CallFunction("call", "RePlay", null);
		Assert.True(bgm.audioSource.isPlaying);

		// Effects off mutes effect sounds only.
		m.CallFunction("set", "soundOff", true);
		m.CallFunction("call", "playSound", "wav_s_hit");
		Assert.False(hit.audioSource.isPlaying);
		m.CallFunction("call", "playSound", "wav_m_bgm");
		Assert.True(bgm.audioSource.isPlaying);

		// Weak mode fades every sound out, then removes it.
		m.CallFunction("call", "SetSoundWeak", true);
		TestHost.Frames(8);
		Assert.True(bgm.audioSource.volume < 0.3f && bgm);
		TestHost.Frames(12);
		Assert.False(bgm);
		Assert.Null(sm.getSound("wav_m_bgm"));
	}
}
