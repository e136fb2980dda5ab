/*
 * Exposes CByteBuffer to Lua so scripts can build one, write unsigned 32-bit and signed 16-bit
 * integers into it, read them back, query its size, clear it and copy bytes from another buffer.
 * Reads and writes go straight to the C# methods, so any cursor or byte order belongs to
 * CByteBuffer itself. This binding only converts between Lua numbers and the integer types.
 */
using System;
using SLua;
public class Lua_CByteBuffer : LuaObject {
	public Lua_CByteBuffer() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CByteBuffer o;
			o=new CByteBuffer();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSize(IntPtr l) {
		try {
			CByteBuffer self=(CByteBuffer)checkSelf(l);
			// Methods with a result push the flag first and then the value, returning 2.
			System.Int32 ret=self.GetSize();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Clear(IntPtr l) {
		try {
			CByteBuffer self=(CByteBuffer)checkSelf(l);
			self.Clear();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WriteUInt(IntPtr l) {
		try {
			CByteBuffer self=(CByteBuffer)checkSelf(l);
			System.UInt32 a1;
			// The Lua number in slot 2 is converted to UInt32 before the call; this wrapper adds
			// no range check of its own.
			checkType(l,2,out a1);
			self.WriteUInt(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int WriteShort(IntPtr l) {
		try {
			CByteBuffer self=(CByteBuffer)checkSelf(l);
			System.Int16 a1;
			checkType(l,2,out a1);
			self.WriteShort(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReadUInt(IntPtr l) {
		try {
			CByteBuffer self=(CByteBuffer)checkSelf(l);
			// The uint result is pushed back as a Lua number, and every UInt32 value fits exactly
			// in one.
			System.UInt32 ret=self.ReadUInt();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ReadShort(IntPtr l) {
		try {
			CByteBuffer self=(CByteBuffer)checkSelf(l);
			System.Int16 ret=self.ReadShort();
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CopyBytes(IntPtr l) {
		try {
			CByteBuffer self=(CByteBuffer)checkSelf(l);
			CByteBuffer a1;
			// Slot 2 must hold another CByteBuffer object and slot 3 an Int32.
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.CopyBytes(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CByteBuffer");
		addMember(l,GetSize);
		addMember(l,Clear);
		addMember(l,WriteUInt);
		addMember(l,WriteShort);
		addMember(l,ReadUInt);
		addMember(l,ReadShort);
		addMember(l,CopyBytes);
		createTypeMetatable(l,constructor, typeof(CByteBuffer));
	}
}
