using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;
using static System.FormattableString;

// JOBS 19-25: avatars, motion, parts, UI model, head plates, click-to-move, joystick and input, driven from Lua
// over the frame loop of scene "Main" (CMainProgram past its start chain) with the bundles of tests/data/avatar.
public class AvatarTests : IDisposable
{
	// The Lua of every test: a log of the C# -> Lua calls, the creation callbacks as the game's scripts answer them.
	const string Common = @"
log = {}
function add(s) log[#log + 1] = s end
function has(s) for _, v in ipairs(log) do if v == s then return true end end return false end
views = {}
mgr = CAvatarManager.getInstance()
cam = CCameraControl.GetInstance()
function avatar(uid, asset, x, z, mine, capsule)
	local d = CAvatarInitData()
	d.uid, d.assetName, d.assetPath, d.posX, d.posZ, d.isInitCapsule = uid, asset, asset, x, z, capsule or 0
	if mine then mgr:CreateMyself(d) else mgr:CreateAvatar(d) end
end
function part(uid, slot, asset, color)
	local pd = CAvatarPartData()
	pd.avatarID = uid
	pd:SetData(slot, asset, slot)
	if color then pd:SetWeaponColor(color, 2) end
	return pd
end
ava_base = {}
function ava_base.LoadAvatarFinished(info)
	local uid = info.param.uid
	add('loaded ' .. uid)
	if uid == 'me' then mgr:SetMyself(mgr:GetCAvatar(uid)) end
end
function ava_base.CreateAvatar(info, cava) add('pooled ' .. info.param.uid .. ' ' .. cava.avatarUid) end
ava_action = { Idle = function(uid) add('idle ' .. uid) end }
ava_move = {
	ClickMap = function(x, y, z) add(string.format('click %.2f %.2f %.2f', x, y, z)) if onclick then onclick(x, y, z) end end,
	SendMove = function(p) add(string.format('send %.2f %.2f', p.x, p.z)) end,
	UpdateMove = function() moving = (moving or 0) + 1 end }
ava_infoUI = { CreatedUI = function(uid, head) head:SetName('name ' .. uid) add('plate ' .. uid) end }
ScreenRipple = { AddRipple = function(x, y) add('ripple') end }
lgc_joy_input = { UpdateJoyMove = function(x, y, z) add(string.format('joy %.1f %.1f %.1f', x, y, z)) end }
function HandleEvent(id, data)
	add('event ' .. tostring(id))
	views[id] = data.m_objTarget
	if onview then onview(id, data.m_objTarget) end
end
";

	// Scene "Main", the start chain stopped at the area choice, the bundles in the persistent folder, then StartGame
	// (Lua main, the per-frame managers) as the end of the start chain calls it; the loaded map: ground of layer "Map".
	static void Boot(string lua)
	{
		TestHost.Fresh();
		CAvatarManager.RemoveInstance();
		CPoolManager.m_instance = null;
		CPoolManager.GetInstance();
		CMonUIManager.g_instance = null;
		CPlayerMove.RemoveInstance();
		CSceneManager.RemoveInstance();
		CMovePath.RemoveInstance();
		string data = Path.Combine(Application.dataPath, "..", "tests", "data", "avatar");
		foreach (string f in Directory.GetFiles(data, "*", SearchOption.AllDirectories))
		{
			string to = Path.Combine(TestHost.Persist, Path.GetRelativePath(data, f));
			Directory.CreateDirectory(Path.GetDirectoryName(to));
			File.Copy(f, to);
		}
		Directory.CreateDirectory(TestHost.Persist + "/lua");
		File.WriteAllText(TestHost.Persist + "/lua/main.lua", Common + lua);
		// One area on a free loopback port where nothing answers: the start chain stops at the game name.
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		string at = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		File.WriteAllText(TestHost.Persist + "/lua/area_info.txt", "{\"type\":[\"zone\"],\"local\":[\"local\",\"Local\",\"" + at + "/api/\",\"" + at + "/data/\",\"0\",\"1\",\"1\",\"" + at + "/cdn/\",\"demo\"]}");
		CAreaInfo.reload = true;
		CAreaInfo.isReload();
		Application.LoadLevel("Main");
		TestHost.Frames(1);
		// The UI camera of the scene is NGUI's orthographic one.
		GameObject.Find("UICamera").GetComponent<Camera>().orthographic = true;
		typeof(CMainProgram).GetMethod("StartGame", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(CMainProgram.GetInstance(), null);
		Ground();
	}

	static void Ground()
	{
		var ground = new GameObject("ground");
		ground.layer = LayerMask.NameToLayer("Map");
		ground.transform.position = new Vector3(0, 1.5f, 0);
		ground.AddComponent<TerrainCollider>();
	}

	public void Dispose()
	{
		if (File.Exists(TestHost.Persist + "/lua/area_info.txt")) File.Delete(TestHost.Persist + "/lua/area_info.txt");
		CAreaInfo.reload = true;
		CAreaInfo.isReload();
	}

	const string Start = @"
function main()
	CResourceManager.GetInstance():PermitLoad(true)
	CSceneManager.GetInstance()
	cam:SetDistance(10)
	cam:SetAngleX(30)
	avatar('me', 'ava_1001', 0, 0, true)
end";

	static object Lua(string code) => CLuaManager.getInstance().m_luaState.doString(code);
	static bool Has(string entry) => (bool)Lua("return has('" + entry + "')");
	static string Log => (string)Lua("return table.concat(log, ' | ')");
	static CAvatar Ava(string uid) => CAvatarManager.getInstance().GetCAvatar(uid);
	static void Near(Vector3 want, Vector3 got) => Assert.True(Vector3.Distance(want, got) < 0.01f, want + " != " + got);
	static void Wait(Func<bool> cond) => Assert.True(TestHost.Until(cond), Log);
	static GameObject Loaded(string uid) { Wait(() => Has("loaded " + uid)); return Ava(uid).avatar; }

	[Fact]
	public void AvatarsCreateRegisterRemoveReuseAndHide()
	{
		Boot(Start);
		Loaded("me");
		Near(new Vector3(0, 1.5f, 0), Ava("me").m_transform.position);
		Assert.Equal("Avatar", LayerMask.LayerToName(Ava("me").avatar.layer));
		Lua("avatar('o1', 'ava_1001', 4, 0) avatar('o2', 'ava_1001', 0, 25) avatar('o4', 'ava_1001', 1, 1) mgr:RemoveAvatar('o4')");
		Loaded("o2");
		CAvatar o1 = Ava("o1");
		Assert.Equal("o1", o1.avatarUid);
		Near(new Vector3(4, 1.5f, 0), o1.m_transform.position);
		Assert.Equal(4f, (double)Lua("return mgr:GetDistance3Self('o1')"), 3);
		Assert.Equal(Mathf.Sqrt(641), (double)Lua("return mgr:GetDistance3('o1', 'o2')"), 3);
		Assert.Equal(-1.0, Lua("return mgr:GetDistance3('o1', 'o9')"));
		Lua("mgr:SetMyPet(mgr:GetCAvatar('o1'))");
		Assert.True((bool)Lua("return mgr.m_isHasPet"));
		Assert.Same(o1, CAvatarManager.getInstance().GetMyPet());

		// Static models are shown only within the camera's active distance (10 + 10).
		Lua("mgr:CreateStaticAvatar('o2') mgr:CreateStaticAvatar('o1')");
		TestHost.Frames(12);
		Assert.False(Ava("o2").enabled);
		Assert.False(Ava("o2").avatar.GetComponent<SkinnedMeshRenderer>().enabled);
		Assert.True(o1.enabled);

		Lua("mgr:RemoveAvatar('o1')");
		TestHost.Frames(1);
		Assert.False(o1.enabled);
		Assert.Equal("PoolManager", o1.m_transform.parent.name);
		Assert.False(CAvatarManager.getInstance().ExistCAvatar("o1"));
		Lua("avatar('o3', 'ava_1001', 3, 3)");
		Wait(() => Has("pooled o3 o3"));
		Assert.Same(o1, Ava("o3"));
		Assert.True(o1.enabled);
		Near(new Vector3(3, 1.5f, 3), o1.m_transform.position);
		Assert.False(Has("loaded o4"));

		Lua("mgr:ClearAvatars(true)");
		Assert.Equal(new[] { "me" }, CAvatarManager.getInstance().m_dicAvatar.Keys);
		Assert.Equal("PoolManager", o1.m_transform.parent.name);

		// Without the player the static models' check waits, while the queues and the camera go on.
		Lua("avatar('o5', 'ava_1001', 2, 2) mgr:CreateStaticAvatar('o5')");
		Wait(() => CAvatarManager.getInstance().ExistCAvatar("o5"));
		CAvatar me = Ava("me");
		Lua("mgr:ClearMyself() cam:SetTargetTrans(mgr:GetCAvatar('o5').m_transform)");
		TestHost.Frames(12);
		Assert.Equal("PoolManager", me.m_transform.parent.name);
		Ava("o5").m_transform.position = new Vector3(7, 1.5f, 2);
		TestHost.Frames(1);
		Assert.Equal(7f, CCameraControl.GetInstance().mainCamera.transform.position.x, 3);
	}

	[Fact]
	public void MotionRunTurnJumpHorseAndArrival()
	{
		Boot(Start);
		Loaded("me");
		Lua("avatar('o1', 'ava_1001', 0, 4) avatar('h1', 'ava_1001', 5, 5) avatar('w1', 'ava_1001', 0, 8, false, 1)");
		Loaded("w1");
		// A raised floor of the map on the way: the avatar runs over it.
		var step = new GameObject("step").AddComponent<BoxCollider>();
		step.gameObject.layer = LayerMask.NameToLayer("Map");
		step.transform.position = new Vector3(3, 1.5f, 4);
		step.size = new Vector3(2, 2, 2);
		Lua(@"local o1 = mgr:GetCAvatar('o1')
			o1.moveMotion:setFnAndParam(function(p) add('arrived ' .. tostring(p)) end, 'p1')
			mgr:MoveAvatar('o1', 6, 4, 'run')");
		TestHost.Frames(2);
		Assert.Equal("run", Ava("o1").GetCurAnimationName());
		float floor = 0;
		Wait(() => { floor = Math.Max(floor, Ava("o1").GetPositionY()); return Has("arrived p1"); });
		Assert.Equal(2.5f, floor, 3);
		Near(new Vector3(6, 1.5f, 4), Ava("o1").m_transform.position);
		Wait(() => Ava("o1").moveMotion.isTurnto);
		Assert.Equal(90f, Ava("o1").GetEulerAngleY(), 0);
		Assert.False(Has("idle o1"));

		// A jump lands on the map height at the target after an arc, then calls back.
		float top = 0;
		Lua("mgr:GetCAvatar('o1').moveMotion:Jump(6, 8, 10, -20, 5, function() add('landed') end)");
		Wait(() => { top = Math.Max(top, Ava("o1").GetPositionY()); return Has("landed"); });
		Assert.InRange(top, 3.5f, 4.1f);
		Near(new Vector3(6, 1.5f, 8), Ava("o1").m_transform.position);
		// A fall that ends before the horizontal travel is covered lands on the target itself, calling back once.
		Lua("mgr:GetCAvatar('o1').moveMotion:Jump(6, 11, 10, -20, 2, function() add('landed2') end)");
		Wait(() => Has("landed2"));
		TestHost.Frames(30);
		Assert.Equal(new Vector3(6, 1.5f, 11), Ava("o1").m_transform.position);
		Assert.Equal(1, Convert.ToInt32(Lua("local n = 0 for _, v in ipairs(log) do if v == 'landed2' then n = n + 1 end end return n")));

		// On a horse the rider's moves carry the horse, which plays its run.
		Lua("local me = mgr:GetMyself() me:UpHorse(mgr:GetCAvatar('h1')) mgr:MoveAvatar('me', 0, 6, 'run')");
		TestHost.Frames(2);
		Assert.Equal("run", Ava("h1").GetCurAnimationName());
		Wait(() => Has("idle me"));
		Near(new Vector3(0, 1.5f, 6), Ava("h1").m_transform.position);
		Near(new Vector3(0, 1.5f, 6), Ava("me").m_transform.position);
		Lua("mgr:GetMyself():DownHorse()");
		Assert.Null(Ava("me").m_transform.parent);
		Assert.Same(Ava("me").m_transform, Ava("me").GetMoveTransform());

		// With its capsule on, a wall stops the avatar at its last free point, paused, short of the target.
		var wall = new GameObject("wall").AddComponent<BoxCollider>();
		wall.transform.position = new Vector3(3, 2, 8);
		wall.size = new Vector3(1, 4, 4);
		Lua("mgr:MoveAvatar('w1', 6, 8, 'run')");
		TestHost.Frames(60);
		Assert.True(Ava("w1").moveMotion.pause);
		Assert.InRange(Ava("w1").m_transform.position.x, 1.5f, 2f);
		Assert.False(Has("idle w1"));
	}

	[Fact]
	public void PartsMergeIntoTheSkinAndTintTheWeapon()
	{
		Boot(Start);
		var me = Loaded("me");
		Lua(@"local me = mgr:GetMyself()
			me:InitPartAssembleScript()
			mgr:SetElementData(part('me', 'body', '101'))
			mgr:SetElementData(part('me', 'weapon', '201', {r = 1, g = 0, b = 0, a = 1}))");
		var smr = me.GetComponent<SkinnedMeshRenderer>();
		Wait(() => smr.sharedMesh != null && smr.sharedMesh.subMeshCount == 2);
		Assert.Equal(new[] { "bip_root", "bip_spine", "bip_weapon" }, Array.ConvertAll(smr.bones, b => b.name));
		Assert.Equal(new[] { "body_101", "weapon_201" }, Array.ConvertAll(smr.sharedMaterials, m => m.name));
		Assert.Equal(Color.red, smr.sharedMaterials[1].GetColor("_Color"));
		Assert.Equal(2f, smr.sharedMaterials[1].GetFloat("_FinalPower"));
		// Another avatar's weapon of the same asset takes its own tint.
		Lua("avatar('o1', 'ava_1001', 2, 0)");
		var o1 = Loaded("o1").GetComponent<SkinnedMeshRenderer>();
		Lua("mgr:GetCAvatar('o1'):InitPartAssembleScript() mgr:SetElementData(part('o1', 'weapon', '201', {r = 0, g = 0, b = 1, a = 1}))");
		Assert.Equal(Color.blue, o1.sharedMaterials[0].GetColor("_Color"));
		Assert.Equal(Color.red, smr.sharedMaterials[1].GetColor("_Color"));
		Lua("mgr:GetMyself():ChangeColor({r = 0, g = 1, b = 0, a = 1}, 'body')");
		Assert.Equal(Color.green, smr.sharedMaterials[0].GetColor("_Color"));
	}

	// The UI model view; "again" names a body asked for once more as soon as the view is there.
	const string ModelView = @"
function main()
	CResourceManager.GetInstance():PermitLoad(true)
	CMonUIManager.getInstance():createUI('ui_model', 'ui_model', 'Container_Main', 'MODEL_READY')
end
function onview(id, go)
	if id == 'MODEL_READY' then model = go:GetComponent('CAvatarModel') if again then model.assetName = again end end
end";

	[Fact]
	public void UiModelLoadsPlaysRotatesAndClicks()
	{
		Boot(ModelView);
		Wait(() => (bool)Lua("return model ~= nil and model:HasCavatar()"));
		Lua(@"model:Play('attack', function(n) add('played ' .. tostring(n)) end)
			model.UpdateElement = part('', 'body', '101')
			model.wingName = 'wing_301'");
		var view = (GameObject)Lua("return views.MODEL_READY");
		Transform body = view.transform.Find("ui_avatar");
		Assert.Equal("attack", body.GetComponent<CAvatar>().GetCurAnimationName());
		Wait(() => Has("played attack") && body.Find("bip_root/bip_spine/wing/wing_301") != null);
		Assert.Equal(1, body.GetComponent<SkinnedMeshRenderer>().sharedMesh.subMeshCount);
		Assert.Equal(180f, body.localEulerAngles.y, 2);
		view.SendMessage("OnPress", true);
		Input.SetAxis("Mouse X", 1);
		TestHost.Frames(1);
		Assert.Equal(150f, body.localEulerAngles.y, 2);
		view.SendMessage("OnClick");
		Assert.True(Has("event MODEL_CLICK"));
	}

	[Fact]
	public void UiModelLoadsAgainWithoutBodyOrAnimation()
	{
		// The view's own load of its body is asked for again before it ends: one body comes of it.
		Boot(ModelView + "\nagain = 'ava_1001'");
		Wait(() => (bool)Lua("return model ~= nil and model:HasCavatar()"));
		TestHost.Frames(3);
		var view = (GameObject)Lua("return views.MODEL_READY");
		Assert.Single(view.GetComponentsInChildren<CAvatar>());
		// A wing without animation.
		Lua("model.wingName = 'wing_302'");
		Wait(() => view.transform.Find("ui_avatar/bip_root/bip_spine/wing/wing_302") != null);
		// No body and no avatar to copy: nothing is shown.
		Lua("model.assetName = '' add('empty')");
		Assert.True(Has("empty"));
		Assert.False((bool)Lua("return model:HasCavatar()"));
		// A wing loaded before its body goes on the body when it comes.
		Lua("model.wingName = 'wing_301'");
		Wait(() => GameObject.Find("wing_301") != null);
		TestHost.Frames(1);
		Lua("model.assetName = 'ava_1001'");
		Assert.NotNull(view.transform.Find("ui_avatar/bip_root/bip_spine/wing/wing_301"));
	}

	[Fact]
	public void HeadPlatesFollowTheirAvatarsAndAreReused()
	{
		// A bundled scene loaded from Lua first: the UI camera lives on under "UI Root" for the plates made after it.
		Boot(Start + @"
function main()
	CResourceManager.GetInstance():PermitLoad(true)
	CSceneManager.GetInstance():LoadAsyncScene('sce_plain', function(p) if p == 1 then add('scene') end end)
end
function onview(id, go)
	if id ~= 'HEAD_READY' then return end
	local hm = CAvatarHeadUIManager.GetInstance()
	hm:AddHeadUIClone(go)
	hm:AddHeadUI('me')
	hm:AddHeadUI('o1')
end");
		Wait(() => Has("scene"));
		Assert.True(CCameraControl.GetInstance().uiCamera);
		Ground();
		Lua("cam:SetDistance(10) cam:SetAngleX(30) avatar('me', 'ava_1001', 0, 0, true)");
		Loaded("me");
		Lua("avatar('o1', 'ava_1001', 3, 0) cam:SetTargetTrans(mgr:GetMyself().m_transform)");
		Loaded("o1");
		Lua("CMonUIManager.getInstance():createUI('ui_headUI', 'ui_headUI', 'Container_Game', 'HEAD_READY')");
		Wait(() => Has("plate o1"));
		TestHost.Frames(1);
		var hm = CAvatarHeadUIManager.GetInstance();
		CAvatarHead mine = hm.GetUIComp("me"), other = hm.GetUIComp("o1");
		Assert.Equal("ui_headUI_o1", other.name);
		Assert.Equal("name o1", other.m_lblName.text);
		Assert.Equal("Container_Game", other.m_trans.parent.name);
		// The camera looks at the player: its plate is centred, the other's right of it, both above the middle.
		Assert.Equal(0f, mine.m_trans.position.x, 3);
		Assert.True(mine.m_trans.position.y > 0);
		float x = other.m_trans.position.x;
		Assert.True(x > 0);
		Lua("mgr:MoveAvatar('o1', 5, 0, 'run')");
		Wait(() => Has("idle o1"));
		Assert.True(other.m_trans.position.x > x);

		Lua("mgr:RemoveAvatar('o1') avatar('o2', 'ava_1001', -3, 0)");
		Loaded("o2");
		Assert.False(hm.CheckUI("o1"));
		Lua("CAvatarHeadUIManager.GetInstance():AddHeadUI('o2')");
		Assert.Same(other, hm.GetUIComp("o2"));
		TestHost.Frames(1);
		Assert.True(other.m_trans.position.x < 0);

		// Clearing all plates removes them from the UI; the player's next plate is drawn on top again.
		Assert.Equal(392, mine.m_lblName.depth);
		Lua("CAvatarHeadUIManager.GetInstance():ClearAll() CAvatarHeadUIManager.GetInstance():AddHeadUI('me')");
		TestHost.Frames(1);
		Assert.True(mine == null && other == null);
		Assert.Equal(392, hm.GetUIComp("me").m_lblName.depth);
	}

	[Fact]
	public void TapMovesAlongThePathGlidesAndChecksPoints()
	{
		Boot(Start + @"
function onclick(x, y, z)
	CPlayerMove.GetInstance():CalculatePath({x = x, y = y, z = z}, 0, function(uid) add('nopath ' .. uid) end)
end");
		Loaded("me");
		Lua(@"cam:SetTargetTrans(mgr:GetMyself().m_transform)
			COnClick.getInstance():SetActive(true)
			CPlayerMove.GetInstance():SetAvatar(mgr:GetMyself())");
		TestHost.Frames(1);
		var tap = new Vector3(900, 120, 0);
		Assert.True(Physics.Raycast(CCameraControl.GetInstance().mainCamera.ScreenPointToRay(tap), out RaycastHit hit, 200));
		Input.SetTouches(new Touch(0, tap, TouchPhase.Began));
		TestHost.Frames(1);
		Input.SetTouches();
		Assert.True(Has(Invariant($"click {hit.point.x:0.00} 1.50 {hit.point.z:0.00}")), Log + hit.point);
		Assert.True(Has("ripple"));
		Wait(() => Has("idle me"));
		Near(hit.point, Ava("me").m_transform.position);
		// Waypoints every 2 units along the way, the target last.
		var dir = (hit.point - new Vector3(0, 1.5f, 0)).normalized;
		Assert.True(Has(Invariant($"send {dir.x * 2:0.00} {dir.z * 2:0.00}")));
		Assert.True(Has(Invariant($"send {hit.point.x:0.00} {hit.point.z:0.00}")));
		Assert.True((double)Lua("return moving") > 5);

		Lua("CPlayerMove.GetInstance():CalculatePath(mgr:GetMyself().m_transform.position, 0, function(uid) add('nopath ' .. uid) end)");
		Assert.True(Has("nopath me"));
		Assert.True((bool)Lua("return CMovePath.getInstance():isCanMovePoint({x = 0, y = 1.5, z = 0}, {x = 3, y = 1.5, z = 3})"));
		Assert.True(CMovePath.getInstance().GetPointInTerrain(2, 3, out Vector3 onMap));
		Near(new Vector3(2, 1.7f, 3), onMap);

		Lua(@"local me = mgr:GetMyself()
			glide = me.avatar:AddComponent('CJumpGlide')
			glide:Glide(me, {x = 0, y = 1.5, z = 12}, -10, 10, 20, 1, function() add('glided') end)");
		TestHost.Frames(3);
		Assert.True(Ava("me").moveMotion.isGlide);
		Assert.True(Ava("me").GetPositionY() > 1.5f);
		Wait(() => Has("glided"));
		Near(new Vector3(0, 1.5f, 12), Ava("me").m_transform.position);
		Assert.False(Ava("me").moveMotion.isGlide);

		// A straight glide cut short; the next one heads for its own end point.
		Lua("glide:Glide(mgr:GetMyself(), {x = 0, y = 1.5, z = 24}, -10, 10, 20, 2, nil)");
		TestHost.Frames(3);
		Lua("glide:reset() glide:Glide(mgr:GetMyself(), {x = 12, y = 1.5, z = 13}, -10, 10, 20, 2, function() add('glided2') end)");
		TestHost.Frames(3);
		Assert.Equal(13f, Ava("me").m_transform.position.z, 3);
		Assert.Equal(1f, Ava("me").m_transform.position.x, 3);
		Wait(() => Has("glided2"));
	}

	[Fact]
	public void JoystickTouchesAndRayHits()
	{
		Boot(Start + @"
function onview(id, go) if id == 'JOY_READY' then CJoySystem.getInstance():Init() end end");
		Loaded("me");
		Lua("cam:SetTargetTrans(mgr:GetMyself().m_transform) CMonUIManager.getInstance():createUI('ui_joy', 'ui_joy', 'Container_Main', 'JOY_READY')");
		Wait(() => Has("event JOY_READY"));
		// The knob's return tween of the first frame ends first.
		TestHost.Frames(70);
		var joy = (GameObject)Lua("return views.JOY_READY");
		// 36.9 degrees right of up is sent rounded up to 30 degrees: a point one unit away from the player.
		Input.SetTouches(new Touch(0, new Vector2(Screen.width / 2f + 30, Screen.height / 2f + 40), TouchPhase.Moved));
		joy.SendMessage("OnPress");
		TestHost.Frames(3);
		Assert.True(Has("joy 0.5 1.5 0.9"));
		Assert.True((bool)Lua("return CJoySystem.getInstance().IsPress"));
		Near(new Vector3(30, 40, 0), joy.transform.Find("joy_bg/joy_point").localPosition);
		Lua("log = {}");
		joy.SendMessage("OnPress");
		Input.SetTouches();
		TestHost.Frames(1);
		Assert.True(Has("event JOY_STOP"));

		// Touch and key helpers as Lua reads them.
		Input.SetTouches(new Touch(0, new Vector2(100, 200), TouchPhase.Began, new Vector2(0, 10)));
		Assert.Equal("true 100.0 0.5", Lua("return tostring(CInputMotion.TouchInputDown()) .. ' ' .. CInputMotion.DevicePosition.x .. ' ' .. CInputMotion.TouchDeltaUpDown()"));
		Input.SetTouches(new Touch(0, new Vector2(100, 100), TouchPhase.Moved, new Vector2(5, 0)), new Touch(1, new Vector2(200, 200), TouchPhase.Moved, new Vector2(-3, 4)));
		Assert.Equal(1.0, Lua("return CInputMotion.GetMovDelta()"));
		Input.SetTouches();
		Input.SetKey(KeyCode.W, true);
		TestHost.Frames(1);
		Assert.True((bool)Lua("return CInputMotion.DeviceKeyInputUp"));

		// A tap held down is no double tap; a second tap soon after is.
		string taps = "";
		foreach (var phase in new TouchPhase?[] { TouchPhase.Began, TouchPhase.Stationary, null, TouchPhase.Began })
		{
			if (phase == null) Input.SetTouches(); else Input.SetTouches(new Touch(0, new Vector2(100, 200), phase.Value));
			taps += Lua("return tostring(CInputMotion.TouchInputDoubleDown())") + " ";
			TestHost.Frames(1);
		}
		Assert.Equal("false false false true ", taps);
		Input.SetTouches();

		// A touch start casts a ray from the main camera: the player in the middle of the screen stands on the hit.
		object got = null;
		CRayCastManager.getInstance().EventCall_RayHit += o => got = o;
		Input.SetTouches(new Touch(0, new Vector2(640, 360), TouchPhase.Began));
		TestHost.Frames(1);
		Near(Ava("me").m_transform.position, ((RaycastHit)got).point);
	}
}
