/*
 * Binds CMonUIManager to Lua so scripts can create, show, close, destroy and query UI elements by
 * string keys, and set values on them. Each instance wrapper reads self from index 1 and up to
 * four strings from indexes 2 to 5, calls the method of the same name, and pushes true.
 * createUIByResource, getComponent and getGameObject also push the returned Unity object as a
 * second value. reg registers every wrapper plus the static getInstance_s, and passes constructor
 * so Lua can also create new managers. A failure at any step goes through error.
 */
using System;
using SLua;
public class Lua_CMonUIManager : LuaObject {
	public Lua_CMonUIManager() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CMonUIManager o;
			o=new CMonUIManager();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int createUIByResource(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			// Unlike createUI, this wrapper hands the GameObject back to Lua, so its return count
			// is 2.
			UnityEngine.GameObject ret=self.createUIByResource(a1,a2,a3,a4);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int createUI(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			// Takes the same four string arguments as createUIByResource, but returns nothing to
			// Lua beyond the success flag.
			self.createUI(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int showUI(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			// showUI, closeUI and destoryUI each take three strings from indexes 2 to 4 and return
			// only the success flag.
			self.showUI(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int closeUI(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			self.closeUI(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int destoryUI(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			self.destoryUI(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getComponent(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			// Three string keys select the component, and the result follows the success flag.
			UnityEngine.Component ret=self.getComponent(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getGameObject(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			// Takes only two string keys here, one fewer than getComponent.
			UnityEngine.GameObject ret=self.getGameObject(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setValue(IntPtr l) {
		try {
			CMonUIManager self=(CMonUIManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			System.Object a5;
			// The generic checkType<System.Object> accepts any Lua value at index 6, so setValue
			// receives it untyped as its fifth argument.
			checkType<System.Object>(l,6,out a5);
			self.setValue(a1,a2,a3,a4,a5);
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
			CMonUIManager o;
			o=CMonUIManager.getInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CMonUIManager");
		addMember(l,createUIByResource);
		addMember(l,createUI);
		addMember(l,showUI);
		addMember(l,closeUI);
		addMember(l,destoryUI);
		addMember(l,getComponent);
		addMember(l,getGameObject);
		addMember(l,setValue);
		addMember(l,getInstance_s);
		// Unlike the MonoBehaviour-based bindings, constructor is passed here, so Lua can call
		// CMonUIManager() directly.
		createTypeMetatable(l,constructor, typeof(CMonUIManager));
	}
}
