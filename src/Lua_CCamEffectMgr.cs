/*
 * Exposes the CCamEffectMgr component to Lua with the instance methods Play and Stop and a static
 * GetInstance accessor. No constructor is registered, so scripts fetch the object with
 * CCamEffectMgr.GetInstance() first.
 */
using System;
using SLua;
public class Lua_CCamEffectMgr : LuaObject {
	public Lua_CCamEffectMgr() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Play(IntPtr l) {
		try {
			CCamEffectMgr self=(CCamEffectMgr)checkSelf(l);
			// Play reads two Int32 values from slots 2 and 3; Stop reads one from slot 2.
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.Play(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Stop(IntPtr l) {
		try {
			CCamEffectMgr self=(CCamEffectMgr)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.Stop(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetInstance_s(IntPtr l) {
		try {
			CCamEffectMgr o;
			o=CCamEffectMgr.GetInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CCamEffectMgr");
		addMember(l,Play);
		addMember(l,Stop);
		addMember(l,GetInstance_s);
		createTypeMetatable(l,null, typeof(CCamEffectMgr),typeof(UnityEngine.MonoBehaviour));
	}
}
