/*
 * Lets Lua build and fill in CEOrder objects. It provides a public constructor, a reset() method,
 * read/write fields and a write-only callback delegate. The fields cover names, timing, flags, a
 * free-form parameter, a parent Transform, position, scale and rotation vectors, and a particle
 * scale factor. Every callback reads self at slot 1 and any argument at slot 2, pushes true on
 * success, and turns exceptions into error(l,e). The type is registered with a constructor and no
 * base type.
 */
using System;
using SLua;
public class Lua_CEOrder : LuaObject {
	public Lua_CEOrder() {
	}
	/// <summary>
	/// Creates a CEOrder with its parameterless constructor and returns the flag and the object, so
	/// the count is 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CEOrder o;
			o=new CEOrder();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Forwards to reset with no arguments and returns only the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int reset(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			self.reset();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_name(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.name);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// name and key are independent strings. Each setter stores what Lua passes and never derives
	/// one from the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_name(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.name=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_key(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.key);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_key(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.key=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_delay(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.delay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// delay, duration and buf_delay are separate Single fields. No ordering between them is
	/// enforced, so for example delay may exceed duration.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_delay(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.delay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_duration(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.duration);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_duration(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.duration=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_buf_delay(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.buf_delay);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_buf_delay(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.buf_delay=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isSkill(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isSkill);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// isSkill and isForce are plain Booleans, each written without affecting the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isSkill(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isSkill=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isForce(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isForce);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isForce(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isForce=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_param(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.param);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_param(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			System.Object v;
			// The generic object overload stores any Lua value without a type check, and get_param
			// hands that stored object back.
			checkType<System.Object>(l,2,out v);
			self.param=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_parent(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.parent);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Assigning parent only stores the Transform reference. Nothing is reparented by this setter
	/// itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_parent(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.parent=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The callback has a setter only. Lua can replace, add or remove handlers but cannot read the
	/// current delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_callback(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			EVENT_ELEMENT v;
			// checkDelegate reads slot 2 and reports an operation code. 0 replaces the whole
			// invocation list, 1 appends with +=, and 2 removes with -=. Any other code leaves
			// callback untouched but still reports success. For example, two calls with op 1 leave
			// two handlers attached, and a later op 0 drops both in favour of the new one.
			int op=checkDelegate(l,2,out v);
			if(op==0) self.callback=v;
			else if(op==1) self.callback+=v;
			else if(op==2) self.callback-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_layer(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.layer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// layer is stored as a string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_layer(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.layer=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pos(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pos);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Vector3 is a struct, so pos receives a copy of the value read from slot 2. Later changes to
	/// the Lua-side vector do not reach the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_pos(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.pos=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_scale(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.scale);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// scale and Euler work like pos. Each is a Vector3 copy, written independently with no
	/// normalisation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_scale(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.scale=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Euler(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.Euler);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Euler(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l,2,out v);
			self.Euler=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_particlesScale(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.particlesScale);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// particlesScale is a Single stored as given. It is separate from the scale vector, and
	/// neither setter changes the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_particlesScale(IntPtr l) {
		try {
			CEOrder self=(CEOrder)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.particlesScale=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Registers reset and fifteen fields. callback is given a null getter, which makes it
	/// write-only.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CEOrder");
		addMember(l,reset);
		addMember(l,"name",get_name,set_name,true);
		addMember(l,"key",get_key,set_key,true);
		addMember(l,"delay",get_delay,set_delay,true);
		addMember(l,"duration",get_duration,set_duration,true);
		addMember(l,"buf_delay",get_buf_delay,set_buf_delay,true);
		addMember(l,"isSkill",get_isSkill,set_isSkill,true);
		addMember(l,"isForce",get_isForce,set_isForce,true);
		addMember(l,"param",get_param,set_param,true);
		addMember(l,"parent",get_parent,set_parent,true);
		addMember(l,"callback",null,set_callback,true);
		addMember(l,"layer",get_layer,set_layer,true);
		addMember(l,"pos",get_pos,set_pos,true);
		addMember(l,"scale",get_scale,set_scale,true);
		addMember(l,"Euler",get_Euler,set_Euler,true);
		addMember(l,"particlesScale",get_particlesScale,set_particlesScale,true);
		// The constructor is passed and no base type is named, so Lua can create CEOrder directly.
		createTypeMetatable(l,constructor, typeof(CEOrder));
	}
}
