/*
 * Lets Lua create CClipEvent.ClipSata objects and read or replace their uid string and ParamSe
 * string array. As in the other bindings, success pushes true and then any value, and exceptions
 * go through error(l,e).
 */
using System;
using SLua;
public class Lua_CClipEvent_ClipSata : LuaObject {
	public Lua_CClipEvent_ClipSata() {
	}
	/// <summary>
	/// A parameterless constructor is registered, so Lua can build instances directly. The flag and
	/// the new object are returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CClipEvent.ClipSata o;
			o=new CClipEvent.ClipSata();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uid(IntPtr l) {
		try {
			CClipEvent.ClipSata self=(CClipEvent.ClipSata)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uid(IntPtr l) {
		try {
			CClipEvent.ClipSata self=(CClipEvent.ClipSata)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.uid=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ParamSe(IntPtr l) {
		try {
			CClipEvent.ClipSata self=(CClipEvent.ClipSata)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ParamSe);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ParamSe(IntPtr l) {
		try {
			CClipEvent.ClipSata self=(CClipEvent.ClipSata)checkSelf(l);
			// The field is overwritten with the whole array Lua supplies. Existing elements are
			// not merged or kept.
			System.String[] v;
			checkType(l,2,out v);
			self.ParamSe=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// The type is registered under its dotted nested-type name.
		getTypeTable(l,"CClipEvent.ClipSata");
		addMember(l,"uid",get_uid,set_uid,true);
		addMember(l,"ParamSe",get_ParamSe,set_ParamSe,true);
		createTypeMetatable(l,constructor, typeof(CClipEvent.ClipSata));
	}
}
