/*
 * Exposes CLoadSlider to Lua through SLua. reg builds the "CLoadSlider" type table, registers each
 * wrapper and the LoginTT property, and attaches constructor so Lua can create new instances.
 * Every wrapper follows one pattern: read self from stack index 1 with checkSelf, read further
 * arguments from index 2 on, call the C# member, push true followed by any result, and return how
 * many values were pushed. Any exception is routed to error, so Lua receives a failure result
 * instead of an exception escaping the callback.
 */
using System;
using SLua;
public class Lua_CLoadSlider : LuaObject {
	public Lua_CLoadSlider() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CLoadSlider o;
			o=new CLoadSlider();
			// The leading true is the success flag that every wrapper pushes before its results,
			// so the return of 2 counts the flag plus the new object.
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateLoadSliderUI(IntPtr l) {
		try {
			CLoadSlider self=(CLoadSlider)checkSelf(l);
			self.CreateLoadSliderUI();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CloseLoadSliderUI(IntPtr l) {
		try {
			CLoadSlider self=(CLoadSlider)checkSelf(l);
			self.CloseLoadSliderUI();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateProgress(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			// argc includes self, so 2 means one float argument and 4 means three. A count of 3,
			// or any other count, falls through to the false-plus-message reply below.
			if(argc==2){
				CLoadSlider self=(CLoadSlider)checkSelf(l);
				System.Single a1;
				checkType(l,2,out a1);
				self.UpdateProgress(a1);
				pushValue(l,true);
				return 1;
			}
			else if(argc==4){
				CLoadSlider self=(CLoadSlider)checkSelf(l);
				System.Single a1;
				checkType(l,2,out a1);
				System.Single a2;
				checkType(l,3,out a2);
				System.Single a3;
				checkType(l,4,out a3);
				self.UpdateProgress(a1,a2,a3);
				pushValue(l,true);
				return 1;
			}
			// Pushing false and a message gives an unmatched argument count the same two-value
			// shape as a failure.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function UpdateProgress to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextureBg(IntPtr l) {
		try {
			CLoadSlider self=(CLoadSlider)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			// The string from index 2 and the Int32 from index 3 go to SetTextureBg in that order.
			checkType(l,3,out a2);
			self.SetTextureBg(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ShowTextureBg(IntPtr l) {
		try {
			CLoadSlider self=(CLoadSlider)checkSelf(l);
			self.ShowTextureBg();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTextTips(IntPtr l) {
		try {
			CLoadSlider self=(CLoadSlider)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetTextTips(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Instance_s(IntPtr l) {
		try {
			CLoadSlider o;
			o=CLoadSlider.Instance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LoginTT(IntPtr l) {
		try {
			CLoadSlider self=(CLoadSlider)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.LoginTT);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LoginTT(IntPtr l) {
		try {
			CLoadSlider self=(CLoadSlider)checkSelf(l);
			UnityEngine.Texture2D v;
			// Only a value that checkType can convert to UnityEngine.Texture2D reaches the
			// assignment; anything else ends in the catch.
			checkType(l,2,out v);
			self.LoginTT=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CLoadSlider");
		addMember(l,CreateLoadSliderUI);
		addMember(l,CloseLoadSliderUI);
		addMember(l,UpdateProgress);
		addMember(l,SetTextureBg);
		addMember(l,ShowTextureBg);
		addMember(l,SetTextTips);
		addMember(l,Instance_s);
		// The trailing true registers LoginTT as an instance property, so Lua reads and writes it
		// on an object rather than on the type table.
		addMember(l,"LoginTT",get_LoginTT,set_LoginTT,true);
		createTypeMetatable(l,constructor, typeof(CLoadSlider));
	}
}
