/*
 * Exposes SDKPayParams to Lua through SLua. reg builds a Lua type table named SDKPayParams,
 * attaches a getter and setter for each of its seventeen fields, and finishes with a metatable
 * tied to a constructor binding. Every bound function follows one stack protocol: it reads the
 * receiver from the Lua stack, pushes true as a success flag and then any result, and returns how
 * many values it pushed. Each body catches exceptions and returns whatever error returns instead.
 * reg must run before Lua code can construct or use the type, since it creates the table they go
 * through.
 */
using System;
using SLua;
/// <summary>
/// Holds no state of its own; all the bindings are static callbacks that SLua invokes with the Lua
/// state pointer l.
/// </summary>
public class Lua_SDKPayParams : LuaObject {
	public Lua_SDKPayParams() {
	}
	/// <summary>
	/// Runs when Lua calls the type as a function. It reads no arguments, creates an SDKPayParams
	/// with its parameterless constructor, and returns two values: true, then the new object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			SDKPayParams o;
			o=new SDKPayParams();
			// The leading true is the success flag every binding here pushes before its results,
			// and the returned count of 2 tells Lua how many stack values to take.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// Every binding ends with this catch, so a failed read or cast reports through error's
			// own return count instead of the normal one.
			return error(l,e);
		}
	}

	/// <summary>
	/// All seventeen get_ methods follow this pattern. For Lua `local id = p.productId`, the
	/// receiver p sits at stack index 1 and checkSelf fetches it. The method then pushes true and
	/// the field value and returns 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_productId(IntPtr l) {
		try {
			// The cast throws InvalidCastException if index 1 holds some other CLR object, and the
			// catch below turns that into error's result.
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.productId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// All seventeen set_ methods follow this pattern. For `p.productId = "x"`, index 1 is the
	/// receiver and index 2 is the new value. The field is assigned and only the success flag is
	/// pushed, so the method returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_productId(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			string v;
			// checkType reads stack index 2 into the field's C# type, which is string here; the
			// other setters differ only in that type and in the field they write.
			checkType(l,2,out v);
			self.productId=v;
			// The success flag is pushed after the assignment, so it is reached only once the
			// field has been written.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_productName(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.productName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_productName(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.productName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_productDesc(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.productDesc);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_productDesc(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.productDesc=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_price(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.price);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// price is a float, so the value at index 2 goes through the float overload of checkType
	/// rather than the string one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_price(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			float v;
			checkType(l,2,out v);
			self.price=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ratio(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ratio);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// ratio, buyNum, coinNum and roleLevel are read as int, balance as long and price as float;
	/// every other field is a string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ratio(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.ratio=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_buyNum(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.buyNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_buyNum(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.buyNum=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_coinNum(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.coinNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_coinNum(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.coinNum=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_serverId(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.serverId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_serverId(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.serverId=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_serverName(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.serverName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_serverName(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.serverName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleId(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleId);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleId(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.roleId=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleName(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleName(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.roleName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roleLevel(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.roleLevel);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roleLevel(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.roleLevel=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vip(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vip);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vip(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.vip=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_guild(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.guild);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_guild(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.guild=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_balance(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.balance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// balance is the only long field, so this is the only setter that reads index 2 with the long
	/// overload of checkType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_balance(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			long v;
			checkType(l,2,out v);
			self.balance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_orderID(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.orderID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_orderID(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.orderID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_extension(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.extension);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// Like the other string fields, extension is stored exactly as checkType returns it, with no
	/// trimming or checking on the C# side before assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_extension(IntPtr l) {
		try {
			SDKPayParams self=(SDKPayParams)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.extension=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	/// <summary>
	/// Registration runs in a fixed order. getTypeTable opens the table for the name SDKPayParams,
	/// and each addMember attaches one property name to its getter and setter. createTypeMetatable
	/// then completes the type with constructor and the CLR type. The Lua names match the C# field
	/// names exactly, so orderID keeps its capitalization in scripts.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"SDKPayParams");
		// The trailing true registers each pair as an instance property, reached through an object
		// such as p.productId rather than through the type table.
		addMember(l,"productId",get_productId,set_productId,true);
		addMember(l,"productName",get_productName,set_productName,true);
		addMember(l,"productDesc",get_productDesc,set_productDesc,true);
		addMember(l,"price",get_price,set_price,true);
		addMember(l,"ratio",get_ratio,set_ratio,true);
		addMember(l,"buyNum",get_buyNum,set_buyNum,true);
		addMember(l,"coinNum",get_coinNum,set_coinNum,true);
		addMember(l,"serverId",get_serverId,set_serverId,true);
		addMember(l,"serverName",get_serverName,set_serverName,true);
		addMember(l,"roleId",get_roleId,set_roleId,true);
		addMember(l,"roleName",get_roleName,set_roleName,true);
		addMember(l,"roleLevel",get_roleLevel,set_roleLevel,true);
		addMember(l,"vip",get_vip,set_vip,true);
		addMember(l,"guild",get_guild,set_guild,true);
		addMember(l,"balance",get_balance,set_balance,true);
		addMember(l,"orderID",get_orderID,set_orderID,true);
		addMember(l,"extension",get_extension,set_extension,true);
		// Passing constructor here is what lets a call to SDKPayParams() from Lua reach the
		// constructor binding above.
		createTypeMetatable(l,constructor, typeof(SDKPayParams));
	}
}
