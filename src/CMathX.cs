/*
 * Static vector helpers exposed to Lua; both distance methods return the same straight-line
 * length.
 */
using UnityEngine;
using SLua;

/// <summary>
/// 数学工具
/// </summary>
[CustomLuaClass]
public class CMathX
{
	public static float Distance(Vector3 from, Vector3 to)
	{
		return Vector3.Distance(from, to);
	}

	// 三维空间距离
	public static float Distance3(Vector3 from, Vector3 to)
	{
		return (to - from).magnitude;
	}

	// from指向to的单位向量
	public static Vector3 Direction(Vector3 from, Vector3 to)
	{
		// Coinciding points give a zero vector, since normalizing a zero vector yields zero.
		return (to - from).normalized;
	}

	public static float Abs(float value)
	{
		return Mathf.Abs(value);
	}

	// 朝向dir时的欧拉角，y为水平朝向角
	public static Vector3 GetEualrAngleFormDirection(Vector3 dir)
	{
		return Quaternion.LookRotation(dir).eulerAngles;
	}
}

// CAvatarModel、CAvatarMove导入此命名空间
namespace Scene { }
