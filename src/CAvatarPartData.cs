/*
 * Holds the names of one avatar part for Lua. SetWeaponColor marks the part as a weapon and sets
 * its tint and power, which start as white and 1.12.
 */
using UnityEngine;
/// <summary>
/// 人物部件信息
/// </summary>
[SLua.CustomLuaClass]
public class CAvatarPartData
{
	public string avatarID;
	public string part;
	public string partAssetName;
	public string partFolderName;
	
	public bool isWeapon;
	public Color weaponColor = Color.white;
	public float weaponPower = 1.12f;
	
	public CAvatarPartData(){}
	
	public void SetData(string pPart,string pPartAssetName,string pPartFolderName)
	{
		part = pPart;
		partAssetName = pPartAssetName;
		partFolderName = pPartFolderName;
	}
	
	public void SetWeaponColor(Color pColor , float pPower)
	{
		isWeapon = true;
		weaponColor = pColor;
		weaponPower = pPower;
	}
}
