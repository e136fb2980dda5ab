/*
 * A plain property bag of payment values (agent, order, amount, time, signature) exposed to Lua.
 */
using SLua;
using LuaInterface;

[CustomLuaClass]
public class SDKPayParamsTest {
public SDKPayParamsTest() {
}
public string agent {get; set;}
public string sdkuserid {get; set;}
public string order {get; set;}
public int money {get; set;}//单位为分
public int time {get; set;}
public string cporder {get; set;}
public string sign {get; set;}
}
