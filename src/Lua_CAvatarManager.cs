/*
 * Exposes the CAvatarManager class to Lua scripts through SLua. Each static wrapper reads its
 * arguments from the Lua stack by position, calls the matching CAvatarManager member, then pushes
 * a true status flag followed by any result, and returns how many values it pushed. Exceptions are
 * caught inside each wrapper and handed to the error helper. The reg method builds the Lua type
 * table for CAvatarManager: it attaches the method wrappers and the getter/setter pairs for three
 * fields, then creates the metatable that also holds the constructor.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds no state of its own; the wrappers are static and receive only the Lua state pointer, and
/// each returns the number of values it left on the stack for Lua.
/// </summary>
public class Lua_CAvatarManager : LuaObject
{
    public Lua_CAvatarManager()
    {
    }
    /// <summary>
    /// Runs when Lua calls the CAvatarManager type itself. It reads no arguments, so any values
    /// passed from Lua are ignored, and it builds a fresh manager rather than returning the shared
    /// one from getInstance_s.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        // The try/catch keeps a C# exception from leaving a method marked as a native callback;
        // the exception is passed to error instead, and its return value becomes the wrapper's
        // result count.
        try
        {
            CAvatarManager o = new CAvatarManager();
            // The leading true is a status flag that Lua receives before the result, so the
            // returned count of 2 covers the flag plus the new object.
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetMyself(IntPtr l)
    {
        try
        {
            // Stack index 1 holds the receiver, so with a Lua call like mgr:SetMyself(a) the
            // argument a sits at index 2.
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            CAvatar arg0;
            checkType(l, 2, out arg0);
            self.SetMyself(arg0);
            // Setter-style wrappers push only the status flag and return 1, so Lua receives no
            // value from the C# call.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetMyself(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            CAvatar o;
            // Whatever GetMyself returns is pushed unchanged as the second value.
            o = self.GetMyself();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetMyPet(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            CAvatar arg0;
            // The pet avatar is read from index 2 in the same way as SetMyself's argument.
            checkType(l, 2, out arg0);
            self.SetMyPet(arg0);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetMyPet(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            CAvatar o;
            o = self.GetMyPet();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ExistCAvatar(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            System.String arg0;
            // The string at index 2 is the key passed to ExistCAvatar; the boolean result follows
            // the status flag.
            checkType(l, 2, out arg0);
            System.Boolean o;
            o = self.ExistCAvatar(arg0);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ClearAvatars(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            System.Boolean arg0;
            // A boolean must be supplied at index 2 and is forwarded unchanged; its meaning is
            // decided inside ClearAvatars.
            checkType(l, 2, out arg0);
            self.ClearAvatars(arg0);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ClearAllAvatarsImmediate(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            // Takes no arguments beyond the receiver, unlike ClearAvatars, which requires a
            // boolean.
            self.ClearAllAvatarsImmediate();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ClearMyself(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            self.ClearMyself();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetCAvatar(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            System.String arg0;
            // The key at index 2 is passed to GetCAvatar, and the avatar it returns is pushed
            // after the flag.
            checkType(l, 2, out arg0);
            CAvatar o;
            o = self.GetCAvatar(arg0);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int MoveAvatar(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            System.String arg0;
            // Arguments are taken by fixed position: a string at 2, two floats at 3 and 4, and a
            // string at 5. For mgr:MoveAvatar("a", 1.5, 2, "b") the values map in that order to
            // arg0 through arg3.
            checkType(l, 2, out arg0);
            System.Single arg1;
            checkType(l, 3, out arg1);
            System.Single arg2;
            checkType(l, 4, out arg2);
            System.String arg3;
            checkType(l, 5, out arg3);
            self.MoveAvatar(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CreateMyself(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            CAvatarInitData arg0;
            // CAvatarInitData is converted from the Lua value at index 2 by checkType before
            // CreateMyself is called.
            checkType(l, 2, out arg0);
            self.CreateMyself(arg0);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CreateAvatar(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            CAvatarInitData arg0;
            // Same argument type and position as CreateMyself, but forwarded to CreateAvatar.
            checkType(l, 2, out arg0);
            self.CreateAvatar(arg0);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RemoveAvatar(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            System.String arg0;
            // The string at index 2 is forwarded to RemoveAvatar; nothing is returned to Lua
            // beyond the flag.
            checkType(l, 2, out arg0);
            self.RemoveAvatar(arg0);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetElementData(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            CAvatarPartData arg0;
            // Reads a CAvatarPartData from index 2 and hands it to SetElementData.
            checkType(l, 2, out arg0);
            self.SetElementData(arg0);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetAvatarLuaTbl(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            LuaTable o;
            // The LuaTable returned by GetAvatarLuaTbl is pushed back to the calling script as the
            // second value.
            o = self.GetAvatarLuaTbl();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CreateStaticAvatar(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            System.String arg0;
            // The string at index 2 is the only input to CreateStaticAvatar.
            checkType(l, 2, out arg0);
            self.CreateStaticAvatar(arg0);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetDistance3(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            System.String arg0;
            // Two strings are read from indices 2 and 3, and the float from GetDistance3 is pushed
            // after the flag.
            checkType(l, 2, out arg0);
            System.String arg1;
            checkType(l, 3, out arg1);
            System.Single o;
            o = self.GetDistance3(arg0, arg1);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetDistance3Self(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            System.String arg0;
            // Takes one string from index 2, where GetDistance3 takes two.
            checkType(l, 2, out arg0);
            System.Single o;
            o = self.GetDistance3Self(arg0);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getInstance_s(IntPtr l)
    {
        try
        {
            CAvatarManager o;
            o = CAvatarManager.getInstance();
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_m_dicAvatar(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            pushValue(l, true);
            // The dictionary field is pushed as a whole, so Lua receives the field's current
            // value.
            pushValue(l, self.m_dicAvatar);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_m_dicAvatar(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            System.Collections.Generic.Dictionary<System.String, CAvatar> v;
            // The value at index 2 must convert to a Dictionary<string, CAvatar>; the assignment
            // replaces the field's reference with the converted value.
            checkType(l, 2, out v);
            self.m_dicAvatar = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_m_isCreatedMyself(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            pushValue(l, true);
            // Pushes the manager's m_isCreatedMyself boolean after the status flag.
            pushValue(l, self.m_isCreatedMyself);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_m_isCreatedMyself(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            // Assigns the flag directly; nothing else on the manager is updated here.
            self.m_isCreatedMyself = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_m_isHasPet(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            pushValue(l, true);
            // Reads the m_isHasPet field as it currently stands.
            pushValue(l, self.m_isHasPet);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_m_isHasPet(IntPtr l)
    {
        try
        {
            CAvatarManager self = (CAvatarManager)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            // Writes m_isHasPet directly, independent of what SetMyPet has stored.
            self.m_isHasPet = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    
    /// <summary>
    /// Order matters here: getTypeTable opens the CAvatarManager table, each addMember writes into
    /// that open table, and createTypeMetatable completes the registration. Members added after
    /// that call would not be part of the type.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "CAvatarManager");
        // Method wrappers are registered by passing the delegate alone, with no explicit Lua name
        // given in this call.
        addMember(l, SetMyself);
        addMember(l, GetMyself);
        addMember(l, SetMyPet);
        addMember(l, GetMyPet);
        addMember(l, ExistCAvatar);
        addMember(l, ClearAvatars);
        addMember(l, ClearAllAvatarsImmediate);
        addMember(l, ClearMyself);
        addMember(l, GetCAvatar);
        addMember(l, MoveAvatar);
        addMember(l, CreateMyself);
        addMember(l, CreateAvatar);
        addMember(l, RemoveAvatar);
        addMember(l, SetElementData);
        addMember(l, GetAvatarLuaTbl);
        addMember(l, CreateStaticAvatar);
        addMember(l, GetDistance3);
        addMember(l, GetDistance3Self);
        addMember(l, getInstance_s);
        // Fields are registered by explicit name with their getter and setter pair, so Lua reads
        // and writes of m_dicAvatar route through the get_ and set_ wrappers above.
        addMember(l, "m_dicAvatar", get_m_dicAvatar, set_m_dicAvatar, true);
        addMember(l, "m_isCreatedMyself", get_m_isCreatedMyself, set_m_isCreatedMyself, true);
        addMember(l, "m_isHasPet", get_m_isHasPet, set_m_isHasPet, true);
        // Passing constructor here is what lets Lua create a CAvatarManager by calling the type,
        // and typeof ties the metatable to the C# class.
        createTypeMetatable(l,constructor, typeof(CAvatarManager));
    }
}
