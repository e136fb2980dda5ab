/*
 * Exposes CGray to Lua scripts through SLua. reg builds a "CGray" type table holding four instance
 * methods, the static getInstance accessor and a constructor. Each callback reads its arguments
 * off the Lua stack, forwards them to CGray and answers on the same stack. On success every
 * callback pushes true as a flag, then any return value, and returns how many values it pushed; a
 * thrown exception is handed to error instead.
 */
using System;
using Object = UnityEngine.Object;

public class Lua_CGray : SLua.LuaObject
{
	public Lua_CGray()
	{
	}

	#region GeneratedMacros

	#endregion

	#region OverridedMethods

	#endregion

	#region StaticMethods

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int constructor(System.IntPtr l)
	{
		try
		{
			// A fresh CGray is made on every call; the true flag and the new object are both
			// pushed, so the count returned is 2.
			CGray o = new CGray();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int SetGray(System.IntPtr l)
	{
		try
		{
			// Instance methods find self at stack slot 1, so Lua arguments begin at slot 2: the
			// GameObject comes from slot 2 and the string from slot 3.
			CGray self=(CGray)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l,2,out a1);
			string a2;
			checkType(l,3,out a2);
			// SetGray returns nothing, so only the success flag is pushed and 1 is returned.
			self.SetGray(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int SetNormal(System.IntPtr l)
	{
		try
		{
			CGray self=(CGray)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l,2,out a1);
			self.SetNormal(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int SetTransparent(System.IntPtr l)
	{
		try
		{
			CGray self=(CGray)checkSelf(l);
			UnityEngine.GameObject a1;
			checkType<UnityEngine.GameObject>(l,2,out a1);
			bool a2;
			checkType(l,3,out a2);
			self.SetTransparent(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int SetEnabled(System.IntPtr l)
	{
		try
		{
			// The order here differs from the other setters: the bool is read from slot 2 and the
			// GameObject from slot 3, matching SetEnabled's parameter order.
			CGray self=(CGray)checkSelf(l);
			bool a1;
			checkType(l,2,out a1);
			UnityEngine.GameObject a2;
			checkType<UnityEngine.GameObject>(l,3,out a2);
			self.SetEnabled(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int getInstance_s(System.IntPtr l)
	{
		try
		{
			// A static call needs no self, so nothing is read from the stack before getInstance is
			// called.
			CGray o = CGray.getInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	#endregion

	#region Registration

	public static void reg(System.IntPtr l)
	{
		getTypeTable(l, "CGray");
		addMember(l, SetGray);
		addMember(l, SetNormal);
		addMember(l, SetTransparent);
		addMember(l, SetEnabled);
		addMember(l, getInstance_s);
		// The constructor passed here is what runs when Lua calls the CGray type itself.
		createTypeMetatable(l, constructor, typeof(CGray));
	}

	#endregion

	#region PushPull

	#endregion
}
