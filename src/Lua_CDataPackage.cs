/*
 * Gives Lua a constructible CDataPackage with read/write access to nine numeric fields of mixed
 * widths: one Byte, four UInt32, one UInt16 and three Int32. Each setter declares a local of the
 * field's exact type, so the matching checkType overload converts the Lua number to that width
 * before storing it. Getters push the flag and the value and return 2. Setters push the flag and
 * return 1. CByteBuffer is named as the base type when the metatable is created.
 */
using System;
using SLua;
public class Lua_CDataPackage : LuaObject {
	public Lua_CDataPackage() {
	}
	/// <summary>
	/// This calls the parameterless constructor and pushes the new package after the success flag,
	/// giving a count of 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			CDataPackage o;
			o=new CDataPackage();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_version(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.version);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_version(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			// The checkType Byte overload does the conversion, and no range check is made here
			// before the value is stored in version.
			System.Byte v;
			checkType(l,2,out v);
			self.version=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_magic(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.magic);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_magic(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			// magic is a UInt32, and the setter stores the number without comparing it to any
			// expected value.
			System.UInt32 v;
			checkType(l,2,out v);
			self.magic=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_serialno(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.serialno);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_serialno(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			// serialno is stored exactly as passed. Nothing here increments it or checks that it
			// is unique.
			System.UInt32 v;
			checkType(l,2,out v);
			self.serialno=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_servantname(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.servantname);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_servantname(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			// servantname holds a UInt32, not a string, so Lua has to pass a number here.
			System.UInt32 v;
			checkType(l,2,out v);
			self.servantname=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_checksum(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.checksum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_checksum(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			// Setting checksum only stores the number. Nothing in this binding recomputes it or
			// verifies it against any data.
			System.UInt32 v;
			checkType(l,2,out v);
			self.checksum=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_flag(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.flag);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_flag(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			// flag is a UInt16, which is narrower than the other integer fields.
			System.UInt16 v;
			checkType(l,2,out v);
			self.flag=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_size(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.size);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_size(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			// size is written on its own, and this binding does not keep it in step with any other
			// field or with the package contents.
			System.Int32 v;
			checkType(l,2,out v);
			self.size=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_type(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.type);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_type(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			// type and recode are Int32 fields, each stored as passed with no check on allowed
			// values.
			System.Int32 v;
			checkType(l,2,out v);
			self.type=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_recode(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.recode);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_recode(IntPtr l) {
		try {
			CDataPackage self=(CDataPackage)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.recode=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Only fields are registered here, and no methods. Method access, if any, comes through the
	/// base type named below.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CDataPackage");
		addMember(l,"version",get_version,set_version,true);
		addMember(l,"magic",get_magic,set_magic,true);
		addMember(l,"serialno",get_serialno,set_serialno,true);
		addMember(l,"servantname",get_servantname,set_servantname,true);
		addMember(l,"checksum",get_checksum,set_checksum,true);
		addMember(l,"flag",get_flag,set_flag,true);
		addMember(l,"size",get_size,set_size,true);
		addMember(l,"type",get_type,set_type,true);
		addMember(l,"recode",get_recode,set_recode,true);
		// Unlike the component bindings, this one passes a real constructor, so Lua can create
		// packages.
		createTypeMetatable(l,constructor, typeof(CDataPackage),typeof(CByteBuffer));
	}
}
