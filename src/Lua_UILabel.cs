/*
 * Exposes UILabel to Lua through two methods, Wrap and GetUrlAtPosition, and through properties
 * for crispness, alignment, text, overflow, font size, spacing and fonts. All of these are
 * registered on the "UILabel" table under UIWidget. Enum properties are pushed as integers and
 * read back through checkType, and trueTypeFont is read-only. Each callback pushes true before its
 * results, so the count it returns includes that flag.
 */
using System;
using SLua;
public class Lua_UILabel : LuaObject {
	public Lua_UILabel() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Wrap(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			// a2 needs no initial value because C# requires Wrap to assign it before returning.
			System.Boolean ret=self.Wrap(a1,out a2);
			pushValue(l,true);
			pushValue(l,ret);
			pushValue(l,a2);
			return 3;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetUrlAtPosition(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			System.String ret=self.GetUrlAtPosition(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_keepCrispWhenShrunk(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			// The Crispness enum reaches Lua as its underlying int, and set_keepCrispWhenShrunk
			// reverses this through checkType.
			pushValue(l,(int)self.keepCrispWhenShrunk);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_keepCrispWhenShrunk(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			UILabel.Crispness v;
			checkType(l,2,out v);
			self.keepCrispWhenShrunk=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_alignment(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			// alignment makes the same int round trip, but for NGUIText.Alignment, an enum
			// declared on NGUIText rather than on UILabel.
			pushValue(l,(int)self.alignment);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_alignment(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			NGUIText.Alignment v;
			checkType(l,2,out v);
			self.alignment=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_text(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.text);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_text(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// The string from slot 2 is assigned to text, and only the success flag is returned.
			self.text=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_overflowMethod(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,(int)self.overflowMethod);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_overflowMethod(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			UILabel.Overflow v;
			checkType(l,2,out v);
			// overflowMethod is set from a UILabel.Overflow that checkType builds from the value
			// in slot 2.
			self.overflowMethod=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fontSize(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fontSize);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fontSize(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			System.Int32 v;
			// fontSize, spacingX and spacingY are all read from slot 2 as Int32 by checkType.
			checkType(l,2,out v);
			self.fontSize=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_spacingX(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.spacingX);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_spacingX(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.spacingX=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_spacingY(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.spacingY);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_spacingY(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.spacingY=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ambigiousFont(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.ambigiousFont);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ambigiousFont(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			UnityEngine.Object v;
			// The setter accepts any UnityEngine.Object from slot 2, not a specific font class.
			checkType(l,2,out v);
			self.ambigiousFont=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_trueTypeFont(IntPtr l) {
		try {
			UILabel self=(UILabel)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.trueTypeFont);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"UILabel");
		addMember(l,Wrap);
		addMember(l,GetUrlAtPosition);
		addMember(l,"keepCrispWhenShrunk",get_keepCrispWhenShrunk,set_keepCrispWhenShrunk,true);
		addMember(l,"alignment",get_alignment,set_alignment,true);
		addMember(l,"text",get_text,set_text,true);
		addMember(l,"overflowMethod",get_overflowMethod,set_overflowMethod,true);
		addMember(l,"fontSize",get_fontSize,set_fontSize,true);
		addMember(l,"spacingX",get_spacingX,set_spacingX,true);
		addMember(l,"spacingY",get_spacingY,set_spacingY,true);
		addMember(l,"ambigiousFont",get_ambigiousFont,set_ambigiousFont,true);
		// trueTypeFont is registered with a null setter, so Lua can read it but cannot assign it.
		addMember(l,"trueTypeFont",get_trueTypeFont,null,true);
		// Because the base is UIWidget, UILabel sits under the same base type that UIBasicSprite
		// is registered with.
		createTypeMetatable(l,null, typeof(UILabel),typeof(UIWidget));
	}
}
