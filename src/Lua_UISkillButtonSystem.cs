/*
 * Exposes UISkillButtonSystem to Lua through SLua. reg builds the type table, binds AddBtnEvents
 * as a method, and binds the two press delegates as write-only properties. It chains the metatable
 * to MonoBehaviour so members registered for that base also resolve. Each wrapper takes the
 * component from Lua slot 1 and pushes true as its success result. Any exception is turned into a
 * Lua error through error.
 */
using System;
using SLua;
public class Lua_UISkillButtonSystem : LuaObject {
	public Lua_UISkillButtonSystem() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int AddBtnEvents(IntPtr l) {
		try {
			UISkillButtonSystem self=(UISkillButtonSystem)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			self.AddBtnEvents(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EventCall_SkillBtn_Press(IntPtr l) {
		try {
			UISkillButtonSystem self=(UISkillButtonSystem)checkSelf(l);
			UISkillButtonSystem.sDelegate v;
			// checkDelegate reports how Lua is assigning: 0 replaces the delegate, 1 adds to it
			// and 2 removes from it. Any other value leaves the delegate as it was but still
			// reports success.
			int op=checkDelegate(l,2,out v);
			if(op==0) self.EventCall_SkillBtn_Press=v;
			else if(op==1) self.EventCall_SkillBtn_Press+=v;
			else if(op==2) self.EventCall_SkillBtn_Press-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_EventCall_SkillBtn_PressRelease(IntPtr l) {
		try {
			UISkillButtonSystem self=(UISkillButtonSystem)checkSelf(l);
			UISkillButtonSystem.sDelegate v;
			int op=checkDelegate(l,2,out v);
			if(op==0) self.EventCall_SkillBtn_PressRelease=v;
			else if(op==1) self.EventCall_SkillBtn_PressRelease+=v;
			else if(op==2) self.EventCall_SkillBtn_PressRelease-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISkillButtonSystem");
		addMember(l,AddBtnEvents);
		// The getter slot is null, so Lua can set or combine these delegates but cannot read them
		// back.
		addMember(l,"EventCall_SkillBtn_Press",null,set_EventCall_SkillBtn_Press,true);
		addMember(l,"EventCall_SkillBtn_PressRelease",null,set_EventCall_SkillBtn_PressRelease,true);
		createTypeMetatable(l,null, typeof(UISkillButtonSystem),typeof(UnityEngine.MonoBehaviour));
	}
}
