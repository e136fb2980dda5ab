/*
 * Exposes UILoadProgress to Lua through SLua: each callback takes the instance from stack slot 1
 * and any argument from slot 2, then pushes true as a success flag before any result, returning
 * how many values it pushed; reg registers the callbacks and builds the metatable.
 */
using System;
using SLua;
public class Lua_UILoadProgress : LuaObject {
	public Lua_UILoadProgress() {}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int updateProgress(System.IntPtr l) {
		try {
			UILoadProgress self=(UILoadProgress)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.updateProgress(a1);
			// Only the success flag is returned, so Lua receives no other value.
			pushValue(l,true);
			return 1;
		}
		catch (System.Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_IsActive(System.IntPtr l) {
		try {
			UILoadProgress self=(UILoadProgress)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsActive);
			// Two values: the success flag, then IsActive.
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_IsActive(System.IntPtr l) {
		try {
			UILoadProgress self=(UILoadProgress)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsActive=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UILoadProgress");
		addMember(l,updateProgress);
		addMember(l,"IsActive",get_IsActive,set_IsActive,true);
		// MonoBehaviour is given as the parent type.
		createTypeMetatable(l,null, typeof(UILoadProgress),typeof(UnityEngine.MonoBehaviour));
	}
}
