/*
 * Exposes three string members of UIButton (btnKey, eventID and normalSprite) to Lua as read-write
 * properties, and registers the type under UIButtonColor. Getters push true and the current
 * string. Setters read a string from slot 2, assign it and push only true.
 */
using System;
using SLua;
public class Lua_UIButton : LuaObject {
	public Lua_UIButton() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_btnKey(IntPtr l) {
		try {
			UIButton self=(UIButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.btnKey);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_btnKey(IntPtr l) {
		try {
			UIButton self=(UIButton)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.btnKey=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_eventID(IntPtr l) {
		try {
			UIButton self=(UIButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.eventID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_eventID(IntPtr l) {
		try {
			UIButton self=(UIButton)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.eventID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_normalSprite(IntPtr l) {
		try {
			UIButton self=(UIButton)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.normalSprite);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_normalSprite(IntPtr l) {
		try {
			UIButton self=(UIButton)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.normalSprite=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Each addMember lands on the table opened by getTypeTable, so getTypeTable must come first,
	/// and createTypeMetatable closes the registration last.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIButton");
		addMember(l,"btnKey",get_btnKey,set_btnKey,true);
		addMember(l,"eventID",get_eventID,set_eventID,true);
		addMember(l,"normalSprite",get_normalSprite,set_normalSprite,true);
		createTypeMetatable(l,null, typeof(UIButton),typeof(UIButtonColor));
	}
}
