/*
 * Binds UISprite for Lua: Resize as a method and spriteName, atlasName and isResize as read-write
 * properties. The metatable is chained to UIBasicSprite. Getters return two values, a success flag
 * and then the property, while Resize and the setters return only the flag. Setter arguments come
 * from Lua slot 2, because slot 1 holds the sprite itself.
 */
using System;
using SLua;
public class Lua_UISprite : LuaObject {
	public Lua_UISprite() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Resize(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			self.Resize();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_spriteName(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			// The leading true is the success flag and the value Lua wants is the second result,
			// which is why this returns 2 rather than 1.
			pushValue(l,true);
			pushValue(l,self.spriteName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_spriteName(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.spriteName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_atlasName(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.atlasName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_atlasName(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.atlasName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isResize(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.isResize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isResize(IntPtr l) {
		try {
			UISprite self=(UISprite)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			self.isResize=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UISprite");
		addMember(l,Resize);
		addMember(l,"spriteName",get_spriteName,set_spriteName,true);
		addMember(l,"atlasName",get_atlasName,set_atlasName,true);
		addMember(l,"isResize",get_isResize,set_isResize,true);
		// Chaining to UIBasicSprite lets Lua reach members registered for the base type through a
		// UISprite.
		createTypeMetatable(l,null, typeof(UISprite),typeof(UIBasicSprite));
	}
}
