/*
 * Lets Lua drive the enhance scroll view component through SLua. It exposes action methods for
 * dragging, the left and right buttons, reset and drag handling, plus a static SortPosition that
 * takes two CEnhanceItem values and returns an Int32. It also exposes instance properties for
 * curves, spacing, tween and camera settings, and a read-only static GetInstance property. Each
 * instance callback first resolves the component from slot 1 with checkSelf, so Lua must call it
 * with colon syntax or pass the object explicitly. Each callback pushes true, adds a result only
 * for getters and SortPosition, returns the count, and sends exceptions to error.
 */
using System;
using SLua;
public class Lua_CEnhanceScrollView : LuaObject {
	public Lua_CEnhanceScrollView() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EnableDrag(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.EnableDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int scaleRate(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			System.Int32 a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			self.scaleRate(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DisableLerpTween(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			self.DisableLerpTween();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateEnhanceScrollView(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			System.Single a1;
			checkType(l,2,out a1);
			self.UpdateEnhanceScrollView(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetHorizontalTargetItemIndex(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			CEnhanceItem a1;
			checkType(l,2,out a1);
			self.SetHorizontalTargetItemIndex(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnBtnRightClick(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			self.OnBtnRightClick();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnBtnLeftClick(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			self.OnBtnLeftClick();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnRest(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			self.OnRest();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnDragEnhanceViewMove(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			UnityEngine.Vector2 a1;
			checkType(l,2,out a1);
			self.OnDragEnhanceViewMove(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnDragEnhanceViewEnd(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			self.OnDragEnhanceViewEnd();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SortPosition_s(IntPtr l) {
		try {
			CEnhanceItem a1;
			checkType(l,1,out a1);
			CEnhanceItem a2;
			checkType(l,2,out a2);
			System.Int32 o;
			o=CEnhanceScrollView.SortPosition(a1,a2);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_scaleCurve(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.scaleCurve);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_scaleCurve(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			UnityEngine.AnimationCurve v;
			checkType(l,2,out v);
			self.scaleCurve=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_xCurve(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.xCurve);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_xCurve(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			UnityEngine.AnimationCurve v;
			checkType(l,2,out v);
			self.xCurve=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_yCurve(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.yCurve);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_yCurve(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			UnityEngine.AnimationCurve v;
			checkType(l,2,out v);
			self.yCurve=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_depthCurve(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.depthCurve);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_depthCurve(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			UnityEngine.AnimationCurve v;
			checkType(l,2,out v);
			self.depthCurve=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cellWidth(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cellWidth);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cellWidth(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.cellWidth=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_yFixedPositionValue(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.yFixedPositionValue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_yFixedPositionValue(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.yFixedPositionValue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_xPositionOffSetValue(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.xPositionOffSetValue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_xPositionOffSetValue(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.xPositionOffSetValue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_lerpDuration(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.lerpDuration);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_lerpDuration(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.lerpDuration=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_enableLerpTween(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.enableLerpTween);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_enableLerpTween(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.enableLerpTween=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_curHorizontalValue(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.curHorizontalValue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_curHorizontalValue(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.curHorizontalValue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_startCenterIndex(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.startCenterIndex);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_startCenterIndex(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.startCenterIndex=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_HorizontalHegiht(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.HorizontalHegiht);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_HorizontalHegiht(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.HorizontalHegiht=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sourceCamera(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.sourceCamera);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sourceCamera(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			UnityEngine.Camera v;
			checkType(l,2,out v);
			self.sourceCamera=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_factor(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.factor);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_factor(IntPtr l) {
		try {
			CEnhanceScrollView self=(CEnhanceScrollView)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.factor=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_GetInstance(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,CEnhanceScrollView.GetInstance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CEnhanceScrollView");
		addMember(l,EnableDrag);
		addMember(l,scaleRate);
		addMember(l,DisableLerpTween);
		addMember(l,UpdateEnhanceScrollView);
		addMember(l,SetHorizontalTargetItemIndex);
		addMember(l,OnBtnRightClick);
		addMember(l,OnBtnLeftClick);
		addMember(l,OnRest);
		addMember(l,OnDragEnhanceViewMove);
		addMember(l,OnDragEnhanceViewEnd);
		// SortPosition_s uses the same addMember call as the instance methods; only its wrapper
		// skips checkSelf.
		addMember(l,SortPosition_s);
		// Each property line pairs a getter with a setter and passes true, making it an instance
		// property of the component.
		addMember(l,"scaleCurve",get_scaleCurve,set_scaleCurve,true);
		addMember(l,"xCurve",get_xCurve,set_xCurve,true);
		addMember(l,"yCurve",get_yCurve,set_yCurve,true);
		addMember(l,"depthCurve",get_depthCurve,set_depthCurve,true);
		addMember(l,"cellWidth",get_cellWidth,set_cellWidth,true);
		addMember(l,"yFixedPositionValue",get_yFixedPositionValue,set_yFixedPositionValue,true);
		addMember(l,"xPositionOffSetValue",get_xPositionOffSetValue,set_xPositionOffSetValue,true);
		addMember(l,"lerpDuration",get_lerpDuration,set_lerpDuration,true);
		addMember(l,"enableLerpTween",get_enableLerpTween,set_enableLerpTween,true);
		addMember(l,"curHorizontalValue",get_curHorizontalValue,set_curHorizontalValue,true);
		addMember(l,"startCenterIndex",get_startCenterIndex,set_startCenterIndex,true);
		addMember(l,"HorizontalHegiht",get_HorizontalHegiht,set_HorizontalHegiht,true);
		addMember(l,"sourceCamera",get_sourceCamera,set_sourceCamera,true);
		addMember(l,"factor",get_factor,set_factor,true);
		// The false flag registers GetInstance as a static property, and the null setter leaves it
		// read-only from Lua.
		addMember(l,"GetInstance",get_GetInstance,null,false);
		createTypeMetatable(l,null, typeof(CEnhanceScrollView),typeof(UnityEngine.MonoBehaviour));
	}
}
