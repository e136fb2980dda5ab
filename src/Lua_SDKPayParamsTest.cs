/*
 * Exposes SDKPayParamsTest to Lua through SLua, using the same stack protocol as the SDKPayParams
 * binding. reg builds a type table named SDKPayParamsTest, adds a getter and setter for each of
 * seven fields, and closes with a metatable tied to a constructor. Getters push true and the field
 * value and return 2. Setters read the new value from stack index 2, assign it, push true and
 * return 1. Exceptions in any binding are caught and passed to error.
 */
using System;
using SLua;
public class Lua_SDKPayParamsTest : LuaObject {
	public Lua_SDKPayParamsTest() {
	}
	/// <summary>
	/// Creates an SDKPayParamsTest with its parameterless constructor and returns true followed by
	/// the new object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			SDKPayParamsTest o;
			o=new SDKPayParamsTest();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_agent(IntPtr l) {
		try {
			// checkSelf takes the receiver at stack index 1; a receiver of another CLR type fails
			// the cast and lands in the catch.
			SDKPayParamsTest self=(SDKPayParamsTest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.agent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_agent(IntPtr l) {
		try {
			SDKPayParamsTest self=(SDKPayParamsTest)checkSelf(l);
			string v;
			// For Lua `t.agent = "a"`, the string "a" sits at index 2 and is read here before
			// being stored in agent.
			checkType(l,2,out v);
			self.agent=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sdkuserid(IntPtr l) {
		try {
			SDKPayParamsTest self=(SDKPayParamsTest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sdkuserid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sdkuserid(IntPtr l) {
		try {
			SDKPayParamsTest self=(SDKPayParamsTest)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.sdkuserid=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_order(IntPtr l) {
		try {
			SDKPayParamsTest self=(SDKPayParamsTest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.order);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_order(IntPtr l) {
		try {
			SDKPayParamsTest self=(SDKPayParamsTest)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.order=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_money(IntPtr l) {
		try {
			SDKPayParamsTest self=(SDKPayParamsTest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.money);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// money and time are the only int fields here, and the other five are strings, so only these
	/// two setters use the int overload of checkType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_money(IntPtr l) {
		try {
			SDKPayParamsTest self=(SDKPayParamsTest)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.money=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_time(IntPtr l) {
		try {
			SDKPayParamsTest self=(SDKPayParamsTest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.time);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_time(IntPtr l) {
		try {
			SDKPayParamsTest self=(SDKPayParamsTest)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.time=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cporder(IntPtr l) {
		try {
			SDKPayParamsTest self=(SDKPayParamsTest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cporder);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cporder(IntPtr l) {
		try {
			SDKPayParamsTest self=(SDKPayParamsTest)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.cporder=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sign(IntPtr l) {
		try {
			SDKPayParamsTest self=(SDKPayParamsTest)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sign);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sign(IntPtr l) {
		try {
			SDKPayParamsTest self=(SDKPayParamsTest)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.sign=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// getTypeTable opens the table, and each addMember binds one Lua property name to its accessor
	/// pair as an instance member. createTypeMetatable then completes the type with constructor, so
	/// scripts can call SDKPayParamsTest().
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"SDKPayParamsTest");
		addMember(l,"agent",get_agent,set_agent,true);
		addMember(l,"sdkuserid",get_sdkuserid,set_sdkuserid,true);
		addMember(l,"order",get_order,set_order,true);
		addMember(l,"money",get_money,set_money,true);
		addMember(l,"time",get_time,set_time,true);
		addMember(l,"cporder",get_cporder,set_cporder,true);
		addMember(l,"sign",get_sign,set_sign,true);
		createTypeMetatable(l,constructor, typeof(SDKPayParamsTest));
	}
}
