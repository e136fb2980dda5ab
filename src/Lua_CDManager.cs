/*
 * Binds the CDManager component to Lua with two control methods, StopOrPlay(bool) and Reset(), and
 * eleven read/write fields. The fields cover a label, a slider object, an event id and send flag,
 * three timing values, a free-form parameter, a transform and a slider flag. Every callback checks
 * self at slot 1 and reads any argument from slot 2. It returns 1 after pushing only the success
 * flag, or 2 when it also pushes a value. Exceptions are caught and returned through error(l,e).
 * Lua cannot construct this type because reg passes a null constructor.
 */
using System;
using SLua;
public class Lua_CDManager : LuaObject {
	public Lua_CDManager() {
	}
	/// <summary>
	/// The Boolean at slot 2 goes straight to StopOrPlay. Nothing but the flag comes back, so the
	/// count is 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int StopOrPlay(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.StopOrPlay(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Reset takes no argument beyond self and returns only the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Reset(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			self.Reset();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Each getter pushes the field's current value after the flag and returns 2. Each setter
	/// assigns the slot-2 value without range or null checks and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_lblNum(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.lblNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_lblNum(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			UILabel v;
			checkType(l,2,out v);
			self.lblNum=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// sliderGameObject accepts any GameObject. This binding does not check that it relates to
	/// isSlider or lblNum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sliderGameObject(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sliderGameObject);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sliderGameObject(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.sliderGameObject=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_eventID(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.eventID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// eventID and sendEvent are separate fields, so setting one from Lua leaves the other as it
	/// was.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_eventID(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.eventID=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sendEvent(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sendEvent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sendEvent(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.sendEvent=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isShowNum(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isShowNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// isShowNum is a Boolean read from slot 2 and stored as is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isShowNum(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isShowNum=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// time, cdTime and leftTime are three independent Single fields. Each setter writes only its
	/// own field, so a Lua script that changes one must update the others itself if they are meant
	/// to agree.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_time(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.time);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_time(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.time=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cdTime(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cdTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cdTime(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.cdTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_parame(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.parame);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_parame(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			System.Object v;
			// The generic object overload applies no type check. Whatever Lua passes is stored,
			// and get_parame later pushes that same stored object back.
			checkType<System.Object>(l,2,out v);
			self.parame=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_leftTime(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.leftTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_leftTime(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.leftTime=v;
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
			CDManager self=(CDManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_transform);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// This replaces the Transform reference the component holds with the one Lua gives. Nothing
	/// here ties it to the component's own GameObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_transform(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.m_transform=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isSlider(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isSlider);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// isSlider is another Boolean that is written directly, with nothing else updated alongside
	/// it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isSlider(IntPtr l) {
		try {
			CDManager self=(CDManager)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isSlider=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// This registers two methods and eleven read/write fields under the type table name
	/// "CDManager".
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CDManager");
		addMember(l,StopOrPlay);
		addMember(l,Reset);
		addMember(l,"lblNum",get_lblNum,set_lblNum,true);
		addMember(l,"sliderGameObject",get_sliderGameObject,set_sliderGameObject,true);
		addMember(l,"eventID",get_eventID,set_eventID,true);
		addMember(l,"sendEvent",get_sendEvent,set_sendEvent,true);
		addMember(l,"isShowNum",get_isShowNum,set_isShowNum,true);
		addMember(l,"time",get_time,set_time,true);
		addMember(l,"cdTime",get_cdTime,set_cdTime,true);
		addMember(l,"parame",get_parame,set_parame,true);
		addMember(l,"leftTime",get_leftTime,set_leftTime,true);
		addMember(l,"m_transform",get_m_transform,set_m_transform,true);
		addMember(l,"isSlider",get_isSlider,set_isSlider,true);
		// A null constructor with MonoBehaviour as base means instances have to come from existing
		// components.
		createTypeMetatable(l,null, typeof(CDManager),typeof(UnityEngine.MonoBehaviour));
	}
}
