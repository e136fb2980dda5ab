/*
 * Exposes the CEController component to Lua. It binds three parameterless actions (Play, Stop,
 * Recycle), three read/write fields (duration, isRecycle, dontRecycle) and three read-only values
 * (EfxOrder, Trans, Key). Actions and setters return only the success flag. Getters return the
 * flag and the value. Exceptions are routed through error(l,e).
 */
using System;
using SLua;
public class Lua_CEController : LuaObject {
	public Lua_CEController() {
	}
	/// <summary>
	/// Play, Stop and Recycle each take only self and are forwarded unchanged. The binding does not
	/// enforce any order among them, such as Stop before Recycle.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Play(IntPtr l) {
		try {
			CEController self=(CEController)checkSelf(l);
			self.Play();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Stop(IntPtr l) {
		try {
			CEController self=(CEController)checkSelf(l);
			self.Stop();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Recycle(IntPtr l) {
		try {
			CEController self=(CEController)checkSelf(l);
			self.Recycle();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_duration(IntPtr l) {
		try {
			CEController self=(CEController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.duration);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_duration(IntPtr l) {
		// duration is read as System.Single and stored without any range check.
		try {
			CEController self=(CEController)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.duration=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isRecycle(IntPtr l) {
		try {
			CEController self=(CEController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isRecycle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// isRecycle and dontRecycle are separate Booleans. Lua can set both to true, and this binding
	/// does not reconcile them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isRecycle(IntPtr l) {
		try {
			CEController self=(CEController)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isRecycle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_dontRecycle(IntPtr l) {
		try {
			CEController self=(CEController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.dontRecycle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_dontRecycle(IntPtr l) {
		try {
			CEController self=(CEController)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.dontRecycle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// EfxOrder has a getter only. reg passes null as its setter, so Lua cannot assign it through
	/// this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_EfxOrder(IntPtr l) {
		try {
			CEController self=(CEController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.EfxOrder);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Trans is read-only from Lua for the same reason. The value comes from the Trans member at
	/// the moment of the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Trans(IntPtr l) {
		try {
			CEController self=(CEController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Trans);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Key is the third read-only member, and it follows the same flag-then-value return of 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Key(IntPtr l) {
		try {
			CEController self=(CEController)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Key);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Registers three methods, then six properties, the last three with null setters.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CEController");
		addMember(l,Play);
		addMember(l,Stop);
		addMember(l,Recycle);
		addMember(l,"duration",get_duration,set_duration,true);
		addMember(l,"isRecycle",get_isRecycle,set_isRecycle,true);
		addMember(l,"dontRecycle",get_dontRecycle,set_dontRecycle,true);
		addMember(l,"EfxOrder",get_EfxOrder,null,true);
		addMember(l,"Trans",get_Trans,null,true);
		addMember(l,"Key",get_Key,null,true);
		// The null constructor means Lua works only with CEController components that already
		// exist.
		createTypeMetatable(l,null, typeof(CEController),typeof(UnityEngine.MonoBehaviour));
	}
}
