/*
 * Exposes a Unity chat component, CChatManager, to Lua scripts through three instance methods and
 * four read/write fields. Each callback takes the component from Lua stack slot 1 with checkSelf
 * and reads any arguments from slot 2 onward. It then calls the C# member, pushes true followed by
 * any result, and returns how many values it pushed. Exceptions are caught and handed to
 * error(l,e), so none leave a callback that native Lua code invoked. reg must run on a Lua state
 * before scripts can reach any of these members.
 */
using System;
using SLua;
public class Lua_CChatManager : LuaObject {
	public Lua_CChatManager() {
	}
	/// <summary>
	/// The stack layout is self at 1, a string at 2, a UILabel at 3 and an Int32 at 4. Each out
	/// variable's declared type selects which checkType overload converts that slot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateChatMsg(IntPtr l) {
		try {
			CChatManager self=(CChatManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			UILabel a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			// Two values go back, the true flag and the string that UpdateChatMsg produced, so the
			// count is 2.
			System.String ret=self.UpdateChatMsg(a1,a2,a3);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// This takes a single string at slot 2 and returns only the success flag, so the count is 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLinesInfo(IntPtr l) {
		try {
			CChatManager self=(CChatManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetLinesInfo(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetCharLength(IntPtr l) {
		try {
			CChatManager self=(CChatManager)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 ret=self.GetCharLength(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The getter and setter pairs for mLabel and mLabelTemp map directly onto the UILabel fields.
	/// No validation happens between Lua and the stored reference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mLabel(IntPtr l) {
		try {
			CChatManager self=(CChatManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mLabel);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mLabel(IntPtr l) {
		try {
			CChatManager self=(CChatManager)checkSelf(l);
			UILabel v;
			checkType(l,2,out v);
			self.mLabel=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mLabelTemp(IntPtr l) {
		try {
			CChatManager self=(CChatManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mLabelTemp);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mLabelTemp(IntPtr l) {
		try {
			CChatManager self=(CChatManager)checkSelf(l);
			UILabel v;
			checkType(l,2,out v);
			self.mLabelTemp=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// faceW and faceH are plain Int32 fields. Each setter writes only its own field and does not
	/// relate it to the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_faceW(IntPtr l) {
		try {
			CChatManager self=(CChatManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.faceW);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_faceW(IntPtr l) {
		try {
			CChatManager self=(CChatManager)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.faceW=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_faceH(IntPtr l) {
		try {
			CChatManager self=(CChatManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.faceH);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_faceH(IntPtr l) {
		try {
			CChatManager self=(CChatManager)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.faceH=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Methods are added by delegate alone. Fields are named explicitly with a getter and a setter,
	/// and the trailing true registers them as instance members.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CChatManager");
		addMember(l,UpdateChatMsg);
		addMember(l,SetLinesInfo);
		addMember(l,GetCharLength);
		addMember(l,"mLabel",get_mLabel,set_mLabel,true);
		addMember(l,"mLabelTemp",get_mLabelTemp,set_mLabelTemp,true);
		addMember(l,"faceW",get_faceW,set_faceW,true);
		addMember(l,"faceH",get_faceH,set_faceH,true);
		// The null constructor means Lua cannot create a CChatManager and has to obtain an
		// existing instance. MonoBehaviour is named as the base type for this metatable.
		createTypeMetatable(l,null, typeof(CChatManager),typeof(UnityEngine.MonoBehaviour));
	}
}
