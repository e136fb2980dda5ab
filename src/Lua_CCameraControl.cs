/*
 * Binds the CCameraControl component for Lua: four Set methods for target, distance, view range
 * and X angle, a static GetInstance accessor, and properties for two cameras, a light object, six
 * UI GameObjects, a follow flag and VibrateInfo. Scripts obtain the object through GetInstance,
 * since no constructor is registered, and then change it through these members. The reference-type
 * properties hand Lua the same Unity object, so changes made through them act on the live scene
 * object. VibrateInfo can only be written from Lua.
 */
using System;
using SLua;
public class Lua_CCameraControl : LuaObject {
	public Lua_CCameraControl() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTargetTrans(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			UnityEngine.Transform a1;
			checkType(l,2,out a1);
			self.SetTargetTrans(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDistance(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetDistance(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetViewsRange(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetViewsRange(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAngleX(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.SetAngleX(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetInstance_s(IntPtr l) {
		try {
			CCameraControl o;
			o=CCameraControl.GetInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mainCamera(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mainCamera);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mainCamera(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			UnityEngine.Camera v;
			// Assigning from Lua replaces the field directly; this wrapper updates no other
			// member.
			checkType(l,2,out v);
			self.mainCamera=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiCamera(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uiCamera);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiCamera(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			UnityEngine.Camera v;
			checkType(l,2,out v);
			self.uiCamera=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mLight(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mLight);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mLight(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.mLight=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiRoot(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uiRoot);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiRoot(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.uiRoot=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiGame(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uiGame);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiGame(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.uiGame=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiMain(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uiMain);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiMain(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.uiMain=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiAlert(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uiAlert);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiAlert(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.uiAlert=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiFloat(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uiFloat);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiFloat(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.uiFloat=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_uiMask(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.uiMask);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_uiMask(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.uiMask=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_IsFollow(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.IsFollow);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_IsFollow(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.IsFollow=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_VibrateInfo(IntPtr l) {
		try {
			CCameraControl self=(CCameraControl)checkSelf(l);
			CVibrateInfo v;
			checkType(l,2,out v);
			self.VibrateInfo=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Five methods and eleven properties are added between getTypeTable and createTypeMetatable;
	/// GetInstance_s goes to the type table, and the rest are instance members.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CCameraControl");
		addMember(l,SetTargetTrans);
		addMember(l,SetDistance);
		addMember(l,SetViewsRange);
		addMember(l,SetAngleX);
		addMember(l,GetInstance_s);
		addMember(l,"mainCamera",get_mainCamera,set_mainCamera,true);
		addMember(l,"uiCamera",get_uiCamera,set_uiCamera,true);
		addMember(l,"mLight",get_mLight,set_mLight,true);
		addMember(l,"uiRoot",get_uiRoot,set_uiRoot,true);
		addMember(l,"uiGame",get_uiGame,set_uiGame,true);
		addMember(l,"uiMain",get_uiMain,set_uiMain,true);
		addMember(l,"uiAlert",get_uiAlert,set_uiAlert,true);
		addMember(l,"uiFloat",get_uiFloat,set_uiFloat,true);
		addMember(l,"uiMask",get_uiMask,set_uiMask,true);
		addMember(l,"IsFollow",get_IsFollow,set_IsFollow,true);
		// null in the getter position leaves VibrateInfo with no Lua read path; a getter would
		// need a get_VibrateInfo wrapper in the same shape as the others.
		addMember(l,"VibrateInfo",null,set_VibrateInfo,true);
		// null means CCameraControl() cannot be called from Lua; MonoBehaviour is linked as the
		// parent, so its bound members resolve on this object too.
		createTypeMetatable(l,null, typeof(CCameraControl),typeof(UnityEngine.MonoBehaviour));
	}
}
