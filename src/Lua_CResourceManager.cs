/*
 * Exposes CResourceManager to Lua. Each instance wrapper takes the manager from stack slot 1 and
 * its arguments from slot 2 on, calls the matching C# method, and pushes true before any result.
 * The returned integer is the count of pushed values, so void calls return 1 and value-returning
 * calls return 2. No constructor is registered, so Lua reaches the manager through GetInstance_s.
 */
using System;
using SLua;
public class Lua_CResourceManager : LuaObject {
	public Lua_CResourceManager() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PermitLoad(IntPtr l) {
		try {
			CResourceManager self=(CResourceManager)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.PermitLoad(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// Any exception from argument conversion or from the manager is handed to error(l,e),
			// and its return value becomes the result count.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadCreateGameObjectByResource(IntPtr l) {
		try {
			CResourceManager self=(CResourceManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UnityEngine.GameObject ret=self.LoadCreateGameObjectByResource(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PreLoadEffect(IntPtr l) {
		try {
			CResourceManager self=(CResourceManager)checkSelf(l);
			System.Collections.Generic.List<SLua.LuaTable.TablePair> a1;
			checkType(l,2,out a1);
			self.PreLoadEffect(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadAsynReturnWWW(IntPtr l) {
		try {
			CResourceManager self=(CResourceManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			EVENT_ELEMENT a2;
			// Slot 3 is read with checkDelegate rather than checkType, turning the Lua argument
			// into an EVENT_ELEMENT delegate before the call.
			checkDelegate(l,3,out a2);
			self.LoadAsynReturnWWW(a1,a2);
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
			CResourceManager o;
			o=CResourceManager.GetInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CResourceManager");
		addMember(l,PermitLoad);
		addMember(l,LoadCreateGameObjectByResource);
		addMember(l,PreLoadEffect);
		addMember(l,LoadAsynReturnWWW);
		addMember(l,GetInstance_s);
		createTypeMetatable(l,null, typeof(CResourceManager),typeof(UnityEngine.MonoBehaviour));
	}
}
