/*
 * Exposes CSoundsManager to Lua as twelve instance methods, a static getInstance_s and five
 * properties. Instance wrappers take the manager from slot 1 and their arguments from slot 2, call
 * straight through, and push true before any result. Only getInstance_s and the mLight accessors
 * work without an instance. No constructor is registered, so Lua fetches the manager through
 * getInstance_s.
 */
using System;
using SLua;
public class Lua_CSoundsManager : LuaObject {
	public Lua_CSoundsManager() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int playSound(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.String a1;
			// The sound is named by a String from slot 2; removeSound, stopSound and
			// PlaySoundByResource take the same single-string form.
			checkType(l,2,out a1);
			self.playSound(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int removeSound(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.removeSound(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int stopSound(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.stopSound(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setSoundVolume(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Single a2;
			// The name comes from slot 2 and the Single volume from slot 3, so a Lua call
			// mgr:setSoundVolume(name, 0.5) passes a1=name and a2=0.5.
			checkType(l,3,out a2);
			self.setSoundVolume(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int clear(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			// clear, StopAll, StopAllSound, RePlay, StopMusic and ClearWavGameObject take nothing
			// beyond the instance and return only the true flag.
			self.clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopAll(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			self.StopAll();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopAllSound(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			self.StopAllSound();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RePlay(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			self.RePlay();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopMusic(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			self.StopMusic();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetSoundWeak(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.Boolean a1;
			// A Boolean from slot 2 is passed to SetSoundWeak. isWeak is also bound as a property
			// below, so Lua can also read or write that field directly.
			checkType(l,2,out a1);
			self.SetSoundWeak(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearWavGameObject(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			self.ClearWavGameObject();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlaySoundByResource(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.PlaySoundByResource(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getInstance_s(IntPtr l) {
		// The C# method is getInstance here, lowercase unlike GetInstance in the other managers.
		// As with every _s wrapper in these bindings, it calls a static member and reads no
		// instance.
		try {
			CSoundsManager o;
			o=CSoundsManager.getInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_musicOff(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.musicOff);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_musicOff(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.Boolean v;
			// The new value comes from slot 2, after the instance in slot 1, and is assigned with
			// no further checks.
			checkType(l,2,out v);
			self.musicOff=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_soundOff(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.soundOff);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_soundOff(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.soundOff=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isWeak(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isWeak);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isWeak(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isWeak=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mLight(IntPtr l) {
		try {
			// mLight is a static field, so no checkSelf is done and the value is read from
			// CSoundsManager itself.
			pushValue(l,true);
			pushValue(l,CSoundsManager.mLight);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mLight(IntPtr l) {
		try {
			UnityEngine.GameObject v;
			// Although no instance is looked up, the new GameObject is still read from slot 2, the
			// slot the instance setters use.
			checkType(l,2,out v);
			CSoundsManager.mLight=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_gVolume(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.gVolume);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gVolume(IntPtr l) {
		try {
			CSoundsManager self=(CSoundsManager)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// gVolume is stored as given, without clamping.
			self.gVolume=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CSoundsManager");
		addMember(l,playSound);
		addMember(l,removeSound);
		addMember(l,stopSound);
		addMember(l,setSoundVolume);
		addMember(l,clear);
		addMember(l,StopAll);
		addMember(l,StopAllSound);
		addMember(l,RePlay);
		addMember(l,StopMusic);
		addMember(l,SetSoundWeak);
		addMember(l,ClearWavGameObject);
		addMember(l,PlaySoundByResource);
		addMember(l,getInstance_s);
		addMember(l,"musicOff",get_musicOff,set_musicOff,true);
		addMember(l,"soundOff",get_soundOff,set_soundOff,true);
		addMember(l,"isWeak",get_isWeak,set_isWeak,true);
		// false marks mLight as a static member, which matches its accessors using
		// CSoundsManager.mLight; every other property here passes true.
		addMember(l,"mLight",get_mLight,set_mLight,false);
		addMember(l,"gVolume",get_gVolume,set_gVolume,true);
		// As with the other managers, null means no Lua-side constructor is registered, and
		// MonoBehaviour is given as the parent type.
		createTypeMetatable(l,null, typeof(CSoundsManager),typeof(UnityEngine.MonoBehaviour));
	}
}
