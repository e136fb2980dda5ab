/*
 * Exposes the GameData class to Lua scripts through SLua. Each wrapper reads its arguments from
 * the Lua stack, calls the matching GameData member, then pushes true followed by any result, and
 * returns how many values it pushed. Any exception inside a wrapper is caught and handed to error
 * instead. reg builds the Lua-side type table with the instance methods, the static getInstance_s,
 * and seven static string fields as getter/setter pairs, then closes it with createTypeMetatable
 * and the constructor. reg has to run on a Lua state before scripts can reach these members under
 * the name GameData.
 */
using System;


using SLua;

 public class Lua_GameData : LuaObject {
    public Lua_GameData():base() {}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            GameData o;
            o=new GameData();
            pushValue(l,true);
            pushValue(l,o);
            // The count tells Lua how many values were pushed, so it must match the pushValue
            // calls above (2 here).
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Save(IntPtr l) {
        try {
            // checkSelf takes the receiver from stack slot 1, so the real arguments start at slot
            // 2.
            GameData self=(GameData)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            System.Object a2;
            // The generic form with System.Object lets the value in slot 3 be any Lua value,
            // converted to an object before it reaches Save.
            checkType<System.Object>(l,3,out a2);
            self.Save(a1,a2);
            // Save returns nothing, so only the success flag goes back and the count is 1.
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Delete(IntPtr l) {
        try {
            GameData self=(GameData)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            // Delete takes only the key from slot 2 and, like Save, returns just the flag.
            self.Delete(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetLocalValue(IntPtr l) {
        try {
            GameData self=(GameData)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            // The string GameData returns for the key in slot 2 is pushed after the flag, giving
            // Lua two values. A Lua caller sees (true, value).
            System.String ret=self.GetLocalValue(a1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetSourceValue(IntPtr l) {
        try {
            GameData self=(GameData)checkSelf(l);
            System.String a1;
            checkType(l,2,out a1);
            // Same argument layout and return shape as GetLocalValue; only the GameData method
            // that is called differs.
            System.String ret=self.GetSourceValue(a1);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int getInstance_s(IntPtr l) {
        try {
            GameData o;
            // No receiver is read from the stack, so this wrapper works on the type itself, not on
            // an instance.
            o=GameData.getInstance();
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_key_bigVersion(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,GameData.key_bigVersion);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_key_bigVersion(IntPtr l) {
        try {
            System.String v;
            // The new value is read from slot 2, and slot 1 is left unread. A non-string argument
            // makes checkType fail, and the catch block reports the error.
            checkType(l,2,out v);
            // The field is static, so the assignment affects every user of GameData, not one
            // object. The other six set_ wrappers follow this same pattern for their own fields.
            GameData.key_bigVersion=v;
            pushValue(l,true);
            // A setter gives back only the success flag, so its count is 1, while the getters
            // return 2.
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_key_miniVersion(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,GameData.key_miniVersion);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_key_miniVersion(IntPtr l) {
        try {
            System.String v;
            checkType(l,2,out v);
            GameData.key_miniVersion=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_key_auditVersion(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,GameData.key_auditVersion);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_key_auditVersion(IntPtr l) {
        try {
            System.String v;
            checkType(l,2,out v);
            GameData.key_auditVersion=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_key_bundleVersionCode(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,GameData.key_bundleVersionCode);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_key_bundleVersionCode(IntPtr l) {
        try {
            System.String v;
            checkType(l,2,out v);
            GameData.key_bundleVersionCode=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_key_packgeType(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,GameData.key_packgeType);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_key_packgeType(IntPtr l) {
        try {
            System.String v;
            checkType(l,2,out v);
            GameData.key_packgeType=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_key_platformMacro(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,GameData.key_platformMacro);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_key_platformMacro(IntPtr l) {
        try {
            System.String v;
            checkType(l,2,out v);
            GameData.key_platformMacro=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_key_firstPublish(IntPtr l) {
        try {
            pushValue(l,true);
            pushValue(l,GameData.key_firstPublish);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_key_firstPublish(IntPtr l) {
        try {
            System.String v;
            checkType(l,2,out v);
            GameData.key_firstPublish=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    static public void reg(IntPtr l) {
        // Opens the type table for GameData. The addMember calls below attach to it, so it has to
        // come first.
        getTypeTable(l,"GameData");
        // Plain function members are added under their own names; getInstance_s keeps its suffix
        // as the Lua-visible name.
        addMember(l,Save);
        addMember(l,Delete);
        addMember(l,GetLocalValue);
        addMember(l,GetSourceValue);
        addMember(l,getInstance_s);
        // Each field is registered by name with its getter and setter wrappers, so a Lua read or
        // write of GameData.key_bigVersion goes through get_key_bigVersion or set_key_bigVersion.
        addMember(l,"key_bigVersion",get_key_bigVersion,set_key_bigVersion,false);
        addMember(l,"key_miniVersion",get_key_miniVersion,set_key_miniVersion,false);
        addMember(l,"key_auditVersion",get_key_auditVersion,set_key_auditVersion,false);
        addMember(l,"key_bundleVersionCode",get_key_bundleVersionCode,set_key_bundleVersionCode,false);
        addMember(l,"key_packgeType",get_key_packgeType,set_key_packgeType,false);
        addMember(l,"key_platformMacro",get_key_platformMacro,set_key_platformMacro,false);
        addMember(l,"key_firstPublish",get_key_firstPublish,set_key_firstPublish,false);
        // Comes last, after every member is on the table, and ties the constructor wrapper and the
        // GameData type to the finished table.
        createTypeMetatable(l,constructor, typeof(GameData));
    }
}
