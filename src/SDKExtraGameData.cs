/*
 * Holds role and server data that a caller fills in and passes to SDKInterface.SubmitGameData. The
 * DATATYPE fields give the four event codes meant for dataType. The class has no behaviour of its
 * own.
 */
using UnityEngine;
using SLua;

/**
 * 提交的游戏角色数据
 */
[CustomLuaClass]
public class SDKExtraGameData {

    /// <summary>
    /// Public static and not readonly, so any code can reassign these codes at run time.
    /// </summary>
    public static int DATATYPE_SELECT_SERVER = 1;
    public static int DATATYPE_CREATE_ROLE = 2;
    public static int DATATYPE_ENTER_GAME = 3;
    public static int DATATYPE_LEVEL_UP = 4;

    //数据类型
    public int dataType { get; set; }

    public string roleID { get; set; }       //角色ID
    public string roleName { get; set; }     //角色名称
    public long roleCTime { get; set; }      //角色创建时间
    public string roleLevel { get; set; }    //角色等级 
    public string guild { get; set; }        //角色工会
    public int serverID { get; set; }        //当前的服务器ID
    public string serverName { get; set; }   //当前的服务器名称
    public long moneyNum { get; set; }       //元宝数量
    public int vipLevel { get; set; }        //vip等级
}
