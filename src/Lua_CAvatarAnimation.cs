/*
 * Lets Lua construct a CAvatarAnimation, call its Play method and read CurrentAnimation through
 * SLua. Wrappers push true before any result and route exceptions to error.
 */
using System;
using SLua;
public class Lua_CAvatarAnimation : LuaObject {
	public Lua_CAvatarAnimation() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CAvatarAnimation o;
			UnityEngine.Animation a1;
			checkType(l,2,out a1);
			UnityEngine.MonoBehaviour a2;
			checkType(l,3,out a2);
			o=new CAvatarAnimation(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Play(IntPtr l) {
		try {
			CAvatarAnimation self=(CAvatarAnimation)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			EVENT_ELEMENT a2;
			// checkDelegate turns the Lua value in slot 3 into an EVENT_ELEMENT delegate. The
			// float in slot 4 is then read and passed as Play's third argument.
			checkDelegate(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			self.Play(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurrentAnimation(IntPtr l) {
		try {
			CAvatarAnimation self=(CAvatarAnimation)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.CurrentAnimation);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CAvatarAnimation");
		addMember(l,Play);
		// Passing null as the setter makes CurrentAnimation read-only from Lua.
		addMember(l,"CurrentAnimation",get_CurrentAnimation,null,true);
		createTypeMetatable(l,constructor, typeof(CAvatarAnimation));
	}
}
