/*
 * Binds three UITexture properties for Lua: mainTexture, m_loadType and textureName. Each getter
 * returns a success flag plus the value, and each setter reads slot 2 and returns just the flag.
 * The metatable is chained to UIBasicSprite, so base members registered there also resolve on a
 * UITexture.
 */
using System;
using SLua;
public class Lua_UITexture : LuaObject {
	public Lua_UITexture() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_mainTexture(IntPtr l) {
		try {
			UITexture self=(UITexture)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.mainTexture);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_mainTexture(IntPtr l) {
		try {
			UITexture self=(UITexture)checkSelf(l);
			UnityEngine.Texture v;
			checkType(l,2,out v);
			self.mainTexture=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_loadType(IntPtr l) {
		try {
			UITexture self=(UITexture)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_loadType);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_loadType(IntPtr l) {
		try {
			UITexture self=(UITexture)checkSelf(l);
			System.Int32 v;
			// m_loadType travels as a plain Int32 in both directions. No range is checked here, so
			// any integer Lua passes is stored.
			checkType(l,2,out v);
			self.m_loadType=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_textureName(IntPtr l) {
		try {
			UITexture self=(UITexture)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.textureName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_textureName(IntPtr l) {
		try {
			UITexture self=(UITexture)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.textureName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UITexture");
		addMember(l,"mainTexture",get_mainTexture,set_mainTexture,true);
		// The names registered here are exactly what Lua code must use, including the m_ prefix.
		addMember(l,"m_loadType",get_m_loadType,set_m_loadType,true);
		addMember(l,"textureName",get_textureName,set_textureName,true);
		createTypeMetatable(l,null, typeof(UITexture),typeof(UIBasicSprite));
	}
}
