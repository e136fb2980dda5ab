/*
 * Exposes the CAvatar component's methods and fields to Lua through SLua. Each static wrapper
 * receives the Lua state pointer, resolves the receiving CAvatar with checkSelf, reads any
 * arguments from stack index 2 upward, and calls or assigns the matching C# member. It then pushes
 * true as a status flag, followed by the result if there is one, and returns how many values it
 * pushed. Any exception is caught and handed to error(l,e), whose return value becomes the
 * wrapper's result. reg wires the wrappers into the "CAvatar" type table and must register every
 * member between getTypeTable and createTypeMetatable.
 */
using System;
using SLua;
/// <summary>
/// Holds only stateless static callbacks; every piece of state lives on the CAvatar instance passed
/// from Lua as the first stack slot.
/// </summary>
public class Lua_CAvatar : LuaObject {
	/// <summary>
	/// The attribute ties the method to the LuaCSFunction delegate type so it can be invoked as a
	/// callback from the native Lua runtime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int InitPartAssembleScript(IntPtr l) {
		try {
			// Index 1 is the receiver, which is why argument reads in the other wrappers begin at
			// index 2.
			CAvatar self=(CAvatar)checkSelf(l);
			self.InitPartAssembleScript();
			// Methods with no return value still push the true status flag and report one result,
			// so Lua callers always see a leading success value.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// Exceptions from checkSelf, argument conversion or the CAvatar call itself all end up
			// here, so no exception propagates back into the native Lua runtime.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAvatarCapsuleData(IntPtr l) {
		// Reads four floats in stack order and passes them positionally. For example,
		// avatar:SetAvatarCapsuleData(0.5, 2, 0, 1) puts 0.5 at index 2 as a1 and 2 at index 3 as
		// a2, then 0 at index 4 as a3 and 1 at index 5 as a4. A missing or non-numeric argument
		// makes checkType fail, and the catch reports it.
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			System.Single a3;
			checkType(l,4,out a3);
			System.Single a4;
			checkType(l,5,out a4);
			// Arguments are forwarded only after all four conversions succeed, so a bad argument
			// leaves the avatar untouched.
			self.SetAvatarCapsuleData(a1,a2,a3,a4);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLayer(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetLayer(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDie(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Boolean a1;
			// Index 2 must be a boolean and index 3 a string; the two reads follow the parameter
			// order of CAvatar.SetDie.
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.SetDie(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ChangeColor(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			UnityEngine.Color a1;
			// checkType converts the Lua value at index 2 into a UnityEngine.Color struct before
			// the string at index 3 is read.
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.ChangeColor(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ChangeBrightness(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			self.ChangeBrightness(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetMoveTransform(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			// The result type is whatever GetMoveTransform declares. Wrappers that return a value
			// push the true flag first and the value second, and report two results.
			var ret=self.GetMoveTransform();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCurAnimationName(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			// A null string from GetCurAnimationName is still pushed as the second result, so Lua
			// receives true followed by that value.
			System.String ret=self.GetCurAnimationName();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetEulerAngleY(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Single ret=self.GetEulerAngleY();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPositionY(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Single ret=self.GetPositionY();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpHorse(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			CAvatar a1;
			// The mount is another CAvatar converted from stack index 2, so the rider and the
			// horse are both bound objects from Lua.
			checkType(l,2,out a1);
			self.UpHorse(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DownHorse(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			// Takes no arguments beyond the receiver; the call is forwarded unchanged.
			self.DownHorse();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_partAssemble(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_partAssemble);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_partAssemble(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			CAvatarPartAssemble v;
			checkType(l,2,out v);
			self.m_partAssemble=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mIsVisible(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			// Reads the field directly, so Lua sees the stored boolean rather than any value
			// computed by a property.
			pushValue(l,self.mIsVisible);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mIsVisible(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.mIsVisible=v;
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
			CAvatar self=(CAvatar)checkSelf(l);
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
			CAvatar self=(CAvatar)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			// Replaces the referenced GameObject reference only; no other CAvatar field is updated
			// alongside it.
			self.avatar=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_avatarCapsule(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.avatarCapsule);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_avatarCapsule(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			CAvatarCapsule v;
			checkType(l,2,out v);
			// Assignment goes through the CAvatarCapsule type that checkType resolves from index
			// 2.
			self.avatarCapsule=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_moveMotion(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.moveMotion);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_moveMotion(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			CAvatarMove v;
			checkType(l,2,out v);
			// A Lua value that cannot be converted to CAvatarMove throws inside checkType, so the
			// field keeps its old value.
			self.moveMotion=v;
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
			CAvatar self=(CAvatar)checkSelf(l);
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
			CAvatar self=(CAvatar)checkSelf(l);
			CAvatarAnimation v;
			checkType(l,2,out v);
			// Same direct assignment pattern as the other component references, here for the
			// CAvatarAnimation field.
			self.animationMotion=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_transform(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_transform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_transform(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			// Overwrites the stored Transform reference; the avatar's actual GameObject transform
			// is not changed by this call.
			self.m_transform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_Type(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_Type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_Type(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// The Lua number at index 2 is converted to Int32 by checkType before the assignment.
			self.m_Type=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_hookTransform(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.hookTransform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_hookTransform(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			// The hook, head, mount and wing setters that follow are identical apart from the
			// field they assign.
			self.hookTransform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_headTransform(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.headTransform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_headTransform(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.headTransform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mountTransform(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mountTransform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mountTransform(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.mountTransform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_wingTransform(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.wingTransform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_wingTransform(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.wingTransform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_avatarUid(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			// Pushes the stored string; the other uid getters below mirror this one for their own
			// fields.
			pushValue(l,self.avatarUid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_avatarUid(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// The uid setters store the string as given; no uniqueness or format check happens
			// here.
			self.avatarUid=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_horseUid(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.horseUid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_horseUid(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.horseUid=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_wingUid(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.wingUid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_wingUid(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.wingUid=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_holyUid(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.holyUid);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_holyUid(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.holyUid=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnVisible(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// The boolean is assigned to OnVisible, and whatever that member does on assignment
			// runs inside the try block.
			self.OnVisible=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnHideOrShow(IntPtr l) {
		try {
			CAvatar self=(CAvatar)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// Any exception thrown by the OnHideOrShow assignment is caught and reported through
			// error.
			self.OnHideOrShow=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Registers every wrapper in the Lua type table named "CAvatar". Calls must stay between
	/// getTypeTable and createTypeMetatable, because the members are added to the table that
	/// getTypeTable opens.
	/// </summary>
	static public void reg(IntPtr l) {
		// The string is the name the type is registered under for Lua.
		getTypeTable(l,"CAvatar");
		// Method wrappers are added without an explicit name, unlike the field accessors below.
		addMember(l,InitPartAssembleScript);
		addMember(l,SetAvatarCapsuleData);
		addMember(l,SetLayer);
		addMember(l,SetDie);
		addMember(l,ChangeColor);
		addMember(l,ChangeBrightness);
		addMember(l,GetMoveTransform);
		addMember(l,GetCurAnimationName);
		addMember(l,GetEulerAngleY);
		addMember(l,GetPositionY);
		addMember(l,UpHorse);
		addMember(l,DownHorse);
		// Each field is registered by name with its getter and setter, and the trailing true marks
		// it as an instance member.
		addMember(l,"m_partAssemble",get_m_partAssemble,set_m_partAssemble,true);
		addMember(l,"mIsVisible",get_mIsVisible,set_mIsVisible,true);
		addMember(l,"avatar",get_avatar,set_avatar,true);
		addMember(l,"avatarCapsule",get_avatarCapsule,set_avatarCapsule,true);
		addMember(l,"moveMotion",get_moveMotion,set_moveMotion,true);
		addMember(l,"animationMotion",get_animationMotion,set_animationMotion,true);
		addMember(l,"m_transform",get_m_transform,set_m_transform,true);
		addMember(l,"m_Type",get_m_Type,set_m_Type,true);
		addMember(l,"hookTransform",get_hookTransform,set_hookTransform,true);
		addMember(l,"headTransform",get_headTransform,set_headTransform,true);
		addMember(l,"mountTransform",get_mountTransform,set_mountTransform,true);
		addMember(l,"wingTransform",get_wingTransform,set_wingTransform,true);
		addMember(l,"avatarUid",get_avatarUid,set_avatarUid,true);
		addMember(l,"horseUid",get_horseUid,set_horseUid,true);
		addMember(l,"wingUid",get_wingUid,set_wingUid,true);
		addMember(l,"holyUid",get_holyUid,set_holyUid,true);
		// Passing null as the getter leaves these members settable but not readable from Lua.
		addMember(l,"OnVisible",null,set_OnVisible,true);
		addMember(l,"OnHideOrShow",null,set_OnHideOrShow,true);
		// The null in place of a constructor means no constructor function is registered for
		// CAvatar. Naming MonoBehaviour as the parent type links this table to that base type's
		// binding, so members not listed above are looked up there.
		createTypeMetatable(l,null, typeof(CAvatar),typeof(UnityEngine.MonoBehaviour));
	}
}
