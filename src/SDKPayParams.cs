/*
 * Lua-visible set of payment parameters: the product, its price and amounts, the server and role
 * it is for, the player's vip, guild and balance, plus an order ID and an extension string. Every
 * member is a plain read-write property with no checks or defaults beyond the type's own.
 */
using SLua;

/**
 * 支付参数（由Lua填写后传给SDKInterface.Pay）
 */
[CustomLuaClass]
public class SDKPayParams
{
	public string productId { get; set; }
	public string productName { get; set; }
	public string productDesc { get; set; }
	public float price { get; set; }
	public int ratio { get; set; }
	public int buyNum { get; set; }
	public int coinNum { get; set; }
	public string serverId { get; set; }
	public string serverName { get; set; }
	public string roleId { get; set; }
	public string roleName { get; set; }
	public int roleLevel { get; set; }
	public string vip { get; set; }
	public string guild { get; set; }
	public long balance { get; set; }
	public string orderID { get; set; }
	public string extension { get; set; }
}

// SDKPayParamsTest导入此命名空间
namespace LuaInterface { }
