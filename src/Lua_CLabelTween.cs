/*
 * Makes the label tween component callable from Lua. It has two parameterless actions, PlayTween
 * and StopTween, and seven read-write instance properties: the numeric base and target values, a
 * target string, a duration, prefix and suffix strings, and the UILabel it holds. Each wrapper
 * resolves the component from slot 1 and, for setters, converts the new value from slot 2. Actions
 * and setters return true alone; getters return true plus the value. Setting a property from Lua
 * only assigns a field; none of these wrappers calls PlayTween.
 */
using System;
using SLua;
public class Lua_CLabelTween : LuaObject {
	public Lua_CLabelTween() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PlayTween(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			self.PlayTween();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopTween(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			self.StopTween();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_baseValue(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.baseValue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_baseValue(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.baseValue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_targetValueStr(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.targetValueStr);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_targetValueStr(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.targetValueStr=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_targetValue(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.targetValue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_targetValue(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.targetValue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_duartion(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.duartion);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_duartion(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.duartion=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_prefix(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.prefix);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_prefix(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.prefix=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_suffix(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.suffix);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_suffix(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.suffix=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_label(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_label);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_label(IntPtr l) {
		try {
			CLabelTween self=(CLabelTween)checkSelf(l);
			UILabel v;
			checkType(l,2,out v);
			self.m_label=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// Registers under the name CLabelTween. Every property here passes true, so all of them
		// are instance members.
		getTypeTable(l,"CLabelTween");
		addMember(l,PlayTween);
		addMember(l,StopTween);
		addMember(l,"baseValue",get_baseValue,set_baseValue,true);
		addMember(l,"targetValueStr",get_targetValueStr,set_targetValueStr,true);
		addMember(l,"targetValue",get_targetValue,set_targetValue,true);
		addMember(l,"duartion",get_duartion,set_duartion,true);
		addMember(l,"prefix",get_prefix,set_prefix,true);
		addMember(l,"suffix",get_suffix,set_suffix,true);
		addMember(l,"m_label",get_m_label,set_m_label,true);
		createTypeMetatable(l,null, typeof(CLabelTween),typeof(UnityEngine.MonoBehaviour));
	}
}
