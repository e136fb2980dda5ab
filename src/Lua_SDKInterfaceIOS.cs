/// <summary>
/// Exposes SDKInterfaceIOS to Lua scripts through SLua. Each static wrapper finds its C# target on
/// the Lua stack with checkSelf, converts any further arguments from stack slot 2 upward with
/// checkType, and calls the instance method of the same name. It then pushes a true status flag,
/// followed by the method's result when there is one. The integer each wrapper returns is the
/// number of values it pushed: 1 for void calls and 2 for calls that return a value. Every wrapper
/// catches exceptions and hands them to SLua.LuaObject.error. reg must run against a Lua state to
/// build the SDKInterfaceIOS type table, with SDKInterface as its base, before scripts can use
/// these members.
/// </summary>
public class Lua_SDKInterfaceIOS : SLua.LuaObject {
  public Lua_SDKInterfaceIOS() {
  }
  /// <summary>
  /// The MonoPInvokeCallback attribute lets this static method be passed to native Lua code as a
  /// callback under ahead-of-time compilation, which iOS requires. Every wrapper below carries it
  /// for the same reason, and removing it from a registered wrapper breaks that callback path on
  /// device builds.
  /// </summary>
  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int constructor(System.IntPtr l) {
    try {
      // No Lua arguments are read, so any values a script passes to the constructor are ignored
      // and the object is always built with the parameterless constructor.
      SDKInterfaceIOS o = new SDKInterfaceIOS();

      // The leading true is the same status flag every wrapper in this class pushes before its
      // results. Here the new object follows it as the second value.
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,o);
      // Two values were pushed, the flag and the new object, so the count is 2.
      return 2;
    }
    catch(System.Exception e) {
      // Turning the exception into a Lua error here keeps it from unwinding through the native Lua
      // call frame. The count returned is whatever error reports.
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int GetPlayerData(System.IntPtr l) {
    try {
      // checkSelf resolves stack slot 1, the receiver a script supplies with colon call syntax, so
      // ordinary arguments begin at slot 2.
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      System.String a1;
      // The nine strings are read in order from slots 2 through 10 and passed positionally.
      // Swapping any two checkType indices would silently reorder the arguments in the call below.
      SLua.LuaObject.checkType(l,2,out a1);
      System.String a2;
      SLua.LuaObject.checkType(l,3,out a2);
      System.String a3;
      SLua.LuaObject.checkType(l,4,out a3);
      System.String a4;
      SLua.LuaObject.checkType(l,5,out a4);
      System.String a5;
      SLua.LuaObject.checkType(l,6,out a5);
      System.String a6;
      SLua.LuaObject.checkType(l,7,out a6);
      System.String a7;
      SLua.LuaObject.checkType(l,8,out a7);
      System.String a8;
      SLua.LuaObject.checkType(l,9,out a8);
      System.String a9;
      SLua.LuaObject.checkType(l,10,out a9);
      // GetPlayerData yields nothing to push, so only the status flag goes back and the count is
      // 1.
      self.GetPlayerData(a1,a2,a3,a4,a5,a6,a7,a8,a9);

      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int GetChannelID(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      // The string result goes onto the stack after the flag, and the count of 2 tells Lua that
      // both are returned.
      System.String a1 = self.GetChannelID();
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,a1);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int MonitorPhoneStatus(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      // Takes no arguments from Lua; any extra values a script passes stay on the stack unread.
      self.MonitorPhoneStatus();
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int QuitApplication(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      self.QuitApplication();
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int Init(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      // Init reads nothing beyond the receiver, and only the flag is returned.
      self.Init();
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int Login(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      self.Login();
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int LoginCustom(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      System.String a1;
      // The single login string is read from slot 2. If its conversion throws, the catch below
      // reports the error and LoginCustom is never called.
      SLua.LuaObject.checkType(l,2,out a1);
      self.LoginCustom(a1);
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int SwitchLogin(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      self.SwitchLogin();
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int Logout(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      System.String a1;
      // Four strings are read from slots 2 through 5 in the order Logout expects them.
      SLua.LuaObject.checkType(l,2,out a1);
      System.String a2;
      SLua.LuaObject.checkType(l,3,out a2);
      System.String a3;
      SLua.LuaObject.checkType(l,4,out a3);
      System.String a4;
      SLua.LuaObject.checkType(l,5,out a4);
      // Logout's Boolean result is pushed as the second value after the flag, giving a count of 2.
      System.Boolean a5 = self.Logout(a1,a2,a3,a4);
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,a5);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int ShowAccountCenter(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      // The Boolean from ShowAccountCenter travels back the same way, as a second value after the
      // flag.
      System.Boolean a1 = self.ShowAccountCenter();
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,a1);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int SubmitGameData(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      SDKExtraGameData a1;
      // checkType converts slot 2 into an SDKExtraGameData before the call. If that conversion
      // throws, the catch below handles it and SubmitGameData does not run.
      SLua.LuaObject.checkType(l,2,out a1);
      self.SubmitGameData(a1);
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int SDKExit(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      // The Boolean from SDKExit is returned to Lua as the second value.
      System.Boolean a1 = self.SDKExit();
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,a1);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int Pay(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      SDKPayParams a1;
      // The payment parameters are converted from slot 2 into an SDKPayParams. Pay's own result,
      // if any, is not returned to Lua; only the flag is.
      SLua.LuaObject.checkType(l,2,out a1);
      self.Pay(a1);
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int IsSupportExit(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      // The three IsSupport wrappers share this shape: a Boolean capability result pushed after
      // the flag, with a count of 2.
      System.Boolean a1 = self.IsSupportExit();
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,a1);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int IsSupportAccountCenter(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      System.Boolean a1 = self.IsSupportAccountCenter();
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,a1);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int IsSupportLogout(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      System.Boolean a1 = self.IsSupportLogout();
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,a1);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int BundleVersion(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      // The version and identifier wrappers from here through LoginPicPath each push a string
      // result after the flag and return 2.
      System.String a1 = self.BundleVersion();
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,a1);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int ShortBundleVersion(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      System.String a1 = self.ShortBundleVersion();
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,a1);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int GameID(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      System.String a1 = self.GameID();
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,a1);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int BundleIdentifier(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      System.String a1 = self.BundleIdentifier();
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,a1);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int LoginPicPath(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      System.String a1 = self.LoginPicPath();
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,a1);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int FBShare(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      // The wrappers from here through customerService that take no arguments pass nothing but the
      // receiver and return only the flag.
      self.FBShare();
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int playAD(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      self.playAD();
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int goToShop(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      self.goToShop();
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int giveALike(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      self.giveALike();
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int Invite(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      self.Invite();
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int ChatTranslate(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      System.String a1;
      // ChatTranslate takes a string from slot 2 and an Int32 from slot 3. The second value is
      // converted from a Lua number by checkType.
      SLua.LuaObject.checkType(l,2,out a1);
      System.Int32 a2;
      SLua.LuaObject.checkType(l,3,out a2);
      self.ChatTranslate(a1,a2);
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int bindIdPlay(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      self.bindIdPlay();
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int loginIfFacebook(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      // Unlike the other login wrappers, loginIfFacebook returns an Int32, which is pushed after
      // the flag as a Lua number.
      System.Int32 a1 = self.loginIfFacebook();
      SLua.LuaObject.pushValue(l,true);
      SLua.LuaObject.pushValue(l,a1);
      return 2;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int customerService(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      self.customerService();
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
  public static int paySuccess(System.IntPtr l) {
    try {
      SDKInterfaceIOS self = (SDKInterfaceIOS)SLua.LuaObject.checkSelf(l);
      System.String a1;
      // The string passed to paySuccess comes from slot 2.
      SLua.LuaObject.checkType(l,2,out a1);
      self.paySuccess(a1);
      SLua.LuaObject.pushValue(l,true);
      return 1;
    }
    catch(System.Exception e) {
      return SLua.LuaObject.error(l,e);
    }
  }

  /// <summary>
  /// Registers the wrappers with a Lua state. The order matters: getTypeTable opens the
  /// SDKInterfaceIOS table, each addMember adds one wrapper to it, and createTypeMetatable finishes
  /// the type. A new member therefore has to be added between the first and the last call, and
  /// constructor is the only wrapper not passed to addMember.
  /// </summary>
  public static void reg(System.IntPtr l) {
    SLua.LuaObject.getTypeTable(l,"SDKInterfaceIOS");
    SLua.LuaObject.addMember(l,GetPlayerData);
    SLua.LuaObject.addMember(l,GetChannelID);
    SLua.LuaObject.addMember(l,MonitorPhoneStatus);
    SLua.LuaObject.addMember(l,QuitApplication);
    SLua.LuaObject.addMember(l,Init);
    SLua.LuaObject.addMember(l,Login);
    SLua.LuaObject.addMember(l,LoginCustom);
    SLua.LuaObject.addMember(l,SwitchLogin);
    SLua.LuaObject.addMember(l,Logout);
    SLua.LuaObject.addMember(l,ShowAccountCenter);
    SLua.LuaObject.addMember(l,SubmitGameData);
    SLua.LuaObject.addMember(l,SDKExit);
    SLua.LuaObject.addMember(l,Pay);
    SLua.LuaObject.addMember(l,IsSupportExit);
    SLua.LuaObject.addMember(l,IsSupportAccountCenter);
    SLua.LuaObject.addMember(l,IsSupportLogout);
    SLua.LuaObject.addMember(l,BundleVersion);
    SLua.LuaObject.addMember(l,ShortBundleVersion);
    SLua.LuaObject.addMember(l,GameID);
    SLua.LuaObject.addMember(l,BundleIdentifier);
    SLua.LuaObject.addMember(l,LoginPicPath);
    SLua.LuaObject.addMember(l,FBShare);
    SLua.LuaObject.addMember(l,playAD);
    SLua.LuaObject.addMember(l,goToShop);
    SLua.LuaObject.addMember(l,giveALike);
    SLua.LuaObject.addMember(l,Invite);
    SLua.LuaObject.addMember(l,ChatTranslate);
    SLua.LuaObject.addMember(l,bindIdPlay);
    SLua.LuaObject.addMember(l,loginIfFacebook);
    SLua.LuaObject.addMember(l,customerService);
    SLua.LuaObject.addMember(l,paySuccess);
    // constructor backs creation of objects from Lua. Passing typeof(SDKInterface) as the final
    // argument links SDKInterface as the parent type of the SDKInterfaceIOS table.
    SLua.LuaObject.createTypeMetatable(l,constructor, typeof(SDKInterfaceIOS),typeof(SDKInterface));
  }
}
