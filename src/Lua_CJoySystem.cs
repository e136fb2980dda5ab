/*
 * Gives Lua access to the joystick system component through SLua. It exposes Init, a static
 * getInstance that needs no object, two GameObject references, read-only IsPress and VectorMove
 * values and a writable IsActive flag. Each instance wrapper resolves the component from slot 1,
 * reads any new value from slot 2, and returns true alone or true plus the value read. Exceptions
 * go to error.
 */
using System;
using SLua;
public class Lua_CJoySystem : LuaObject {
	public Lua_CJoySystem() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			self.Init();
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
			CJoySystem o;
			o=CJoySystem.getInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_gJoy(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_gJoy);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_gJoy(IntPtr l) {
		// Stores the GameObject from slot 2 in m_gJoy; m_gJoyPoint below is set the same way.
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.m_gJoy=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_gJoyPoint(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_gJoyPoint);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_gJoyPoint(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.m_gJoyPoint=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsPress(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsPress);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_VectorMove(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.VectorMove);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsActive(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsActive);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsActive(IntPtr l) {
		try {
			CJoySystem self=(CJoySystem)checkSelf(l);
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
		getTypeTable(l,"CJoySystem");
		addMember(l,Init);
		addMember(l,getInstance_s);
		addMember(l,"m_gJoy",get_m_gJoy,set_m_gJoy,true);
		addMember(l,"m_gJoyPoint",get_m_gJoyPoint,set_m_gJoyPoint,true);
		// The null setters make IsPress and VectorMove read-only from Lua.
		addMember(l,"IsPress",get_IsPress,null,true);
		addMember(l,"VectorMove",get_VectorMove,null,true);
		addMember(l,"IsActive",get_IsActive,set_IsActive,true);
		createTypeMetatable(l,null, typeof(CJoySystem),typeof(UnityEngine.MonoBehaviour));
	}
}
