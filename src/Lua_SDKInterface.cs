/// <summary>
/// Exposes the methods of SDKInterface and its Instance property to Lua scripts through SLua. Each
/// static wrapper takes the Lua state pointer and reads the target SDKInterface from stack slot 1
/// with checkSelf. It then reads any arguments from slot 2 upward, calls the matching method, and
/// pushes true followed by the method's result when there is one. The returned int tells Lua how
/// many values were pushed, so void calls return 1 and value-returning calls return 2. Any
/// exception thrown while reading arguments or inside the called method is caught and passed to
/// error, so it does not escape into native code. reg must run against an open Lua state to build
/// the SDKInterface type table and attach every wrapper to it.
/// </summary>
public class Lua_SDKInterface : SLua.LuaObject {
	/// <summary>
	/// Holds no state: all wrappers are static and work only through the Lua stack pointer they are
	/// given.
	/// </summary>
	public Lua_SDKInterface() {}

	/// <summary>
	/// Every wrapper carries this attribute so it can be handed to native Lua code as a
	/// LuaCSFunction callback, which ahead-of-time compiled Mono builds require for static
	/// callbacks.
	/// </summary>
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int GetChannelID(System.IntPtr l) {
		try {
			// Slot 1 holds the object that a Lua call such as obj:GetChannelID() passes
			// implicitly. If that object is not an SDKInterface, the cast throws and the catch
			// below handles it.
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.String v;
				v=self.GetChannelID();
				// The leading true is a success flag pushed before the result, so a Lua caller
				// receives two values: true and the string GetChannelID returned.
				pushValue(l,true);
				pushValue(l,v);
				return 2;
		}
		catch(System.Exception e) {
			// error reports the exception back to Lua, and its return value becomes this wrapper's
			// result count in place of the normal 1 or 2.
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int MonitorPhoneStatus(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			self.MonitorPhoneStatus();
			pushValue(l,true);
			// Only the success flag is counted, because MonitorPhoneStatus returns nothing to
			// push.
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int QuitApplication(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			self.QuitApplication();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int Init(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			// Init is forwarded with no arguments; anything else the Lua caller passes after self
			// is left unread.
			self.Init();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int Login(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			self.Login();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int LoginCustom(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.String a1;
			// Arguments start at slot 2 because slot 1 holds self. LoginCustom is reached only if
			// reading slot 2 as a string does not throw.
			checkType(l,2,out a1);
			self.LoginCustom(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int SwitchLogin(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			self.SwitchLogin();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int Logout(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.String a1;
			// Slots 2 to 5 map in order to a1 through a4. For example, obj:Logout("a","b","c","d")
			// gives a1="a" and a4="d", so the Lua argument order must match this slot order.
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.String a3;
			checkType(l,4,out a3);
			System.String a4;
			checkType(l,5,out a4);
			System.Boolean v;
				// The bool from Logout is pushed after the flag, giving Lua two results such as
				// true, false, where the first only means no exception occurred.
				v=self.Logout(a1,a2,a3,a4);
				pushValue(l,true);
				pushValue(l,v);
				return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int ShowAccountCenter(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.Boolean v;
				v=self.ShowAccountCenter();
				pushValue(l,true);
				pushValue(l,v);
				return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int SubmitGameData(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			SDKExtraGameData a1;
			// SLua's checkType reads the SDKExtraGameData value from slot 2. If that read throws,
			// SubmitGameData is never called.
			checkType(l,2,out a1);
			self.SubmitGameData(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int SDKExit(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.Boolean v;
				v=self.SDKExit();
				pushValue(l,true);
				pushValue(l,v);
				return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int Pay(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			SDKPayParams a1;
			// As with SubmitGameData, Pay runs only after the SDKPayParams argument in slot 2 has
			// been read without an exception.
			checkType(l,2,out a1);
			self.Pay(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int IsSupportExit(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.Boolean v;
				// A false from IsSupportExit still arrives as the second result. The first result
				// stays true, so callers must look at the second value to learn about support.
				v=self.IsSupportExit();
				pushValue(l,true);
				pushValue(l,v);
				return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int IsSupportAccountCenter(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.Boolean v;
				v=self.IsSupportAccountCenter();
				pushValue(l,true);
				pushValue(l,v);
				return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int IsSupportLogout(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.Boolean v;
				v=self.IsSupportLogout();
				pushValue(l,true);
				pushValue(l,v);
				return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int BundleVersion(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.String v;
				// The version string is pushed unchanged after the success flag, so Lua gets
				// exactly what BundleVersion returned.
				v=self.BundleVersion();
				pushValue(l,true);
				pushValue(l,v);
				return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int ShortBundleVersion(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.String v;
				v=self.ShortBundleVersion();
				pushValue(l,true);
				pushValue(l,v);
				return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int GameID(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.String v;
				v=self.GameID();
				pushValue(l,true);
				pushValue(l,v);
				return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int BundleIdentifier(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.String v;
				v=self.BundleIdentifier();
				pushValue(l,true);
				pushValue(l,v);
				return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int LoginPicPath(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.String v;
				v=self.LoginPicPath();
				pushValue(l,true);
				pushValue(l,v);
				return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int FBShare(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			self.FBShare();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int playAD(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			self.playAD();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int goToShop(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			self.goToShop();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int giveALike(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			self.giveALike();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int Invite(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			self.Invite();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int ChatTranslate(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.Int32 a2;
			// The second argument is read as an Int32 from slot 3. A Lua call
			// obj:ChatTranslate(text, n) therefore supplies text in slot 2 and n in slot 3.
			checkType(l,3,out a2);
			self.ChatTranslate(a1,a2);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int bindIdPlay(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			self.bindIdPlay();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int loginIfFacebook(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.Int32 v;
				// loginIfFacebook yields an Int32, which reaches Lua as a number after the success
				// flag.
				v=self.loginIfFacebook();
				pushValue(l,true);
				pushValue(l,v);
				return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int customerService(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			self.customerService();
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int paySuccess(System.IntPtr l) {
		try {
			SDKInterface self=(SDKInterface)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			// The string from slot 2 is passed straight to paySuccess, and only the flag comes
			// back.
			self.paySuccess(a1);
			pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	static public int get_Instance(System.IntPtr l) {
		try {
			// No checkSelf is done here because the value comes from the static
			// SDKInterface.Instance. Lua receives whatever Instance holds at the moment of the
			// call.
			pushValue(l,true);
			pushValue(l,SDKInterface.Instance);
			return 2;
		}
		catch(System.Exception e) {
			return error(l,e);
		}
	}
	static public void reg(System.IntPtr l) {
		// getTypeTable opens the SDKInterface table that the addMember calls below fill in, so it
		// must come before them.
		getTypeTable(l,"SDKInterface");
		// Each addMember call registers a wrapper under its C# method name. Lua calls therefore
		// use the same spelling, including lower-case names such as playAD and goToShop.
		addMember(l,GetChannelID);
		addMember(l,MonitorPhoneStatus);
		addMember(l,QuitApplication);
		addMember(l,Init);
		addMember(l,Login);
		addMember(l,LoginCustom);
		addMember(l,SwitchLogin);
		addMember(l,Logout);
		addMember(l,ShowAccountCenter);
		addMember(l,SubmitGameData);
		addMember(l,SDKExit);
		addMember(l,Pay);
		addMember(l,IsSupportExit);
		addMember(l,IsSupportAccountCenter);
		addMember(l,IsSupportLogout);
		addMember(l,BundleVersion);
		addMember(l,ShortBundleVersion);
		addMember(l,GameID);
		addMember(l,BundleIdentifier);
		addMember(l,LoginPicPath);
		addMember(l,FBShare);
		addMember(l,playAD);
		addMember(l,goToShop);
		addMember(l,giveALike);
		addMember(l,Invite);
		addMember(l,ChatTranslate);
		addMember(l,bindIdPlay);
		addMember(l,loginIfFacebook);
		addMember(l,customerService);
		addMember(l,paySuccess);
		// Instance is registered with get_Instance as its getter and null as its setter, so Lua
		// can read it but gets no setter from here. The false flag matches a getter that reads no
		// self from the stack.
		addMember(l,"Instance",get_Instance,null,false);
		// createTypeMetatable runs last, after every member is in the table, and ties that table
		// to typeof(SDKInterface) so that wrapped objects resolve to these members.
		createTypeMetatable(l,null, typeof(SDKInterface));
	}
}
