/*
 * Binds the CBeastShadowManager component to Lua, exposing effect playback and removal calls, a
 * static getInstance accessor and the bPlay flag. Because no constructor is registered, Lua
 * obtains the object through getInstance and then calls the instance methods on it.
 */
using System;
using SLua;
public class Lua_CBeastShadowManager : LuaObject {
	public Lua_CBeastShadowManager() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayRoleEffect(IntPtr l) {
		try {
			CBeastShadowManager self=(CBeastShadowManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			self.PlayRoleEffect(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RomoveEffectById(IntPtr l) {
		try {
			CBeastShadowManager self=(CBeastShadowManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.RomoveEffectById(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RemoveAllEffect(IntPtr l) {
		try {
			CBeastShadowManager self=(CBeastShadowManager)checkSelf(l);
			self.RemoveAllEffect();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getInstance_s(IntPtr l) {
		try {
			CBeastShadowManager o;
			o=CBeastShadowManager.getInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bPlay(IntPtr l) {
		try {
			CBeastShadowManager self=(CBeastShadowManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.bPlay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bPlay(IntPtr l) {
		try {
			CBeastShadowManager self=(CBeastShadowManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.bPlay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CBeastShadowManager");
		addMember(l,PlayRoleEffect);
		addMember(l,RomoveEffectById);
		addMember(l,RemoveAllEffect);
		addMember(l,getInstance_s);
		addMember(l,"bPlay",get_bPlay,set_bPlay,true);
		// null means Lua cannot construct the component; MonoBehaviour is given as the parent
		// type, so members bound for MonoBehaviour resolve on the same object.
		createTypeMetatable(l,null, typeof(CBeastShadowManager),typeof(UnityEngine.MonoBehaviour));
	}
}
