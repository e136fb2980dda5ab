/*
 * Exposes the CAvatarHeadUIManager component to Lua via SLua. Most wrappers take a string key from
 * slot 2, call the matching manager method on the instance in slot 1, and push true plus any
 * result. The static GetInstance_s wrapper lets Lua obtain the instance without having one first.
 * Exceptions go to error rather than propagating.
 */
using System;
using SLua;
public class Lua_CAvatarHeadUIManager : LuaObject {
	public Lua_CAvatarHeadUIManager() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearAll(IntPtr l) {
		try {
			CAvatarHeadUIManager self=(CAvatarHeadUIManager)checkSelf(l);
			self.ClearAll();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddHeadUIClone(IntPtr l) {
		try {
			CAvatarHeadUIManager self=(CAvatarHeadUIManager)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType(l,2,out a1);
			self.AddHeadUIClone(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddHeadUI(IntPtr l) {
		try {
			CAvatarHeadUIManager self=(CAvatarHeadUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.AddHeadUI(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CheckUI(IntPtr l) {
		try {
			CAvatarHeadUIManager self=(CAvatarHeadUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Boolean ret=self.CheckUI(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUIComp(IntPtr l) {
		try {
			CAvatarHeadUIManager self=(CAvatarHeadUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			CAvatarHead ret=self.GetUIComp(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DelHeadUI(IntPtr l) {
		try {
			CAvatarHeadUIManager self=(CAvatarHeadUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.DelHeadUI(a1);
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
			CAvatarHeadUIManager o;
			o=CAvatarHeadUIManager.GetInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CAvatarHeadUIManager");
		addMember(l,ClearAll);
		addMember(l,AddHeadUIClone);
		addMember(l,AddHeadUI);
		addMember(l,CheckUI);
		addMember(l,GetUIComp);
		addMember(l,DelHeadUI);
		addMember(l,GetInstance_s);
		// Null constructor, so Lua reaches the manager only through GetInstance_s or values handed
		// to it; MonoBehaviour is passed as the parent type.
		createTypeMetatable(l,null, typeof(CAvatarHeadUIManager),typeof(UnityEngine.MonoBehaviour));
	}
}
