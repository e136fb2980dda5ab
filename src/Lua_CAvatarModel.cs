/*
 * Exposes CAvatarModel's methods and fields to Lua through SLua. Each static wrapper reads the
 * target object from stack slot 1 with checkSelf and converts any further arguments from slots 2
 * and 3. It then forwards the call or field access, pushes true followed by any result, and
 * returns how many values it pushed. Every wrapper catches exceptions and hands them to error, so
 * a bad argument or a failing call is reported to Lua rather than thrown out of the native
 * callback. reg ties the wrappers together: it opens the type table, attaches each wrapper by
 * name, and seals the table with createTypeMetatable against CAvatarModel and its MonoBehaviour
 * parent.
 */
using System;
using SLua;
/// <summary>
/// Holds only static wrappers and the registration routine; no member reads or writes instance
/// state of this class.
/// </summary>
public class Lua_CAvatarModel : LuaObject {
	public Lua_CAvatarModel() {
	}
	/// <summary>
	/// MonoPInvokeCallback declares the method as a LuaCSFunction callback, which ahead-of-time
	/// compiled Unity targets need before native Lua code can call a static managed method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RefreshRenderQ(IntPtr l) {
		try {
			// Slot 1 is the object the method was called on, so Lua has to use colon syntax
			// (model:RefreshRenderQ()); if that slot holds some other object the cast throws and
			// the catch reports it.
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			self.RefreshRenderQ();
            // The leading true is the success flag placed before any results; with nothing else to
            // return, the count is 1.
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			// error converts the exception into the Lua-side failure result, and its return value
			// is passed back as the number of pushed values.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ResetSizeEffect(IntPtr l) {
		try {
			// Same shape as RefreshRenderQ: a call with no arguments and no result, so only the
			// success flag goes back.
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			self.ResetSizeEffect();
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Play(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.String a1;
			// Arguments start at slot 2 because slot 1 is taken by self.
			checkType(l,2,out a1);
			EVENT_ELEMENT a2;
			// checkDelegate wraps the Lua function in slot 3 as an EVENT_ELEMENT delegate; its int
			// result, which set_callback uses to choose assign, add or remove, is ignored here.
			checkDelegate(l,3,out a2);
			self.Play(a1,a2);
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int HasCavatar(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.Boolean ret = self.HasCavatar();
            // Two values go back, the flag first and then the boolean, so Lua receives them as ok,
            // result and the count is 2.
            pushValue(l, true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int getCavatar(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			// The CAvatar returned by the call is pushed after the flag, so Lua gets it as the
			// second return value.
			CAvatar ret = self.getCavatar();
            pushValue(l, true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int destroyWing(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.String a1;
			// The name string in slot 2 is passed to destroyWing unchanged; this wrapper adds no
			// check of its own on the value.
			checkType(l,2,out a1);
			self.destroyWing(a1);
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int destroyHoly(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.String a1;
			// Mirrors destroyWing, but forwards the slot 2 string to destroyHoly.
			checkType(l,2,out a1);
			self.destroyHoly(a1);
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isActive(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            // Every getter follows this order, pushing the flag first and the field value second,
            // and returns 2.
            pushValue(l, true);
			pushValue(l,self.isActive);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isActive(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.Boolean v;
			// Every setter reads the new value from slot 2, because slot 1 holds the object being
			// changed.
			checkType(l,2,out v);
			// The field is assigned directly, so whatever logic the model attaches to the value
			// only runs when its own code next reads it.
			self.isActive=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_speedRoate(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            pushValue(l, true);
			pushValue(l,self.speedRoate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_speedRoate(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.Single v;
			// Lua numbers are converted to System.Single here, so a value read back later may
			// differ slightly from the number Lua passed.
			checkType(l,2,out v);
			self.speedRoate=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_initAssetName(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            pushValue(l, true);
			pushValue(l,self.initAssetName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_initAssetName(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.String v;
			// initAssetName takes a string from Lua and is stored as-is; this wrapper loads
			// nothing.
			checkType(l,2,out v);
			self.initAssetName=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_canRotate(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            pushValue(l, true);
			pushValue(l,self.canRotate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_canRotate(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.canRotate=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_canClick(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            pushValue(l, true);
			pushValue(l,self.canClick);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_canClick(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.canClick=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_targetKey(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            pushValue(l, true);
			// targetKey is passed back to Lua as a string value.
			pushValue(l,self.targetKey);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_targetKey(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.targetKey=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_eventID(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            pushValue(l, true);
			pushValue(l,self.eventID);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_eventID(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.eventID=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_callback(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			EVENT_ELEMENT v;
			// op chooses the delegate operation: 0 replaces callback with v, 1 adds v with +=, and
			// 2 removes it with -=. Any other value leaves callback unchanged but still pushes the
			// success flag.
			int op = checkDelegate(l,2,out v);
			if(op==0) self.callback=v;
			else if(op==1) self.callback+=v;
			else if(op==2) self.callback-=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_efxRenderQueue(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            pushValue(l, true);
			pushValue(l,self.efxRenderQueue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_efxRenderQueue(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.Int32 v;
			// Lua numbers are converted to Int32 here before being stored in efxRenderQueue.
			checkType(l,2,out v);
			self.efxRenderQueue=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roateX(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            pushValue(l, true);
			// roateX and roateZ each have their own getter and setter; this wrapper exposes no
			// separate rotation about the Y axis.
			pushValue(l,self.roateX);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roateX(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.roateX=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_roateZ(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            pushValue(l, true);
			pushValue(l,self.roateZ);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_roateZ(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.roateZ=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_needAnimation(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            pushValue(l, true);
			pushValue(l,self.needAnimation);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_needAnimation(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.needAnimation=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_transform(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            pushValue(l, true);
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
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			UnityEngine.Transform v;
			// Slot 2 must hold a Transform object that has been passed into Lua; checkType
			// converts it before it is stored in m_transform.
			checkType(l,2,out v);
			self.m_transform=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_action(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            pushValue(l, true);
			pushValue(l,self.action);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_action(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.action=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_UpdateElement(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			CAvatarPartData v;
			// UpdateElement is write-only from Lua: reg passes a null getter for it, so this
			// wrapper is the only way Lua reaches it.
			checkType(l,2,out v);
			self.UpdateElement=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_assetName(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            pushValue(l, true);
			pushValue(l,self.assetName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_assetName(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.assetName=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_aniName(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.String v;
			// aniName, like layerName below, has a setter but no getter, so Lua can write the name
			// but never read it back.
			checkType(l,2,out v);
			self.aniName=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_layerName(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.layerName=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_wingName(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
            pushValue(l, true);
			// wingName is readable and writable, unlike aniName and layerName.
			pushValue(l,self.wingName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_wingName(IntPtr l) {
		try {
			CAvatarModel self = (CAvatarModel)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.wingName=v;
            pushValue(l, true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Builds the Lua binding for CAvatarModel; every wrapper above is only reachable from Lua once
	/// this method has run on the state.
	/// </summary>
	static public void reg(IntPtr l) {
		// Opens the table named CAvatarModel that the following addMember calls fill; it has to
		// come before them and before createTypeMetatable.
		getTypeTable(l,"CAvatarModel");
		// Method members are registered under the wrapper's own name, so Lua calls these as
		// model:RefreshRenderQ() and so on.
		addMember(l,RefreshRenderQ);
		addMember(l,ResetSizeEffect);
		addMember(l,Play);
		addMember(l,HasCavatar);
		addMember(l,getCavatar);
		addMember(l,destroyWing);
		addMember(l,destroyHoly);
		// Each entry gives the Lua name, then the getter and setter, then true to mark it as an
		// instance member accessed through an object.
		addMember(l,"isActive",get_isActive,set_isActive,true);
		addMember(l,"speedRoate",get_speedRoate,set_speedRoate,true);
		addMember(l,"initAssetName",get_initAssetName,set_initAssetName,true);
		addMember(l,"canRotate",get_canRotate,set_canRotate,true);
		addMember(l,"canClick",get_canClick,set_canClick,true);
		addMember(l,"targetKey",get_targetKey,set_targetKey,true);
		addMember(l,"eventID",get_eventID,set_eventID,true);
		// A null getter makes callback write-only; Lua sets, adds or removes handlers through
		// set_callback's op code.
		addMember(l,"callback",null,set_callback,true);
		addMember(l,"efxRenderQueue",get_efxRenderQueue,set_efxRenderQueue,true);
		addMember(l,"roateX",get_roateX,set_roateX,true);
		addMember(l,"roateZ",get_roateZ,set_roateZ,true);
		addMember(l,"needAnimation",get_needAnimation,set_needAnimation,true);
		addMember(l,"m_transform",get_m_transform,set_m_transform,true);
		addMember(l,"action",get_action,set_action,true);
		// UpdateElement, aniName and layerName likewise get a null getter, so reading them from
		// Lua yields no value from this binding.
		addMember(l,"UpdateElement",null,set_UpdateElement,true);
		addMember(l,"assetName",get_assetName,set_assetName,true);
		addMember(l,"aniName",null,set_aniName,true);
		addMember(l,"layerName",null,set_layerName,true);
		addMember(l,"wingName",get_wingName,set_wingName,true);
		// Seals the table into CAvatarModel's metatable with MonoBehaviour as parent, so members
		// not bound here are looked up through the parent binding. The null constructor argument
		// gives Lua no way to construct a CAvatarModel through this binding.
		createTypeMetatable(l,null, typeof(CAvatarModel),typeof(UnityEngine.MonoBehaviour));
	}
}
