/*
 * Loads the asset dependency table once, on first access, and answers lookups from the cached
 * dictionary after that. The file in the update folder is used when it exists, otherwise the
 * built-in text resource. Either way, each JSON array is copied into an ArrayList keyed by asset
 * name.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 资源依赖表: 资源名 -> 需先加载的依赖资源包名列表, 格式 {"资源名":["依赖名",...]}
/// 先读更新目录下的 assets/asset_depend.txt, 没有则读包内 txt/asset_depend
/// </summary>
public static class CAssetDepend
{
	private static Dictionary<string, ArrayList> m_data = null;

	private static Dictionary<string, ArrayList> data
	{
		get
		{
			if (m_data != null) return m_data;
			// Assigned before decoding, so a table that fails to decode is not read again; later
			// lookups see an empty dictionary.
			m_data = new Dictionary<string, ArrayList>();
			string path = GlobalPath.PATH_ASSETBUNDLE + "asset_depend.txt";
			string text = null;
			if (File.Exists(path))
			{
				text = File.ReadAllText(path);
			}
			else
			{
				TextAsset asset = Resources.Load<TextAsset>("txt/asset_depend");
				if (asset != null) text = asset.text;
			}
			Dictionary<string, object> table = BestHTTP.JSON.Json.Decode(text) as Dictionary<string, object>;
			if (table == null)
			{
				Debug.LogError("asset_depend load fail.");
				return m_data;
			}
			foreach (KeyValuePair<string, object> pair in table)
			{
				m_data[pair.Key] = new ArrayList((ICollection)pair.Value);
			}
			return m_data;
		}
	}

	public static bool IsExist(string asset)
	{
		return data.ContainsKey(asset);
	}

	public static ArrayList GetValue(string asset)
	{
		ArrayList list;
		// An asset with no entry gives null, because TryGetValue leaves the out value at its
		// default.
		data.TryGetValue(asset, out list);
		return list;
	}
}
