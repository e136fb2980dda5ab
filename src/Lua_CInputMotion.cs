/*
 * Publishes CInputMotion's static input queries and static fields to Lua via SLua. Ten static
 * callbacks, marked by the _s suffix, call the matching CInputMotion method and push true followed
 * by its result. Three fields get getter and setter pairs, and eleven are exposed through getters
 * alone. reg gathers all of these on a "CInputMotion" type table and attaches a constructor. Every
 * callback turns an exception into a Lua error through error.
 */
using System;
using Object = UnityEngine.Object;

public class Lua_CInputMotion : SLua.LuaObject
{
	public Lua_CInputMotion()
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
			// Each Lua construction creates a new CInputMotion; the flag and the object are
			// pushed, giving a count of 2.
			CInputMotion o = new CInputMotion();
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
	public static int TouchDeltaUpDown_s(System.IntPtr l)
	{
		try
		{
			// The float result is pushed after the true flag, so Lua receives two values and the
			// returned count is 2.
			float o = CInputMotion.TouchDeltaUpDown();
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
	public static int TouchDeltaLeftRight_s(System.IntPtr l)
	{
		try
		{
			// Same shape as TouchDeltaUpDown_s: no arguments are read, and the flag and a float
			// are returned.
			float o = CInputMotion.TouchDeltaLeftRight();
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
	public static int TouchInput_s(System.IntPtr l)
	{
		try
		{
			// The bool answer from TouchInput becomes the second Lua return value, after the
			// success flag.
			bool o = CInputMotion.TouchInput();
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
	public static int DeviceInputDoubleDown_s(System.IntPtr l)
	{
		try
		{
			int a1;
			// Because this is a static binding, the int argument sits at slot 1, not slot 2 as in
			// instance bindings. It is passed unchanged to DeviceInputDoubleDown.
			checkType(l,1,out a1);
			bool o = CInputMotion.DeviceInputDoubleDown(a1);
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
	public static int TouchInputDoubleDown_s(System.IntPtr l)
	{
		try
		{
			// Unlike DeviceInputDoubleDown_s, this touch variant takes no argument, so nothing is
			// read from the stack.
			bool o = CInputMotion.TouchInputDoubleDown();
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
	public static int TouchInputDown_s(System.IntPtr l)
	{
		try
		{
			bool o = CInputMotion.TouchInputDown();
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
	public static int DeviceInputUp_s(System.IntPtr l)
	{
		try
		{
			int a1;
			// The int read from slot 1 is forwarded unchanged to DeviceInputUp; any range rules
			// for it belong to CInputMotion, not to this binding.
			checkType(l,1,out a1);
			bool o = CInputMotion.DeviceInputUp(a1);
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
	public static int DeviceInputDown_s(System.IntPtr l)
	{
		try
		{
			int a1;
			// Same single int argument at slot 1 as DeviceInputUp_s, here forwarded to
			// DeviceInputDown.
			checkType(l,1,out a1);
			bool o = CInputMotion.DeviceInputDown(a1);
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
	public static int DeviceDeltaPosition_s(System.IntPtr l)
	{
		try
		{
			// The Vector3 result is passed to pushValue, which handles converting it into a Lua
			// value.
			UnityEngine.Vector3 o = CInputMotion.DeviceDeltaPosition();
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
	public static int GetMovDelta_s(System.IntPtr l)
	{
		try
		{
			// No arguments are read; GetMovDelta's float is returned after the flag.
			float o = CInputMotion.GetMovDelta();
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

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_deadZoom(System.IntPtr l)
	{
		try
		{
			// Field getters read nothing from the stack; they push the flag and the field's
			// current value, so Lua sees the latest static state on each access.
			pushValue(l,true);
			pushValue(l,CInputMotion.deadZoom);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int set_deadZoom(System.IntPtr l)
	{
		try
		{
			float v;
			// A Lua assignment supplies the new value at slot 2, with slot 1 holding the table it
			// was set on. Only the flag is pushed back, so the count is 1.
			checkType(l,2,out v);
			CInputMotion.deadZoom=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_pos_screenTouch(System.IntPtr l)
	{
		try
		{
			pushValue(l,true);
			pushValue(l,CInputMotion.pos_screenTouch);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int set_pos_screenTouch(System.IntPtr l)
	{
		try
		{
			UnityEngine.Vector2 v;
			// The Vector2 is read from slot 2 and stored straight into the static field, replacing
			// the previous value for every later reader.
			checkType(l,2,out v);
			CInputMotion.pos_screenTouch=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_touchDeltaZoom(System.IntPtr l)
	{
		try
		{
			pushValue(l,true);
			pushValue(l,CInputMotion.touchDeltaZoom);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int set_touchDeltaZoom(System.IntPtr l)
	{
		try
		{
			float v;
			// The same setter pattern as deadZoom, writing a float into touchDeltaZoom.
			checkType(l,2,out v);
			CInputMotion.touchDeltaZoom=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_MoveDelta_touch(System.IntPtr l)
	{
		try
		{
			pushValue(l,true);
			// This field is registered in reg with a null setter, so Lua can read it but has no
			// way to assign it.
			pushValue(l,CInputMotion.MoveDelta_touch);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_TouchDownPosition(System.IntPtr l)
	{
		try
		{
			pushValue(l,true);
			pushValue(l,CInputMotion.TouchDownPosition);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_TouchPosition0(System.IntPtr l)
	{
		try
		{
			pushValue(l,true);
			pushValue(l,CInputMotion.TouchPosition0);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_DevicePosition(System.IntPtr l)
	{
		try
		{
			pushValue(l,true);
			pushValue(l,CInputMotion.DevicePosition);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_DeviceInputPosition(System.IntPtr l)
	{
		try
		{
			pushValue(l,true);
			pushValue(l,CInputMotion.DeviceInputPosition);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_DeviceGetAxisVertical(System.IntPtr l)
	{
		try
		{
			pushValue(l,true);
			// Like the other read-only getters, this pushes the field's current value and returns
			// 2.
			pushValue(l,CInputMotion.DeviceGetAxisVertical);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_DeviceGetAxisHorizontal(System.IntPtr l)
	{
		try
		{
			pushValue(l,true);
			pushValue(l,CInputMotion.DeviceGetAxisHorizontal);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_DeviceKeyInputUp(System.IntPtr l)
	{
		try
		{
			pushValue(l,true);
			pushValue(l,CInputMotion.DeviceKeyInputUp);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_DeviceKeyInputDown(System.IntPtr l)
	{
		try
		{
			pushValue(l,true);
			pushValue(l,CInputMotion.DeviceKeyInputDown);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_DeviceKeyInputLeft(System.IntPtr l)
	{
		try
		{
			pushValue(l,true);
			pushValue(l,CInputMotion.DeviceKeyInputLeft);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_DeviceKeyInputRight(System.IntPtr l)
	{
		try
		{
			pushValue(l,true);
			pushValue(l,CInputMotion.DeviceKeyInputRight);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}
	public static void reg(System.IntPtr l)
	{
		getTypeTable(l, "CInputMotion");
		addMember(l,TouchDeltaUpDown_s);
		addMember(l,TouchDeltaLeftRight_s);
		addMember(l,TouchInput_s);
		addMember(l,DeviceInputDoubleDown_s);
		addMember(l,TouchInputDoubleDown_s);
		addMember(l,TouchInputDown_s);
		addMember(l,DeviceInputUp_s);
		addMember(l,DeviceInputDown_s);
		addMember(l,DeviceDeltaPosition_s);
		addMember(l,GetMovDelta_s);
		// false marks each property as static. The setters given for the first three fields let
		// Lua assign them.
		addMember(l,"deadZoom",get_deadZoom,set_deadZoom,false);
		addMember(l,"pos_screenTouch",get_pos_screenTouch,set_pos_screenTouch,false);
		addMember(l,"touchDeltaZoom",get_touchDeltaZoom,set_touchDeltaZoom,false);
		// From here on the setter is null, which leaves these eleven fields read-only from Lua.
		addMember(l,"MoveDelta_touch",get_MoveDelta_touch,null,false);
		addMember(l,"TouchDownPosition",get_TouchDownPosition,null,false);
		addMember(l,"TouchPosition0",get_TouchPosition0,null,false);
		addMember(l,"DevicePosition",get_DevicePosition,null,false);
		addMember(l,"DeviceInputPosition",get_DeviceInputPosition,null,false);
		addMember(l,"DeviceGetAxisVertical",get_DeviceGetAxisVertical,null,false);
		addMember(l,"DeviceGetAxisHorizontal",get_DeviceGetAxisHorizontal,null,false);
		addMember(l,"DeviceKeyInputUp",get_DeviceKeyInputUp,null,false);
		addMember(l,"DeviceKeyInputDown",get_DeviceKeyInputDown,null,false);
		addMember(l,"DeviceKeyInputLeft",get_DeviceKeyInputLeft,null,false);
		addMember(l,"DeviceKeyInputRight",get_DeviceKeyInputRight,null,false);
		// Unlike CHTTPManager, a constructor is attached here, so Lua can create CInputMotion
		// instances as well as use its static members.
		createTypeMetatable(l, constructor, typeof(CInputMotion));
	}

	#endregion
}
