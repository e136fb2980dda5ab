/*
 * Gives Lua access to the jump glide component with a parameterless reset and a seven-argument
 * Glide, both of which return only true on success.
 */
using System;
using SLua;
public class Lua_CJumpGlide : LuaObject {
	public Lua_CJumpGlide() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int reset(IntPtr l) {
		try {
			CJumpGlide self=(CJumpGlide)checkSelf(l);
			self.reset();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Glide(IntPtr l) {
		try {
			CJumpGlide self=(CJumpGlide)checkSelf(l);
			CAvatar a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			System.Single a5;
			checkType(l,6,out a5);
			System.Int32 a6;
			checkType(l,7,out a6);
			EVENT_ELEMENT a7;
			checkDelegate(l,8,out a7);
			self.Glide(a1,a2,a3,a4,a5,a6,a7);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CJumpGlide");
		addMember(l,reset);
		addMember(l,Glide);
		createTypeMetatable(l,null, typeof(CJumpGlide),typeof(UnityEngine.MonoBehaviour));
	}
}
