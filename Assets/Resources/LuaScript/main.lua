-- The script entry and every global function that the C# side calls by name; each only logs its call.
local function logger(name)
	return function(...)
		local t = table.pack(...)
		for i = 1, t.n do t[i] = tostring(t[i]) end
		print("lua " .. name .. "(" .. table.concat(t, ", ") .. ")")
	end
end

local function module(prefix, names)
	local m = {}
	for _, n in ipairs(names) do m[n] = logger(prefix .. "." .. n) end
	return m
end

HandleEvent = logger("HandleEvent")
HandleSocketData = logger("HandleSocketData")

sdk_callback = module("sdk_callback", { "setWaitField", "OnBatteryChanged", "OnMobileSignalChanged",
	"OnWifiSignalChanged", "OnBackPressed", "OnLoginSuc", "OnSwitchLogin", "OnLogout", "OnPaySuc",
	"OnAdCompleteCB", "OnActiveAd", "OnDeviceOrientation", "OnChatTranslate", "OnIdPlay" })
ava_base = module("ava_base", { "CreateAvatar", "LoadAvatarFinished" })
ava_action = module("ava_action", { "Idle" })
ava_move = module("ava_move", { "ClickMap", "UpdateMove", "SendMove" })
ava_infoUI = module("ava_infoUI", { "CreatedUI" })
ScreenRipple = module("ScreenRipple", { "AddRipple" })
lgc_joy_input = module("lgc_joy_input", { "UpdateJoyMove" })

function main()
	print("lua main")
end
