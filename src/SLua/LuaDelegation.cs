/*
 * Each static method adapts one C# delegate signature to a call into a Lua function. It pushes an
 * error handler with pushTry and pushes the delegate's arguments in order. It then runs the
 * function in protected mode with that handler, reads one return value where the delegate has one,
 * and resets the stack. The methods share no state beyond the Lua state held by the LuaFunction
 * they receive. The method names spell out the delegate type each one adapts, from NGUI callbacks
 * to generic System delegates.
 */
using System;
using System.Collections.Generic;

namespace SLua
{	
	public class LuaDelegation:LuaObject
	{
		static internal void Lua_EVENT_ELEMENT(LuaFunction ld, object o1)
		{	
			var l=ld.L;
			// The index returned by pushTry is the handler's slot, and pcall is given that slot.
			// Setting the top to top-1 removes the handler and anything the call left behind, so
			// the stack ends at the height it had before pushTry.
			var top = pushTry(l);
			pushValue(l, o1);
			// The count passed to pcall must equal the number of values pushed above it, here one.
			ld.pcall(1, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_EventDelegate_Callback(LuaFunction ld)
		{	
			var l=ld.L;
			var top = pushTry(l);
			ld.pcall(0, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_SpringPanel_OnFinished(LuaFunction ld)
		{	
			var l=ld.L;
			var top = pushTry(l);
			ld.pcall(0, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_UICenterOnChild_OnCenterCallback(LuaFunction ld, UnityEngine.GameObject o1)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			ld.pcall(1, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_UIDrawCall_OnRenderCallback(LuaFunction ld, UnityEngine.Material o1)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			ld.pcall(1, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_UIEventListener_VoidDelegate(LuaFunction ld, UnityEngine.GameObject o1)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			ld.pcall(1, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_UIGrid_OnReposition(LuaFunction ld)
		{	
			var l=ld.L;
			var top = pushTry(l);
			ld.pcall(0, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal System.Char Lua_UIInput_OnValidate(LuaFunction ld, System.String o1, System.Int32 o2, System.Char o3)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			pushValue(l, o2);
			pushValue(l, o3);
			ld.pcall(3, top);
			System.Char ret;
			// After the call, the first result sits directly above the handler at top+1. It has to
			// be read here, before settop discards it, and checkType converts it to a char.
			checkType(l,top+1,out ret);
			LuaDLL.lua_settop(l, top-1);
			return ret;
		}

		static internal void Lua_UIPanel_OnClippingMoved(LuaFunction ld, global::UIPanel o1)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			ld.pcall(1, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_UIPanel_OnGeometryUpdated(LuaFunction ld)
		{	
			var l=ld.L;
			var top = pushTry(l);
			ld.pcall(0, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_UIProgressBar_OnDragFinished(LuaFunction ld)
		{	
			var l=ld.L;
			var top = pushTry(l);
			ld.pcall(0, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_UIScrollView_OnDragNotification(LuaFunction ld)
		{	
			var l=ld.L;
			var top = pushTry(l);
			ld.pcall(0, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_UISkillButtonSystem_sDelegate(LuaFunction ld, System.String o1)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			ld.pcall(1, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_UITable_OnReposition(LuaFunction ld)
		{	
			var l=ld.L;
			var top = pushTry(l);
			ld.pcall(0, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal System.Boolean Lua_UIToggle_Validate(LuaFunction ld, System.Boolean o1)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			ld.pcall(1, top);
			System.Boolean ret;
			checkType(l,top+1,out ret);
			LuaDLL.lua_settop(l, top-1);
			return ret;
		}

		static internal System.Boolean Lua_UIWidget_HitCheck(LuaFunction ld, UnityEngine.Vector3 o1)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			ld.pcall(1, top);
			System.Boolean ret;
			checkType(l,top+1,out ret);
			LuaDLL.lua_settop(l, top-1);
			return ret;
		}

		static internal void Lua_UIWidget_OnDimensionsChanged(LuaFunction ld)
		{	
			var l=ld.L;
			var top = pushTry(l);
			ld.pcall(0, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_UIWidget_OnPostFillCallback(LuaFunction ld, global::UIWidget o1, System.Int32 o2, global::BetterList<UnityEngine.Vector3> o3, global::BetterList<UnityEngine.Vector2> o4, global::BetterList<UnityEngine.Color32> o5)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			pushValue(l, o2);
			pushValue(l, o3);
			pushValue(l, o4);
			pushValue(l, o5);
			ld.pcall(5, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_UIWrapContent_OnInitializeItem(LuaFunction ld, UnityEngine.GameObject o1, System.Int32 o2, System.Int32 o3)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			pushValue(l, o2);
			pushValue(l, o3);
			ld.pcall(3, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_NGUITools_OnInitFunc_1_UIWidget(LuaFunction ld, global::UIWidget o1)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			ld.pcall(1, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_System_Action_1_int(LuaFunction ld, System.Int32 o1)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			ld.pcall(1, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_System_Action_2_int_Dictionary_System_Int32_object_(LuaFunction ld, System.Int32 o1, System.Collections.Generic.Dictionary<System.Int32,System.Object> o2)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			pushValue(l, o2);
			ld.pcall(2, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal void Lua_System_Action_2_int_string(LuaFunction ld, System.Int32 o1, System.String o2)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			pushValue(l, o2);
			ld.pcall(2, top);
			LuaDLL.lua_settop(l, top-1);
		}

		static internal System.Int32 Lua_System_Comparison_1_UnityEngine_Transform(LuaFunction ld, UnityEngine.Transform o1, UnityEngine.Transform o2)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			pushValue(l, o2);
			ld.pcall(2, top);
			System.Int32 ret;
			checkType(l,top+1,out ret);
			LuaDLL.lua_settop(l, top-1);
			return ret;
		}

		static internal System.Int32 Lua_System_Comparison_1_int(LuaFunction ld, System.Int32 o1, System.Int32 o2)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			pushValue(l, o2);
			ld.pcall(2, top);
			System.Int32 ret;
			checkType(l,top+1,out ret);
			LuaDLL.lua_settop(l, top-1);
			return ret;
		}

		static internal System.Int32 Lua_System_Func_1_int(LuaFunction ld)
		{	
			var l=ld.L;
			var top = pushTry(l);
			ld.pcall(0, top);
			System.Int32 ret;
			checkType(l,top+1,out ret);
			LuaDLL.lua_settop(l, top-1);
			return ret;
		}

		static internal System.Boolean Lua_System_Predicate_1_int(LuaFunction ld, System.Int32 o1)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			ld.pcall(1, top);
			System.Boolean ret;
			checkType(l,top+1,out ret);
			LuaDLL.lua_settop(l, top-1);
			return ret;
		}

		static internal void Lua_UnityEngine_Application_LogCallback(LuaFunction ld, System.String o1, System.String o2, UnityEngine.LogType o3)
		{	
			var l=ld.L;
			var top = pushTry(l);
			pushValue(l, o1);
			pushValue(l, o2);
			pushValue(l, o3);
			ld.pcall(3, top);
			LuaDLL.lua_settop(l, top-1);
		}

	}
}
