/*
 * Exposes CVibrateInfo to Lua as a plain object rather than a component. reg passes constructor to
 * createTypeMetatable and names no parent type, so Lua builds instances directly. Apart from
 * reset, each member is bound as a read/write instance property. Getters push true and the value;
 * setters read slot 2 and assign it with no checks. vibrateTimes, the vibrateX/Y/Z amounts and
 * delay are Single, while the per-axis Times and Life counts and the three direction values are
 * Int32.
 */
using System;
using SLua;
public class Lua_CVibrateInfo : LuaObject {
	public Lua_CVibrateInfo() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// A new object is made with the parameterless constructor. No Lua arguments are read,
			// and the wrapper returns true plus the new object.
			CVibrateInfo o;
			o=new CVibrateInfo();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int reset(IntPtr l) {
		try {
			// reset is the only bound method; the wrapper forwards to it on the instance from slot
			// 1 and returns the true flag alone.
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			self.reset();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isVibrating(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			// isVibrating is exposed as writable, so Lua can change this flag directly without
			// going through any C# method.
			pushValue(l,self.isVibrating);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isVibrating(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			System.Boolean v;
			// The Boolean from slot 2 replaces the flag outright. Setters push only true, so a
			// write returns a count of 1.
			checkType(l,2,out v);
			self.isVibrating=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vibrateTimes(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			// Every getter here pushes true and then the value, giving a count of 2; the Int32 and
			// Single getters differ only in the value pushed.
			pushValue(l,self.vibrateTimes);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vibrateTimes(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			// vibrateTimes is read as a Single, while the per-axis vibrateXTimes, vibrateYTimes
			// and vibrateZTimes below are Int32.
			System.Single v;
			checkType(l,2,out v);
			self.vibrateTimes=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vibrateX(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vibrateX);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vibrateX(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			System.Single v;
			// vibrateX, vibrateY and vibrateZ are all Single. Each axis has its own wrapper pair
			// and is set independently.
			checkType(l,2,out v);
			self.vibrateX=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vibrateXTimes(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vibrateXTimes);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vibrateXTimes(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			System.Int32 v;
			// vibrateXTimes is converted with the Int32 overload of checkType, unlike vibrateTimes
			// above.
			checkType(l,2,out v);
			self.vibrateXTimes=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vibrateXLife(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vibrateXLife);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vibrateXLife(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			System.Int32 v;
			// vibrateXLife is also Int32; the Y and Z axes repeat this Times and Life pair with
			// identical wrappers.
			checkType(l,2,out v);
			self.vibrateXLife=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vibrateY(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vibrateY);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vibrateY(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			System.Single v;
			// This has the same shape as set_vibrateX, with the slot-2 value stored in vibrateY.
			checkType(l,2,out v);
			self.vibrateY=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vibrateYTimes(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vibrateYTimes);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vibrateYTimes(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.vibrateYTimes=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vibrateYLife(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vibrateYLife);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vibrateYLife(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			System.Int32 v;
			// Like vibrateXLife, the value is stored as an Int32 with no bounds check.
			checkType(l,2,out v);
			self.vibrateYLife=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vibrateZ(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vibrateZ);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vibrateZ(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			System.Single v;
			// This is the Z-axis amount, a Single like the X and Y amounts.
			checkType(l,2,out v);
			self.vibrateZ=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vibrateZTimes(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vibrateZTimes);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vibrateZTimes(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			System.Int32 v;
			// vibrateZTimes mirrors the X and Y Times setters: an Int32 from slot 2, stored
			// directly.
			checkType(l,2,out v);
			self.vibrateZTimes=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_vibrateZLife(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.vibrateZLife);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_vibrateZLife(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.vibrateZLife=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_directionX(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.directionX);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_directionX(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			System.Int32 v;
			// directionX, directionY and directionZ are Int32 and are written as given; nothing
			// here limits them to any set of values.
			checkType(l,2,out v);
			self.directionX=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_directionY(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.directionY);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_directionY(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			System.Int32 v;
			// directionY follows directionX. No wrapper sets the three directions together, so Lua
			// assigns each one separately.
			checkType(l,2,out v);
			self.directionY=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_directionZ(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.directionZ);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_directionZ(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.directionZ=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_delay(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.delay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_delay(IntPtr l) {
		try {
			CVibrateInfo self=(CVibrateInfo)checkSelf(l);
			System.Single v;
			// delay is a Single stored as given: obj.delay = 0.5 reaches this setter with the
			// object in slot 1 and 0.5 in slot 2.
			checkType(l,2,out v);
			self.delay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CVibrateInfo");
		// reset is added as a method, and the fifteen entries after it are instance properties,
		// each with a getter and a setter.
		addMember(l,reset);
		addMember(l,"isVibrating",get_isVibrating,set_isVibrating,true);
		addMember(l,"vibrateTimes",get_vibrateTimes,set_vibrateTimes,true);
		addMember(l,"vibrateX",get_vibrateX,set_vibrateX,true);
		addMember(l,"vibrateXTimes",get_vibrateXTimes,set_vibrateXTimes,true);
		addMember(l,"vibrateXLife",get_vibrateXLife,set_vibrateXLife,true);
		addMember(l,"vibrateY",get_vibrateY,set_vibrateY,true);
		addMember(l,"vibrateYTimes",get_vibrateYTimes,set_vibrateYTimes,true);
		addMember(l,"vibrateYLife",get_vibrateYLife,set_vibrateYLife,true);
		addMember(l,"vibrateZ",get_vibrateZ,set_vibrateZ,true);
		addMember(l,"vibrateZTimes",get_vibrateZTimes,set_vibrateZTimes,true);
		addMember(l,"vibrateZLife",get_vibrateZLife,set_vibrateZLife,true);
		addMember(l,"directionX",get_directionX,set_directionX,true);
		addMember(l,"directionY",get_directionY,set_directionY,true);
		addMember(l,"directionZ",get_directionZ,set_directionZ,true);
		addMember(l,"delay",get_delay,set_delay,true);
		// constructor is passed here instead of null, and no parent type is given, unlike the
		// MonoBehaviour managers. Lua code therefore creates CVibrateInfo through the registered
		// constructor rather than a GetInstance wrapper.
		createTypeMetatable(l,constructor, typeof(CVibrateInfo));
	}
}
