/*
 * Lets Lua read and set a UIScrollView's scrollX and scrollY as floats. reg adds both to the
 * "UIScrollView" table and links it under MonoBehaviour. Each getter returns true and the value,
 * and each setter takes the new float from slot 2 and returns only true.
 */
using System;
using SLua;
public class Lua_UIScrollView : LuaObject {
	public Lua_UIScrollView() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_scrollX(IntPtr l) {
		try {
			UIScrollView self=(UIScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.scrollX);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_scrollX(IntPtr l) {
		try {
			UIScrollView self=(UIScrollView)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.scrollX=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_scrollY(IntPtr l) {
		try {
			UIScrollView self=(UIScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.scrollY);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_scrollY(IntPtr l) {
		try {
			UIScrollView self=(UIScrollView)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.scrollY=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIScrollView");
		addMember(l,"scrollX",get_scrollX,set_scrollX,true);
		addMember(l,"scrollY",get_scrollY,set_scrollY,true);
		createTypeMetatable(l,null, typeof(UIScrollView),typeof(UnityEngine.MonoBehaviour));
	}
}
