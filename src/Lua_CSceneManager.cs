/*
 * Exposes CSceneManager to Lua. Instance wrappers take the manager from slot 1 and their arguments
 * from slot 2. The _s wrappers call static methods, so their arguments start at slot 1. Every
 * wrapper pushes true first and returns one more than the number of C# results. IsLoading is the
 * only property and gets a getter alone.
 */
using System;
using SLua;
public class Lua_CSceneManager : LuaObject {
	public Lua_CSceneManager() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadAsyncScene(IntPtr l) {
		try {
			CSceneManager self=(CSceneManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			SLua.LuaFunction a2;
			// The callback is read as an SLua.LuaFunction, so the C# method receives the Lua
			// function object itself rather than a converted delegate, unlike
			// CResourceManager.LoadAsynReturnWWW.
			checkType(l,3,out a2);
			self.LoadAsyncScene(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadCreateRoleSce(IntPtr l) {
		try {
			CSceneManager self=(CSceneManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			SLua.LuaFunction a2;
			checkType(l,3,out a2);
			self.LoadCreateRoleSce(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PreLoadEffect(IntPtr l) {
		try {
			CSceneManager self=(CSceneManager)checkSelf(l);
			SLua.LuaTable a1;
			// This PreLoadEffect takes a whole LuaTable, while CResourceManager.PreLoadEffect
			// receives a list of TablePair entries.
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
	static public int GetInstance_s(IntPtr l) {
		try {
			CSceneManager o;
			o=CSceneManager.GetInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetFloorY_s(IntPtr l) {
		try {
			// There is no self here, so the four arguments sit in slots 1 to 4. A Lua call with
			// (true, 1, 2, 3) gives a1=true, a2=1, a3=2 and a4=3, and the wrapper returns 2
			// values: true and the Single result.
			System.Boolean a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single a3;
			checkType(l,3,out a3);
			System.Single a4;
			checkType(l,4,out a4);
			System.Single o;
			o=CSceneManager.GetFloorY(a1,a2,a3,a4);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSceneY_s(IntPtr l) {
		try {
			System.Single a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single o;
			o=CSceneManager.GetSceneY(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMapY_s(IntPtr l) {
		try {
			System.Single a1;
			checkType(l,1,out a1);
			System.Single a2;
			checkType(l,2,out a2);
			System.Single o;
			o=CSceneManager.GetMapY(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetNavWays_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			// The Vector3 comes from slot 1 and the Int32 from slot 2. The LuaTable built by
			// GetNavWays is pushed back as the second result.
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			SLua.LuaTable o;
			o=CSceneManager.GetNavWays(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsLoading(IntPtr l) {
		try {
			CSceneManager self=(CSceneManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsLoading);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CSceneManager");
		addMember(l,LoadAsyncScene);
		addMember(l,LoadCreateRoleSce);
		addMember(l,PreLoadEffect);
		addMember(l,GetInstance_s);
		addMember(l,GetFloorY_s);
		addMember(l,GetSceneY_s);
		addMember(l,GetMapY_s);
		addMember(l,GetNavWays_s);
		// null is passed as the setter, so only a getter is registered for IsLoading. The last
		// argument, true, matches the instance lookup through checkSelf in get_IsLoading.
		addMember(l,"IsLoading",get_IsLoading,null,true);
		createTypeMetatable(l,null, typeof(CSceneManager),typeof(UnityEngine.MonoBehaviour));
	}
}
