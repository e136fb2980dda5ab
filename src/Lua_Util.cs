/*
 * Binds the Util class to Lua: a constructor, five static functions and the static m_serverTime
 * field. Static wrappers read their arguments from Lua slot 1 onward, since none of them calls
 * checkSelf. Results come back as a success flag followed by the return value, if there is one.
 * Unlike the component bindings, reg passes a constructor to createTypeMetatable, so Lua can
 * create Util instances.
 */
using System;
using SLua;
public class Lua_Util : LuaObject {
	public Lua_Util() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Util o;
			o=new Util();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DeleteDirectory_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			Util.DeleteDirectory(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getMs_s(IntPtr l) {
		try {
			System.Int64 o;
			o=Util.getMs();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetZipFilenum_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			System.Int32 o;
			o=Util.GetZipFilenum(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetActiveSelf_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.Boolean a2;
			checkType(l,2,out a2);
			Util.SetActiveSelf(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ChangeLayer_s(IntPtr l) {
		try {
			UnityEngine.GameObject a1;
			checkType(l,1,out a1);
			System.String a2;
			checkType(l,2,out a2);
			Util.ChangeLayer(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_serverTime(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,Util.m_serverTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_serverTime(IntPtr l) {
		try {
			System.UInt32 v;
			// The value is read from slot 2, as in the instance setters, even though the field is
			// static and no self is read.
			checkType(l,2,out v);
			Util.m_serverTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"Util");
		// The _s suffix marks static functions, and Lua calls them on the Util table with the
		// suffix dropped, for example Util.getMs().
		addMember(l,DeleteDirectory_s);
		addMember(l,getMs_s);
		addMember(l,GetZipFilenum_s);
		addMember(l,SetActiveSelf_s);
		addMember(l,ChangeLayer_s);
		// false registers m_serverTime on the type table, so all Lua code shares one value as
		// Util.m_serverTime rather than one per instance.
		addMember(l,"m_serverTime",get_m_serverTime,set_m_serverTime,false);
		// Passing constructor here is what makes Util callable as a constructor from Lua; the
		// component bindings pass null instead.
		createTypeMetatable(l,constructor, typeof(Util));
	}
}
