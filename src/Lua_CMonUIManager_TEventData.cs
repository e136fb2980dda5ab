/*
 * Exposes the nested CMonUIManager.TEventData to Lua under the dotted name
 * "CMonUIManager.TEventData", with three read-write fields. The type is registered with
 * System.ValueType as its parent. Each getter and setter reads the instance from index 1 with
 * checkType rather than checkSelf. Getters push true and the field; setters read the new value
 * from index 2, assign it, and push true.
 */
using System;
using SLua;
public class Lua_CMonUIManager_TEventData : LuaObject {
	public Lua_CMonUIManager_TEventData() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CMonUIManager.TEventData o;
			o=new CMonUIManager.TEventData();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_objTarget(IntPtr l) {
		try {
			CMonUIManager.TEventData self;
			// Index 1 must hold a TEventData; a mismatched value ends in the catch and is reported
			// through error.
			checkType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.m_objTarget);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_objTarget(IntPtr l) {
		try {
			CMonUIManager.TEventData self;
			checkType(l,1,out self);
			System.Object v;
			// m_objTarget is typed System.Object, so the generic checkType accepts any Lua value
			// here.
			checkType<System.Object>(l,2,out v);
			self.m_objTarget=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_strTargetKey(IntPtr l) {
		try {
			CMonUIManager.TEventData self;
			checkType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.m_strTargetKey);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_strTargetKey(IntPtr l) {
		try {
			CMonUIManager.TEventData self;
			checkType(l,1,out self);
			System.String v;
			// The two string fields use the plain checkType overload for System.String.
			checkType(l,2,out v);
			self.m_strTargetKey=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_strViewName(IntPtr l) {
		try {
			CMonUIManager.TEventData self;
			checkType(l,1,out self);
			pushValue(l,true);
			pushValue(l,self.m_strViewName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_strViewName(IntPtr l) {
		try {
			CMonUIManager.TEventData self;
			checkType(l,1,out self);
			System.String v;
			checkType(l,2,out v);
			self.m_strViewName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CMonUIManager.TEventData");
		// The final true marks each field as an instance member, read and written on a TEventData
		// value rather than on the type table.
		addMember(l,"m_objTarget",get_m_objTarget,set_m_objTarget,true);
		addMember(l,"m_strTargetKey",get_m_strTargetKey,set_m_strTargetKey,true);
		addMember(l,"m_strViewName",get_m_strViewName,set_m_strViewName,true);
		// Passing System.ValueType as the parent type registers TEventData as a value type, and
		// constructor lets Lua create one.
		createTypeMetatable(l,constructor, typeof(CMonUIManager.TEventData),typeof(System.ValueType));
	}
}
