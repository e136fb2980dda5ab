/*
 * Static helpers open to Lua: deleting a directory, the current Unix time in milliseconds,
 * counting file entries in a zip archive, toggling a GameObject only when its state differs, and
 * moving a whole object tree to a named layer. m_serverTime is shared static state written from
 * outside.
 */
using System;
using System.IO;
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using SLua;

/// <summary>
/// 通用工具
/// </summary>
[CustomLuaClass]
public class Util
{
	// 服务器时间，由Lua收到服务器时间后写入，CNetMonitor据此检测连接
	public static uint m_serverTime;

	public static void DeleteDirectory(string path, bool recursive)
	{
		Directory.Delete(path, recursive);
	}

	// 当前时间的毫秒数（1970年起）
	public static long getMs()
	{
		// The fractional millisecond total is cut toward zero by the cast.
		return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
	}

	// zip包中的文件数（不含目录）
	public static int GetZipFilenum(string path)
	{
		int num = 0;
		using (ZipFile zip = new ZipFile(path))
		{
			foreach (ZipEntry entry in zip)
			{
				if (entry.IsFile)
				{
					num++;
				}
			}
		}
		return num;
	}

	public static void SetActiveSelf(GameObject go, bool b)
	{
		if (go.activeSelf != b)
		{
			go.SetActive(b);
		}
	}

	// 设置对象及其所有子对象的层
	public static void ChangeLayer(GameObject go, string layerName)
	{
		int layer = LayerMask.NameToLayer(layerName);
		// Passing true includes inactive children, and the result also holds go's own Transform,
		// so go itself changes layer too.
		foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
		{
			t.gameObject.layer = layer;
		}
	}
}

// CAvatarModel、CAvatarMove、CAvatarPartAssemble导入此命名空间
namespace Welrovo.Util { }
