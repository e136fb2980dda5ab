/*
 * Exposes the Bezier type to Lua through SLua. reg builds the Lua type table and registers
 * GetPointAtTime, the read/write members p0 to p3 and ti, and the constructor. Each wrapper reads
 * the Bezier it acts on from index 1 of the Lua stack and its arguments from index 2 onward, then
 * calls into that instance. It pushes true followed by any result and returns how many values it
 * pushed. Exceptions are caught and handed to error rather than left to propagate out of the
 * callback.
 */
using System;
using SLua;
using Object = UnityEngine.Object;

public class Lua_Bezier : LuaObject {
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Bezier o;
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			UnityEngine.Vector3 a3;
			checkType(l,4,out a3);
			UnityEngine.Vector3 a4;
			checkType(l,5,out a4);
			o=new Bezier(a1,a2,a3,a4);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int GetPointAtTime(IntPtr l) {
		try {
			Bezier self=(Bezier)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			var ret=self.GetPointAtTime(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_p0(IntPtr l) {
		try {
			Bezier self=(Bezier)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.p0);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_p0(IntPtr l) {
		try {
			Bezier self=(Bezier)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.p0=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_p1(IntPtr l) {
		try {
			Bezier self=(Bezier)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.p1);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_p1(IntPtr l) {
		try {
			Bezier self=(Bezier)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.p1=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_p2(IntPtr l) {
		try {
			Bezier self=(Bezier)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.p2);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_p2(IntPtr l) {
		try {
			Bezier self=(Bezier)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.p2=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_p3(IntPtr l) {
		try {
			Bezier self=(Bezier)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.p3);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_p3(IntPtr l) {
		try {
			Bezier self=(Bezier)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.p3=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int get_ti(IntPtr l) {
		try {
			Bezier self=(Bezier)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ti);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int set_ti(IntPtr l) {
		try {
			Bezier self=(Bezier)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.ti=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// Members are added while the table opened by getTypeTable is current. createTypeMetatable
		// comes last, attaching the constructor and binding the table to typeof(Bezier).
		getTypeTable(l,"Bezier");
		addMember(l,GetPointAtTime);
		addMember(l,"p0",get_p0,set_p0,true);
		addMember(l,"p1",get_p1,set_p1,true);
		addMember(l,"p2",get_p2,set_p2,true);
		addMember(l,"p3",get_p3,set_p3,true);
		addMember(l,"ti",get_ti,set_ti,true);
		createTypeMetatable(l,constructor, typeof(Bezier));
	}
}
