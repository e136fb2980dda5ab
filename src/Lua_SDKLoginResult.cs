/// <summary>
/// Exposes the seven fields of SDKLoginResult to Lua as read-write properties through SLua. Each
/// getter resolves the target from stack slot 1 with checkSelf, then pushes a true status flag and
/// the field's value, for a count of 2. Each setter converts slot 2 to the field's type with
/// checkType, assigns it, and pushes only the flag, for a count of 1. Exceptions from any accessor
/// are caught and passed to SLua.LuaObject.error. reg binds each getter and setter pair to a
/// property name and creates the type metatable with the parameterless constructor.
/// </summary>
public class Lua_SDKLoginResult : SLua.LuaObject {
  public Lua_SDKLoginResult() {
  }
  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int constructor(System.IntPtr l) {
    try {
      SDKLoginResult o = new SDKLoginResult();

      // No arguments are read, so a result created from Lua starts with whatever defaults
      // SDKLoginResult gives its fields.
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,o);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int get_isSuc(System.IntPtr l) {
    try {
      SDKLoginResult self = (SDKLoginResult)SLua.LuaObject.checkSelf(l);
      SLua.LuaObject.pushValue(l,true);
      // The getter pushes exactly the flag and the field, so its count is always 2.
      SLua.LuaObject.pushValue(l,self.isSuc);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int set_isSuc(System.IntPtr l) {
    try {
      SDKLoginResult self = (SDKLoginResult)SLua.LuaObject.checkSelf(l);
      System.Boolean v;
      // When a script assigns to a property, slot 1 holds the object and slot 2 the assigned
      // value. That value must convert to Boolean here, or the catch reports the error and the
      // field stays unchanged.
      SLua.LuaObject.checkType(l,2,out v);
      // The converted value is stored directly, with no check against the field's other state;
      // isSuc and isSwitchAccount can be set independently.
      self.isSuc=v;
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int get_isSwitchAccount(System.IntPtr l) {
    try {
      SDKLoginResult self = (SDKLoginResult)SLua.LuaObject.checkSelf(l);
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,self.isSwitchAccount);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int set_isSwitchAccount(System.IntPtr l) {
    try {
      SDKLoginResult self = (SDKLoginResult)SLua.LuaObject.checkSelf(l);
      System.Boolean v;
      // Same pattern as isSuc: slot 2 is converted to Boolean before anything is written.
      SLua.LuaObject.checkType(l,2,out v);
      self.isSwitchAccount=v;
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int get_userID(System.IntPtr l) {
    try {
      SDKLoginResult self = (SDKLoginResult)SLua.LuaObject.checkSelf(l);
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,self.userID);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int set_userID(System.IntPtr l) {
    try {
      SDKLoginResult self = (SDKLoginResult)SLua.LuaObject.checkSelf(l);
      System.String v;
      // The string fields take whatever checkType produces from slot 2 and replace the previous
      // value outright.
      SLua.LuaObject.checkType(l,2,out v);
      self.userID=v;
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int get_sdkUserID(System.IntPtr l) {
    try {
      SDKLoginResult self = (SDKLoginResult)SLua.LuaObject.checkSelf(l);
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,self.sdkUserID);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int set_sdkUserID(System.IntPtr l) {
    try {
      SDKLoginResult self = (SDKLoginResult)SLua.LuaObject.checkSelf(l);
      System.String v;
      // sdkUserID is set separately from userID, and nothing here keeps the two in step.
      SLua.LuaObject.checkType(l,2,out v);
      self.sdkUserID=v;
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int get_username(System.IntPtr l) {
    try {
      SDKLoginResult self = (SDKLoginResult)SLua.LuaObject.checkSelf(l);
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,self.username);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int set_username(System.IntPtr l) {
    try {
      SDKLoginResult self = (SDKLoginResult)SLua.LuaObject.checkSelf(l);
      System.String v;
      SLua.LuaObject.checkType(l,2,out v);
      self.username=v;
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int get_sdkUsername(System.IntPtr l) {
    try {
      SDKLoginResult self = (SDKLoginResult)SLua.LuaObject.checkSelf(l);
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,self.sdkUsername);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int set_sdkUsername(System.IntPtr l) {
    try {
      SDKLoginResult self = (SDKLoginResult)SLua.LuaObject.checkSelf(l);
      System.String v;
      SLua.LuaObject.checkType(l,2,out v);
      // sdkUsername is likewise independent of username, so a script can update either one without
      // touching the other.
      self.sdkUsername=v;
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int get_token(System.IntPtr l) {
    try {
      SDKLoginResult self = (SDKLoginResult)SLua.LuaObject.checkSelf(l);
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,self.token);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int set_token(System.IntPtr l) {
    try {
      SDKLoginResult self = (SDKLoginResult)SLua.LuaObject.checkSelf(l);
      System.String v;
      SLua.LuaObject.checkType(l,2,out v);
      // The token is stored exactly as converted, with no trimming or validation in this wrapper.
      self.token=v;
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  public static void reg(System.IntPtr l) {
    SLua.LuaObject.getTypeTable(l,"SDKLoginResult");
    // Each entry gives the Lua property name and binds its getter and setter. The trailing true
    // marks it as an instance property rather than a static one.
    SLua.LuaObject.addMember(l,"isSuc",get_isSuc,set_isSuc,true);
    SLua.LuaObject.addMember(l,"isSwitchAccount",get_isSwitchAccount,set_isSwitchAccount,true);
    SLua.LuaObject.addMember(l,"userID",get_userID,set_userID,true);
    SLua.LuaObject.addMember(l,"sdkUserID",get_sdkUserID,set_sdkUserID,true);
    SLua.LuaObject.addMember(l,"username",get_username,set_username,true);
    SLua.LuaObject.addMember(l,"sdkUsername",get_sdkUsername,set_sdkUsername,true);
    SLua.LuaObject.addMember(l,"token",get_token,set_token,true);
    // No base type is passed, unlike the SDKInterfaceIOS registration, so this table is created
    // without a parent type.
    SLua.LuaObject.createTypeMetatable(l,constructor, typeof(SDKLoginResult));
  }
}
