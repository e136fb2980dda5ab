/*
 * Bridges CHTTPManager's static GET and POST helpers and its static receiveHttp flag to Lua.
 * GetHTTPLua_s and PostHTTPLua_s each pick one of five overloads by argument count and Lua types,
 * trying them in a fixed order. When none fits, they push false and a message rather than
 * throwing. reg places both helpers and the flag's getter and setter on a "CHTTPManager" type
 * table. As in the other bindings, a successful call pushes true and then any results, and returns
 * the number of values pushed.
 */
using System;
using Object = UnityEngine.Object;

public class Lua_CHTTPManager : SLua.LuaObject
{
	public Lua_CHTTPManager()
	{
	}

	#region GeneratedMacros

	#endregion

	#region OverridedMethods

	#endregion

	#region StaticMethods

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int GetHTTPLua_s(System.IntPtr l)
	{
		try
		{
			// lua_gettop gives the argument count; these are static calls with no self, so
			// arguments start at slot 1.
			int argc = SLua.LuaDLL.lua_gettop(l);
			// Only one overload takes a single argument, so no type match is made before reading
			// the string from slot 1.
			if(argc==1){
				string a1;
				checkType(l,1,out a1);
				CHTTPManager.GetHTTPLua(a1);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(EVENT_ELEMENT))){
				string a1;
				checkType(l,1,out a1);
				EVENT_ELEMENT a2;
				// checkDelegate turns the Lua value at slot 2 into an EVENT_ELEMENT delegate,
				// which CHTTPManager can then invoke from C#.
				checkDelegate(l,2,out a2);
				CHTTPManager.GetHTTPLua(a1,a2);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(string))){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				CHTTPManager.GetHTTPLua(a1,a2);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(EVENT_ELEMENT),typeof(SLua.LuaTable))){
				string a1;
				checkType(l,1,out a1);
				EVENT_ELEMENT a2;
				checkDelegate(l,2,out a2);
				SLua.LuaTable a3;
				// The third argument is kept as a LuaTable and is not converted, so CHTTPManager
				// receives the Lua table itself.
				checkType(l,3,out a3);
				CHTTPManager.GetHTTPLua(a1,a2,a3);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(string),typeof(SLua.LuaTable))){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				SLua.LuaTable a3;
				checkType(l,3,out a3);
				CHTTPManager.GetHTTPLua(a1,a2,a3);
				pushValue(l,true);
				return 1;
			}
			// This point is reached when no branch matched, for example with four arguments; Lua
			// gets false and the message as two values instead of an exception.
			pushValue(l,false);
			SLua.LuaDLL.lua_pushstring(l,"No matched override function GetHTTPLua to call");
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int PostHTTPLua_s(System.IntPtr l)
	{
		try
		{
			int argc = SLua.LuaDLL.lua_gettop(l);
			if(argc==1){
				string a1;
				checkType(l,1,out a1);
				CHTTPManager.PostHTTPLua(a1);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(EVENT_ELEMENT))){
				string a1;
				checkType(l,1,out a1);
				EVENT_ELEMENT a2;
				checkDelegate(l,2,out a2);
				CHTTPManager.PostHTTPLua(a1,a2);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(string))){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				CHTTPManager.PostHTTPLua(a1,a2);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(EVENT_ELEMENT),typeof(SLua.LuaTable))){
				string a1;
				checkType(l,1,out a1);
				EVENT_ELEMENT a2;
				checkDelegate(l,2,out a2);
				SLua.LuaTable a3;
				checkType(l,3,out a3);
				CHTTPManager.PostHTTPLua(a1,a2,a3);
				pushValue(l,true);
				return 1;
			}
			else if(matchType(l,argc,1,typeof(string),typeof(string),typeof(SLua.LuaTable))){
				string a1;
				checkType(l,1,out a1);
				string a2;
				checkType(l,2,out a2);
				SLua.LuaTable a3;
				checkType(l,3,out a3);
				CHTTPManager.PostHTTPLua(a1,a2,a3);
				pushValue(l,true);
				return 1;
			}
			// Unmatched calls get false plus a message naming PostHTTPLua.
			pushValue(l,false);
			SLua.LuaDLL.lua_pushstring(l,"No matched override function PostHTTPLua to call");
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int get_receiveHttp(System.IntPtr l)
	{
		try
		{
			pushValue(l,true);
			pushValue(l,CHTTPManager.receiveHttp);
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
	}

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	public static int set_receiveHttp(System.IntPtr l)
	{
		try
		{
			bool v;
			// The new value is read from slot 2 because slot 1 holds the table the property was
			// assigned through.
			checkType(l,2,out v);
			CHTTPManager.receiveHttp=v;
			pushValue(l,true);
			return 1;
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
		getTypeTable(l, "CHTTPManager");
		addMember(l, GetHTTPLua_s);
		addMember(l, PostHTTPLua_s);
		// The getter and setter pair makes receiveHttp readable and writable from Lua; false marks
		// it as a static rather than an instance member.
		addMember(l,"receiveHttp",get_receiveHttp,set_receiveHttp,false);
		// A null constructor is passed, so Lua is given no way to create a CHTTPManager.
		// UnityEngine.MonoBehaviour is named as the base type.
		createTypeMetatable(l, null, typeof(CHTTPManager),typeof(UnityEngine.MonoBehaviour));
	}

	#endregion

	#region PushPull

	#endregion
}
