/*
 * Binds CAvatarHead, a MonoBehaviour-derived component, into Lua via SLua. Method wrappers take
 * the instance from stack slot 1 with checkSelf and typed arguments from slot 2 onward. They
 * forward the arguments unchanged to the C# method of the same name and push true as the only
 * result. Field accessors either push true and then the field's value (getters), or copy slot 2
 * into the field (setters). Every wrapper catches all exceptions and returns error's result
 * instead. reg ties these functions to Lua names, and Lua can reach none of them until it has run.
 */
using System;
using SLua;
/// <summary>
/// Holds only static entry points; instances of this class carry no state.
/// </summary>
public class Lua_CAvatarHead : LuaObject {
	public Lua_CAvatarHead() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetParentHandler(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UnityEngine.Transform a1;
			checkType(l,2,out a1);
			self.SetParentHandler(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetVip(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetVip(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetName(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetName(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetGuildName(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetGuildName(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDialogue(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetDialogue(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetDrop(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			self.SetDrop();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetTitle(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Boolean a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			self.SetTitle(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetIcon(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetIcon(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetCamp(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetCamp(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetCampKuafuwar(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetCampKuafuwar(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetWildOrder(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			self.SetWildOrder(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateTitlePos(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.UpdateTitlePos(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int VisibleName(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.VisibleName(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int VisibleTitle(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			checkType(l,3,out a2);
			self.VisibleTitle(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int VisibleDrop(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.VisibleDrop(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int VisibleIcon(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.VisibleIcon(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int VisibleCamp(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.VisibleCamp(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int VisibleCampKuafuwar(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.VisibleCampKuafuwar(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int VisibleWildOrder(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.VisibleWildOrder(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int VisibleDialogue(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.VisibleDialogue(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int VisibleVip(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.VisibleVip(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int VisibleGuildName(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			System.Boolean a1;
			checkType(l,2,out a1);
			self.VisibleGuildName(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Reset(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			self.Reset();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_lblName(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_lblName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_lblName(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UILabel v;
			checkType(l,2,out v);
			self.m_lblName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_lblDialogue(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_lblDialogue);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_lblDialogue(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UILabel v;
			checkType(l,2,out v);
			self.m_lblDialogue=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_lblGuildName(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_lblGuildName);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_lblGuildName(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UILabel v;
			checkType(l,2,out v);
			self.m_lblGuildName=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_lblTitle(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_lblTitle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_lblTitle(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UILabel v;
			checkType(l,2,out v);
			self.m_lblTitle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_spVip(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_spVip);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_spVip(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UISprite v;
			checkType(l,2,out v);
			self.m_spVip=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_spTitle(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_spTitle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_spTitle(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UISprite v;
			checkType(l,2,out v);
			self.m_spTitle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_spDrop(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_spDrop);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_spDrop(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UISprite v;
			checkType(l,2,out v);
			self.m_spDrop=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_spIcon(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_spIcon);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_spIcon(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UISprite v;
			checkType(l,2,out v);
			self.m_spIcon=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_spCamp(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_spCamp);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_spCamp(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UISprite v;
			checkType(l,2,out v);
			self.m_spCamp=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_spCamp_kuafuwar(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_spCamp_kuafuwar);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_spCamp_kuafuwar(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UISprite v;
			checkType(l,2,out v);
			self.m_spCamp_kuafuwar=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_spDialogueBg(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_spDialogueBg);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_spDialogueBg(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UISprite v;
			checkType(l,2,out v);
			self.m_spDialogueBg=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_spWildOrder(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_spWildOrder);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_spWildOrder(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UISprite v;
			checkType(l,2,out v);
			self.m_spWildOrder=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_spWildOrderBg(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_spWildOrderBg);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_spWildOrderBg(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UISprite v;
			checkType(l,2,out v);
			self.m_spWildOrderBg=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_go(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_go);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_go(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.m_go=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_trans(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_trans);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_trans(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			self.m_trans=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_m_efxTitle(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.m_efxTitle);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_m_efxTitle(IntPtr l) {
		try {
			CAvatarHead self=(CAvatarHead)checkSelf(l);
			CEfxOnUISet v;
			checkType(l,2,out v);
			self.m_efxTitle=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// getTypeTable opens the table named "CAvatarHead". Methods are then added by function
	/// reference, properties by explicit name with a getter and setter, and createTypeMetatable
	/// closes the table.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"CAvatarHead");
		addMember(l,SetParentHandler);
		addMember(l,SetVip);
		addMember(l,SetName);
		addMember(l,SetGuildName);
		addMember(l,SetDialogue);
		addMember(l,SetDrop);
		addMember(l,SetTitle);
		addMember(l,SetIcon);
		addMember(l,SetCamp);
		addMember(l,SetCampKuafuwar);
		addMember(l,SetWildOrder);
		addMember(l,UpdateTitlePos);
		addMember(l,VisibleName);
		addMember(l,VisibleTitle);
		addMember(l,VisibleDrop);
		addMember(l,VisibleIcon);
		addMember(l,VisibleCamp);
		addMember(l,VisibleCampKuafuwar);
		addMember(l,VisibleWildOrder);
		addMember(l,VisibleDialogue);
		addMember(l,VisibleVip);
		addMember(l,VisibleGuildName);
		addMember(l,Reset);
		// Each field name string must match its get_/set_ pair; renaming a field means changing
		// both the string and the wrapper bodies that read or write self.<field>.
		addMember(l,"m_lblName",get_m_lblName,set_m_lblName,true);
		addMember(l,"m_lblDialogue",get_m_lblDialogue,set_m_lblDialogue,true);
		addMember(l,"m_lblGuildName",get_m_lblGuildName,set_m_lblGuildName,true);
		addMember(l,"m_lblTitle",get_m_lblTitle,set_m_lblTitle,true);
		addMember(l,"m_spVip",get_m_spVip,set_m_spVip,true);
		addMember(l,"m_spTitle",get_m_spTitle,set_m_spTitle,true);
		addMember(l,"m_spDrop",get_m_spDrop,set_m_spDrop,true);
		addMember(l,"m_spIcon",get_m_spIcon,set_m_spIcon,true);
		addMember(l,"m_spCamp",get_m_spCamp,set_m_spCamp,true);
		addMember(l,"m_spCamp_kuafuwar",get_m_spCamp_kuafuwar,set_m_spCamp_kuafuwar,true);
		addMember(l,"m_spDialogueBg",get_m_spDialogueBg,set_m_spDialogueBg,true);
		addMember(l,"m_spWildOrder",get_m_spWildOrder,set_m_spWildOrder,true);
		addMember(l,"m_spWildOrderBg",get_m_spWildOrderBg,set_m_spWildOrderBg,true);
		addMember(l,"m_go",get_m_go,set_m_go,true);
		addMember(l,"m_trans",get_m_trans,set_m_trans,true);
		addMember(l,"m_efxTitle",get_m_efxTitle,set_m_efxTitle,true);
		// Null constructor: Lua cannot create a CAvatarHead here. MonoBehaviour is given as the
		// parent type.
		createTypeMetatable(l,null, typeof(CAvatarHead),typeof(UnityEngine.MonoBehaviour));
	}
}
