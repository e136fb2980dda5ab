/*
 * Binds CMovePath, a MonoBehaviour, to Lua. isCanMovePoint takes two Vector3 points and returns a
 * boolean after the success flag, StartAndStop forwards one boolean, and getInstance_s returns the
 * object from CMovePath.getInstance. reg passes null as constructor, so Lua obtains the object
 * only through getInstance_s.
 */
using System;
using SLua;
public class Lua_CMovePath : LuaObject {
	public Lua_CMovePath() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int isCanMovePoint(IntPtr l) {
		try {
			CMovePath self=(CMovePath)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			// The boolean answer is the second return value; the first is the success flag.
			System.Boolean ret=self.isCanMovePoint(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StartAndStop(IntPtr l) {
		try {
			CMovePath self=(CMovePath)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.StartAndStop(a1);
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
			CMovePath o;
			o=CMovePath.getInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CMovePath");
		addMember(l,isCanMovePoint);
		addMember(l,StartAndStop);
		addMember(l,getInstance_s);
		createTypeMetatable(l,null, typeof(CMovePath),typeof(UnityEngine.MonoBehaviour));
	}
}
