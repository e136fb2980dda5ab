/*
 * Gives Lua access to the UI effect component: LoadEffect takes a name and a Lua callback,
 * renderQueue can only be written and assetName can only be read. It uses the same
 * true-then-result return convention as the other wrappers.
 */
using System;
using SLua;
public class Lua_CEfxOnUISet : LuaObject {
	public Lua_CEfxOnUISet() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadEffect(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			EVENT_ELEMENT a2;
			// checkDelegate converts the Lua function in slot 3 into an EVENT_ELEMENT delegate,
			// which is passed on to LoadEffect.
			checkDelegate(l,3,out a2);
			self.LoadEffect(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_renderQueue(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.renderQueue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_assetName(IntPtr l) {
		try {
			CEfxOnUISet self=(CEfxOnUISet)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.assetName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CEfxOnUISet");
		addMember(l,LoadEffect);
		// The null getter makes renderQueue write-only from Lua; assetName on the next line has a
		// null setter instead, so it is read-only.
		addMember(l,"renderQueue",null,set_renderQueue,true);
		addMember(l,"assetName",get_assetName,null,true);
		createTypeMetatable(l,null, typeof(CEfxOnUISet),typeof(UnityEngine.MonoBehaviour));
	}
}
