/*
 * Exposes CPlayerMove, a MonoBehaviour, to Lua. SetAvatar assigns a CAvatar, SendMove forwards a
 * Vector3 with a boolean, CalculatePath takes a point, a float and a Lua callback, and ClearPath
 * takes no arguments. reg passes null as constructor, so scripts reach the object through
 * GetInstance_s.
 */
using System;
using SLua;
public class Lua_CPlayerMove : LuaObject {
	public Lua_CPlayerMove() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetAvatar(IntPtr l) {
		try {
			CPlayerMove self=(CPlayerMove)checkSelf(l);
			CAvatar a1;
			// Index 2 must hold a CAvatar object for the conversion to succeed.
			checkType(l,2,out a1);
			self.SetAvatar(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SendMove(IntPtr l) {
		try {
			CPlayerMove self=(CPlayerMove)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			self.SendMove(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CalculatePath(IntPtr l) {
		try {
			CPlayerMove self=(CPlayerMove)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			System.Single a2;
			checkType(l,3,out a2);
			EVENT_ELEMENT a3;
			// checkDelegate wraps the Lua function at index 4 as an EVENT_ELEMENT delegate, so it
			// can be handed to CalculatePath as its third argument.
			checkDelegate(l,4,out a3);
			self.CalculatePath(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ClearPath(IntPtr l) {
		try {
			CPlayerMove self=(CPlayerMove)checkSelf(l);
			self.ClearPath();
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
			CPlayerMove o;
			o=CPlayerMove.GetInstance();
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"CPlayerMove");
		addMember(l,SetAvatar);
		addMember(l,SendMove);
		addMember(l,CalculatePath);
		addMember(l,ClearPath);
		addMember(l,GetInstance_s);
		createTypeMetatable(l,null, typeof(CPlayerMove),typeof(UnityEngine.MonoBehaviour));
	}
}
