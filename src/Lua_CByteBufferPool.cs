/*
 * Gives Lua access to CByteBufferPool's static functions Init, PopCBB, CountRecvMsg and
 * PopRecvMsg; none of them reads self or takes arguments. Lua calls them on the type, as in
 * CByteBufferPool.CountRecvMsg(), because the _s suffix makes addMember register them there
 * without the suffix.
 */
using System;
using SLua;
public class Lua_CByteBufferPool : LuaObject {
	public Lua_CByteBufferPool() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CByteBufferPool o;
			o=new CByteBufferPool();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init_s(IntPtr l) {
		try {
			CByteBufferPool.Init();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PopCBB_s(IntPtr l) {
		try {
			CByteBuffer o;
			o=CByteBufferPool.PopCBB();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CountRecvMsg_s(IntPtr l) {
		try {
			System.Int32 o;
			o=CByteBufferPool.CountRecvMsg();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PopRecvMsg_s(IntPtr l) {
		try {
			CDataPackage o;
			// The CDataPackage result reaches Lua as an object, while CountRecvMsg_s pushes its
			// Int32 count as a number.
			o=CByteBufferPool.PopRecvMsg();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CByteBufferPool");
		addMember(l,Init_s);
		addMember(l,PopCBB_s);
		addMember(l,CountRecvMsg_s);
		addMember(l,PopRecvMsg_s);
		createTypeMetatable(l,constructor, typeof(CByteBufferPool));
	}
}
