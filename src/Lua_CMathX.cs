/*
 * Gives Lua access to the CMathX helpers. All five wrappers are static, so their arguments start
 * at stack index 1 rather than 2 and no self is checked. Each converts its Lua arguments with
 * checkType, calls the matching CMathX method, and returns two values: the success flag and the
 * result. reg also registers constructor, so Lua can create a CMathX object even though every
 * registered member is static.
 */
using System;
using SLua;
public class Lua_CMathX : LuaObject {
	public Lua_CMathX() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CMathX o;
			o=new CMathX();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Distance_s(IntPtr l) {
		try {
			// Indexes 1 and 2 hold the two Vector3 values; a value that checkType cannot convert
			// ends in the catch and is reported through error.
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single o;
			o=CMathX.Distance(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Distance3_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			System.Single o;
			o=CMathX.Distance3(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Direction_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,2,out a2);
			UnityEngine.Vector3 o;
			// The Vector3 result is pushed as a single Lua value after the true flag, which is why
			// the wrapper returns 2.
			o=CMathX.Direction(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Abs_s(IntPtr l) {
		try {
			System.Single a1;
			// Abs takes one float from index 1 and returns one float.
			checkType(l,1,out a1);
			System.Single o;
			o=CMathX.Abs(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEualrAngleFormDirection_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			UnityEngine.Vector3 o;
			o=CMathX.GetEualrAngleFormDirection(a1);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CMathX");
		addMember(l,Distance_s);
		addMember(l,Distance3_s);
		addMember(l,Direction_s);
		addMember(l,Abs_s);
		addMember(l,GetEualrAngleFormDirection_s);
		createTypeMetatable(l,constructor, typeof(CMathX));
	}
}
