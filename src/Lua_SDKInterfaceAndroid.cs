/*
 * Exposes the methods of an SDKInterfaceAndroid object to Lua scripts through SLua, with one
 * static wrapper per instance method plus a constructor wrapper. Each wrapper works the same way.
 * It takes the target object from the first Lua stack slot with checkSelf and reads any further
 * arguments from slot 2 onward with checkType. It then calls the matching instance method, pushes
 * true followed by the method's result if there is one, and returns how many values it pushed. An
 * exception at any step goes to error, whose return value becomes the wrapper's result. reg
 * publishes all wrappers to a Lua state under the type name SDKInterfaceAndroid, with SDKInterface
 * as its parent type.
 */
using System;
using SLua;
using System.Diagnostics.CodeAnalysis;
using UnityEngine;
/// <summary>
/// Inherits from LuaObject for its stack helpers (checkSelf, checkType, pushValue, error) and its
/// type registration helpers. The class keeps no state of its own, so every wrapper is static and
/// works only through the Lua state pointer it is given.
/// </summary>
public class Lua_SDKInterfaceAndroid : LuaObject
{
    /// <summary>
    /// Empty instance constructor. No wrapper reads instance data from this class, so creating one
    /// has no effect on how the wrappers behave.
    /// </summary>
    public Lua_SDKInterfaceAndroid()
    {
    }

    /// <summary>
    /// Runs when a Lua script constructs SDKInterfaceAndroid. It reads no arguments, builds a new
    /// object and pushes it after the true flag, so Lua receives two values: true and the new
    /// object. The MonoPInvokeCallback attribute marks the method as a native callback of the
    /// LuaCSFunction delegate type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            // If the SDKInterfaceAndroid constructor throws, nothing has been pushed yet, and
            // control passes straight to the catch block.
            var returnValue = new SDKInterfaceAndroid();
            pushValue(l, true);
            pushValue(l, returnValue);
            return 2;
        }
        catch (Exception e)
        {
            // The value error returns is handed back as the count of results. No true flag
            // precedes it, because the exception came before any push.
            return error(l, e);
        }
    }

    /// <summary>
    /// Shape for methods that return a value. Slot 1 must hold an SDKInterfaceAndroid; if the value
    /// there is of another type, the cast throws and the catch block handles it. The return count
    /// of 2 matches the two pushes: true and the channel ID.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetChannelID(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            var returnValue = self.GetChannelID();
            pushValue(l, true);
            pushValue(l, returnValue);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Shape for methods that return nothing. After the call only true is pushed, so the wrapper
    /// returns 1. The returned count must match the number of pushes made in this call.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int MonitorPhoneStatus(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            self.MonitorPhoneStatus();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int QuitApplication(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            self.QuitApplication();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Init(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            self.Init();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Login(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            self.Login();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int LoginCustom(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            string a1;
            // The string comes from slot 2 because slot 1 holds the object itself. A Lua call
            // written as obj:LoginCustom(s) puts obj in slot 1 and s in slot 2.
            checkType(l, 2, out a1);
            self.LoginCustom(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SwitchLogin(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            self.SwitchLogin();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Logout(IntPtr l)
    {
        try
        {
            // Logout takes four strings from slots 2 through 5, in order. For obj:Logout(w, x, y,
            // z), a1 is w and a4 is z. All four reads finish before Logout is invoked.
            var self = (SDKInterfaceAndroid)checkSelf(l);
            string a1;
            checkType(l, 2, out a1);
            string a2;
            checkType(l, 3, out a2);
            string a3;
            checkType(l, 4, out a3);
            string a4;
            checkType(l, 5, out a4);
            // Logout has a result, so Lua receives two values: true, then that result.
            var returnValue = self.Logout(a1, a2, a3, a4);
            pushValue(l, true);
            pushValue(l, returnValue);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ShowAccountCenter(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            var returnValue = self.ShowAccountCenter();
            pushValue(l, true);
            pushValue(l, returnValue);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SubmitGameData(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            // checkType turns the Lua value in slot 2 into an SDKExtraGameData. The details of
            // that conversion belong to checkType, not to this wrapper.
            SDKExtraGameData a1;
            checkType(l, 2, out a1);
            self.SubmitGameData(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SDKExit(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            var returnValue = self.SDKExit();
            pushValue(l, true);
            pushValue(l, returnValue);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Pay(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            // Uses the same slot 2 pattern for an SDKPayParams argument. Pay has no result, so
            // only the true flag goes back to Lua.
            SDKPayParams a1;
            checkType(l, 2, out a1);
            self.Pay(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// IsSupportExit, IsSupportAccountCenter and IsSupportLogout share one shape. Each takes no
    /// argument beyond the object and returns two values, with the method's result second.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsSupportExit(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            var returnValue = self.IsSupportExit();
            pushValue(l, true);
            pushValue(l, returnValue);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsSupportAccountCenter(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            var returnValue = self.IsSupportAccountCenter();
            pushValue(l, true);
            pushValue(l, returnValue);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsSupportLogout(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            var returnValue = self.IsSupportLogout();
            pushValue(l, true);
            pushValue(l, returnValue);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// BundleVersion and the four wrappers after it (ShortBundleVersion, GameID, BundleIdentifier,
    /// LoginPicPath) each read only the object from slot 1. Each pushes true and then the method's
    /// result, so Lua always receives two values from them.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int BundleVersion(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            var returnValue = self.BundleVersion();
            pushValue(l, true);
            pushValue(l, returnValue);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ShortBundleVersion(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            var returnValue = self.ShortBundleVersion();
            pushValue(l, true);
            pushValue(l, returnValue);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GameID(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            var returnValue = self.GameID();
            pushValue(l, true);
            pushValue(l, returnValue);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int BundleIdentifier(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            var returnValue = self.BundleIdentifier();
            pushValue(l, true);
            pushValue(l, returnValue);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int LoginPicPath(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            var returnValue = self.LoginPicPath();
            pushValue(l, true);
            pushValue(l, returnValue);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// FBShare and the argument-less wrappers after it, up to Invite, have no result to pass on.
    /// Each returns only the true flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int FBShare(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            self.FBShare();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int playAD(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            self.playAD();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int goToShop(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            self.goToShop();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int giveALike(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            self.giveALike();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Invite(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            self.Invite();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ChatTranslate(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            // ChatTranslate reads a string from slot 2 and an int from slot 3. For
            // obj:ChatTranslate(text, 5), a1 is text and a2 is 5.
            string a1;
            checkType(l, 2, out a1);
            int a2;
            checkType(l, 3, out a2);
            self.ChatTranslate(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int bindIdPlay(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            self.bindIdPlay();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// This wrapper returns two values because loginIfFacebook has a result. Its neighbours
    /// bindIdPlay and customerService push only true.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int loginIfFacebook(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            var returnValue = self.loginIfFacebook();
            pushValue(l, true);
            pushValue(l, returnValue);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int customerService(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            self.customerService();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// paySuccess reads one string from slot 2, as LoginCustom does, and returns only the true
    /// flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int paySuccess(IntPtr l)
    {
        try
        {
            var self = (SDKInterfaceAndroid)checkSelf(l);
            string a1;
            checkType(l, 2, out a1);
            self.paySuccess(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Builds the Lua-side type in three stages. getTypeTable sets up a table named
    /// SDKInterfaceAndroid, each addMember attaches one wrapper to it, and createTypeMetatable
    /// finishes it. Every addMember call sits between the other two, so each one adds to the table
    /// that getTypeTable opened.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l,"SDKInterfaceAndroid");
        // Thirty wrappers are attached here as LuaCSFunction delegates. The constructor wrapper is
        // not among them; it is passed separately to createTypeMetatable.
        addMember(l, new LuaCSFunction(GetChannelID));
        addMember(l, new LuaCSFunction(MonitorPhoneStatus));
        addMember(l, new LuaCSFunction(QuitApplication));
        addMember(l, new LuaCSFunction(Init));
        addMember(l, new LuaCSFunction(Login));
        addMember(l, new LuaCSFunction(LoginCustom));
        addMember(l, new LuaCSFunction(SwitchLogin));
        addMember(l, new LuaCSFunction(Logout));
        addMember(l, new LuaCSFunction(ShowAccountCenter));
        addMember(l, new LuaCSFunction(SubmitGameData));
        addMember(l, new LuaCSFunction(SDKExit));
        addMember(l, new LuaCSFunction(Pay));
        addMember(l, new LuaCSFunction(IsSupportExit));
        addMember(l, new LuaCSFunction(IsSupportAccountCenter));
        addMember(l, new LuaCSFunction(IsSupportLogout));
        addMember(l, new LuaCSFunction(BundleVersion));
        addMember(l, new LuaCSFunction(ShortBundleVersion));
        addMember(l, new LuaCSFunction(GameID));
        addMember(l, new LuaCSFunction(BundleIdentifier));
        addMember(l, new LuaCSFunction(LoginPicPath));
        addMember(l, new LuaCSFunction(FBShare));
        addMember(l, new LuaCSFunction(playAD));
        addMember(l, new LuaCSFunction(goToShop));
        addMember(l, new LuaCSFunction(giveALike));
        addMember(l, new LuaCSFunction(Invite));
        addMember(l, new LuaCSFunction(ChatTranslate));
        addMember(l, new LuaCSFunction(bindIdPlay));
        addMember(l, new LuaCSFunction(loginIfFacebook));
        addMember(l, new LuaCSFunction(customerService));
        addMember(l, new LuaCSFunction(paySuccess));
        // createTypeMetatable receives three things: the constructor Lua uses to create instances,
        // the C# type being described, and SDKInterface as the parent type. The parent links this
        // type's Lua table to the one registered for SDKInterface.
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof (SDKInterfaceAndroid), typeof(SDKInterface));
    }
}
