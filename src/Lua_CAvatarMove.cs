/*
 * Lets Lua scripts create a CAvatarMove, call its movement and lifecycle methods, and read or
 * write its fields through SLua. Each wrapper other than constructor fetches the instance from
 * stack slot 1 with checkSelf, converts the later slots to the C# parameter types, calls the real
 * member, then pushes true as a success flag followed by any result. reg binds the wrappers to Lua
 * names, so no script can reach them until reg has run on that Lua state. Every exception raised
 * inside a wrapper is caught and passed to error, so none leaves the native callback.
 */
using System;
using SLua;
public class Lua_CAvatarMove : LuaObject {
	public Lua_CAvatarMove() {
	}
	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be handed to native Lua code as a
	/// LuaCSFunction, which AOT platforms require for callbacks from native code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CAvatarMove o;
			o=new CAvatarMove();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			// error turns the caught exception into an error result on the Lua side; every wrapper
			// below ends the same way.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setMotionRun(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			System.String a5;
			checkType(l,6,out a5);
			// This line is reached only after all five slots are converted, so a conversion that
			// throws jumps to the catch before CAvatarMove is touched.
			self.setMotionRun(a1,a2,a3,a4,a5);
			pushValue(l,true);
			// A void call gives Lua one value, the true flag; getters such as get_uid push a
			// second value and return 2.
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setMovePath(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			System.Collections.Generic.List<UnityEngine.Vector3> a1;
			// checkType builds a List of Vector3 from the Lua value in slot 2, and the two floats
			// follow in slots 3 and 4.
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			self.setMovePath(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Jump(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			System.Int32 a4;
			checkType(l,5,out a4);
			System.Int32 a5;
			checkType(l,6,out a5);
			EVENT_ELEMENT a6;
			// checkDelegate wraps the Lua function in slot 7 as an EVENT_ELEMENT delegate, so C#
			// code can call back into that Lua function later.
			checkDelegate(l,7,out a6);
			self.Jump(a1,a2,a3,a4,a5,a6);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onAwake(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			self.onAwake();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setFnAndParam(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			EVENT_ELEMENT a1;
			checkDelegate(l,2,out a1);
			System.Object a2;
			checkType<System.Object>(l,3,out a2);
			self.setFnAndParam(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int reset(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			self.reset();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int onUpdate(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			self.onUpdate();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int setAngleDesireY(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.setAngleDesireY(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int dispose(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			self.dispose();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uid(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uid(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.uid=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_hUid(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.hUid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_hUid(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.hUid=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pause(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pause);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_pause(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.pause=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_curPoint(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.curPoint);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_curPoint(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.curPoint=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isTurnto(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isTurnto);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isTurnto(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isTurnto=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_avatar(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.avatar);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_avatar(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.avatar=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_moveTransform(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.moveTransform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_moveTransform(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.moveTransform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isGlide(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isGlide);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isGlide(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isGlide=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_animationMotion(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.animationMotion);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_animationMotion(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			CAvatarAnimation v;
			checkType(l,2,out v);
			self.animationMotion=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsMoveStop(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsMoveStop);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsMoveStop(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsMoveStop=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_runSpeed(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.runSpeed);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_runSpeed(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.runSpeed=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_InHorse(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.InHorse);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_InHorse(IntPtr l) {
		try {
			CAvatarMove self=(CAvatarMove)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.InHorse=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// getTypeTable opens the Lua tables for the name CAvatarMove and createTypeMetatable finishes
	/// them, so every addMember call must sit between the two.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CAvatarMove");
		// Each method is registered under its C# method name, so renaming a wrapper renames the
		// method that Lua sees.
		addMember(l,setMotionRun);
		addMember(l,setMovePath);
		addMember(l,Jump);
		addMember(l,onAwake);
		addMember(l,setFnAndParam);
		addMember(l,reset);
		addMember(l,onUpdate);
		addMember(l,setAngleDesireY);
		addMember(l,dispose);
		// Each property maps a Lua field name to a getter and setter; the final true marks it as
		// an instance member, used as obj.uid rather than on the type.
		addMember(l,"uid",get_uid,set_uid,true);
		addMember(l,"hUid",get_hUid,set_hUid,true);
		addMember(l,"pause",get_pause,set_pause,true);
		addMember(l,"curPoint",get_curPoint,set_curPoint,true);
		addMember(l,"isTurnto",get_isTurnto,set_isTurnto,true);
		addMember(l,"avatar",get_avatar,set_avatar,true);
		addMember(l,"moveTransform",get_moveTransform,set_moveTransform,true);
		addMember(l,"isGlide",get_isGlide,set_isGlide,true);
		addMember(l,"animationMotion",get_animationMotion,set_animationMotion,true);
		addMember(l,"IsMoveStop",get_IsMoveStop,set_IsMoveStop,true);
		addMember(l,"runSpeed",get_runSpeed,set_runSpeed,true);
		addMember(l,"InHorse",get_InHorse,set_InHorse,true);
		// Passing constructor makes CAvatarMove() callable from Lua; no parent type is given here,
		// unlike the MonoBehaviour-based bindings.
		createTypeMetatable(l,constructor, typeof(CAvatarMove));
	}
}
