/*
 * Exposes PhoneInfoAndroid to Lua scripts through SLua. reg fills a Lua type table named
 * PhoneInfoAndroid with one static wrapper per method, then builds its metatable with PhoneInfo as
 * the base type and constructor as the creation function. Each wrapper works the same way: it
 * reads the instance from stack slot 1 with checkSelf and any argument from slot 2 onward. It
 * calls the C# method and pushes true followed by the result. The int it returns tells Lua how
 * many values it pushed. Any exception is caught and handed to error(l,e), so a throwing method
 * becomes a Lua error instead of unwinding into the native Lua library.
 */
using System;
using SLua;
public class Lua_PhoneInfoAndroid : LuaObject {
	public Lua_PhoneInfoAndroid() {
	}
	/// <summary>
	/// MonoPInvokeCallback lets this static method be handed to the native Lua library as a
	/// function pointer in ahead-of-time compiled builds; every wrapper in these bindings carries
	/// it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			PhoneInfoAndroid o;
			// No stack slot is read, so any arguments Lua passes to the constructor are ignored
			// and a fresh instance is always built.
			o=new PhoneInfoAndroid();
			// The leading true marks success; the values after it are the real results, and the
			// returned count includes that flag, so 2 here means flag plus object.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetDeviceID(IntPtr l) {
		try {
			// checkSelf reads slot 1, the object the method was invoked on; if that value is not a
			// PhoneInfoAndroid the cast throws InvalidCastException, which the catch turns into a
			// Lua error.
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetDeviceID();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetModel(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetModel();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetNetworkCode(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetNetworkCode();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetNetworkType(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetNetworkType();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetResolution(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetResolution();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetOS(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetOS();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetTotalMemory(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetTotalMemory();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAvailMemory(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetAvailMemory();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetProvidersName(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetProvidersName();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetUserName(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String a1;
			// The new name must be in slot 2; if checkType rejects the value there, its exception
			// goes to the catch and nothing is stored.
			checkType(l,2,out a1);
			self.SetUserName(a1);
			// Nothing is returned by the setter, so only the success flag is pushed and the count
			// is 1 rather than 2.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUserName(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetUserName();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetReferer(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetReferer();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAdParam(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetAdParam();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPayWay(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetPayWay();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAddressIP(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetAddressIP();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUuid(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetUuid();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCpuName(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetCpuName();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetIDFA(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			System.String ret=self.GetIDFA();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsIphoneX(IntPtr l) {
		try {
			PhoneInfoAndroid self=(PhoneInfoAndroid)checkSelf(l);
			// The only wrapper here whose result is a Boolean rather than a string; it still
			// follows the flag-then-value layout.
			System.Boolean ret=self.IsIphoneX();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Must run while the Lua state is being prepared, before any script uses PhoneInfoAndroid.
	/// getTypeTable opens the table, each addMember puts a wrapper into it under that method's
	/// name, and createTypeMetatable comes last, after every member is in place.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"PhoneInfoAndroid");
		addMember(l,GetDeviceID);
		addMember(l,GetModel);
		addMember(l,GetNetworkCode);
		addMember(l,GetNetworkType);
		addMember(l,GetResolution);
		addMember(l,GetOS);
		addMember(l,GetTotalMemory);
		addMember(l,GetAvailMemory);
		addMember(l,GetProvidersName);
		addMember(l,SetUserName);
		addMember(l,GetUserName);
		addMember(l,GetReferer);
		addMember(l,GetAdParam);
		addMember(l,GetPayWay);
		addMember(l,GetAddressIP);
		addMember(l,GetUuid);
		addMember(l,GetCpuName);
		addMember(l,GetIDFA);
		addMember(l,IsIphoneX);
		// Passing typeof(PhoneInfo) as the second type names it as the base type of this
		// registration, and constructor becomes the function Lua runs to create an instance.
		createTypeMetatable(l,constructor, typeof(PhoneInfoAndroid),typeof(PhoneInfo));
	}
}
