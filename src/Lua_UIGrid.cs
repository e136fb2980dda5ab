/*
 * Lets Lua drive a UIGrid. Lua can call Reposition, read or change arrangement, maxPerLine,
 * cellWidth, cellHeight and repositionNow, and attach handlers to onReposition. Enum values travel
 * as integers, and onReposition can only be written, by assigning, adding or removing a delegate.
 * reg adds all of these to the "UIGrid" table and links it under MonoBehaviour.
 */
using System;
using SLua;
public class Lua_UIGrid : LuaObject {
	public Lua_UIGrid() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Reposition(IntPtr l) {
		try {
			UIGrid self=(UIGrid)checkSelf(l);
			self.Reposition();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_arrangement(IntPtr l) {
		try {
			UIGrid self=(UIGrid)checkSelf(l);
			pushValue(l,true);
			// The enum is cast to int so Lua receives a plain number; for example, the member
			// whose underlying value is 1 arrives as 1.
			pushValue(l,(int)self.arrangement);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_arrangement(IntPtr l) {
		try {
			UIGrid self=(UIGrid)checkSelf(l);
			UIGrid.Arrangement v;
			// checkType converts the number in slot 2 back into a UIGrid.Arrangement, reversing
			// the int cast in get_arrangement.
			checkType(l,2,out v);
			self.arrangement=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_maxPerLine(IntPtr l) {
		try {
			UIGrid self=(UIGrid)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.maxPerLine);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_maxPerLine(IntPtr l) {
		try {
			UIGrid self=(UIGrid)checkSelf(l);
			System.Int32 v;
			// Any Int32 is accepted; this callback applies no range check to maxPerLine before
			// assigning it.
			checkType(l,2,out v);
			self.maxPerLine=v;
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
			UIGrid self=(UIGrid)checkSelf(l);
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
			UIGrid self=(UIGrid)checkSelf(l);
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
	static public int get_cellHeight(IntPtr l) {
		try {
			UIGrid self=(UIGrid)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.cellHeight);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cellHeight(IntPtr l) {
		try {
			UIGrid self=(UIGrid)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			self.cellHeight=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_repositionNow(IntPtr l) {
		try {
			UIGrid self=(UIGrid)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.repositionNow);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_repositionNow(IntPtr l) {
		try {
			UIGrid self=(UIGrid)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// Only the flag is set here; this callback does not call Reposition itself.
			self.repositionNow=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_onReposition(IntPtr l) {
		try {
			UIGrid self=(UIGrid)checkSelf(l);
			UIGrid.OnReposition v;
			// checkDelegate converts slot 2 to an OnReposition delegate and returns a code for how
			// to apply it: 0 replaces the current handler, 1 adds it, and 2 removes it.
			int op=checkDelegate(l,2,out v);
			if(op==0) self.onReposition=v;
			else if(op==1) self.onReposition+=v;
			else if(op==2) self.onReposition-=v;
			// An op code outside 0 to 2 leaves onReposition unchanged, but the success flag is
			// still returned.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UIGrid");
		addMember(l,Reposition);
		addMember(l,"arrangement",get_arrangement,set_arrangement,true);
		addMember(l,"maxPerLine",get_maxPerLine,set_maxPerLine,true);
		addMember(l,"cellWidth",get_cellWidth,set_cellWidth,true);
		addMember(l,"cellHeight",get_cellHeight,set_cellHeight,true);
		addMember(l,"repositionNow",get_repositionNow,set_repositionNow,true);
		// Passing null as the getter makes onReposition write-only from Lua, since no
		// get_onReposition exists.
		addMember(l,"onReposition",null,set_onReposition,true);
		createTypeMetatable(l,null, typeof(UIGrid),typeof(UnityEngine.MonoBehaviour));
	}
}
