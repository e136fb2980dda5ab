/*
 * Binds four UIInput members for Lua: selectAllTextOnFocus, onChange, value and isSelected. Each
 * has a getter that pushes true and the current value, and a setter that reads slot 2, assigns it
 * and pushes true. reg attaches them to the "UIInput" table, linked under MonoBehaviour.
 */
using System;
using SLua;
public class Lua_UIInput : LuaObject {
	public Lua_UIInput() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_selectAllTextOnFocus(IntPtr l) {
		try {
			UIInput self=(UIInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.selectAllTextOnFocus);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_selectAllTextOnFocus(IntPtr l) {
		try {
			UIInput self=(UIInput)checkSelf(l);
			System.Boolean v;
			// checkType reads slot 2 as a Boolean; slot 1 is taken by the input object that
			// checkSelf resolves.
			checkType(l,2,out v);
			self.selectAllTextOnFocus=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_onChange(IntPtr l) {
		try {
			UIInput self=(UIInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.onChange);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onChange(IntPtr l) {
		try {
			UIInput self=(UIInput)checkSelf(l);
			System.Collections.Generic.List<EventDelegate> v;
			// The whole List<EventDelegate> is replaced by what checkType reads from slot 2.
			// Unlike the op codes used for UIGrid's onReposition, there is no add or remove mode
			// here.
			checkType(l,2,out v);
			self.onChange=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_value(IntPtr l) {
		try {
			UIInput self=(UIInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.value);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_value(IntPtr l) {
		try {
			UIInput self=(UIInput)checkSelf(l);
			System.String v;
			// value is exchanged as a string in both directions: checkType reads it from slot 2
			// here, and get_value pushes it after the success flag.
			checkType(l,2,out v);
			self.value=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isSelected(IntPtr l) {
		try {
			UIInput self=(UIInput)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isSelected);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isSelected(IntPtr l) {
		try {
			UIInput self=(UIInput)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isSelected=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIInput");
		addMember(l,"selectAllTextOnFocus",get_selectAllTextOnFocus,set_selectAllTextOnFocus,true);
		addMember(l,"onChange",get_onChange,set_onChange,true);
		addMember(l,"value",get_value,set_value,true);
		addMember(l,"isSelected",get_isSelected,set_isSelected,true);
		createTypeMetatable(l,null, typeof(UIInput),typeof(UnityEngine.MonoBehaviour));
	}
}
