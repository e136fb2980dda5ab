/// <summary>
/// 资源更新信息
/// </summary>
public class CAssetInfo
{
	//资源编号
	public int id;
	
	//资源类别 0-com 1-sce
	public short loadType;
		
	//资源路径 相对路径
	public string path;
	
	//资源名字
	public string name;
	
	//资源扩展名 例如.lua
	public string extension;
	
	//资源是克隆则不释放原本 用于GameObject Instantiate初始化
	public bool isClone;
	
	//资源可能已释放掉 等待动态加载
	public bool isUnload;

	//借助此参数传递数据 加载用
	public object param;
	
	//实际的数据 AssetBundle 或者 Text
	public UnityEngine.Object data;
	
	public EVENT_ELEMENT eventCall;


	/// <summary>
	/// Type 0 is the default set by the constructor, so every new record starts as type 0.
	/// </summary>
	private static short loadType_com = 0;
	
	public CAssetInfo()
	{
		loadType = loadType_com;
	}


	private static short loadType_sce = 1;
	public void setTypeSce()
	{
		loadType = loadType_sce;
	}

	public bool isTypeCom()
	{
		return loadType == loadType_com;
	}

	public bool isTypeSce()
	{
		return loadType == loadType_sce;
	}
	
	/// <summary>
	/// 设置读取方式
	/// </summary>
	public void SetLoadType(short type,string aName = "")
	{
		if(type >= 0)
		{
			loadType = type;
		}
		else
		{
			// With the default empty name, IndexOf returns 0 on every string, so a negative type
			// with no name gives type 1.
			if(aName.IndexOf("sce") == 0)
				setTypeSce();
			else
				loadType = loadType_com;
		}
	}
	
	/// <summary>
	/// 清除数据
	/// </summary>
	public void Reset()
	{
		// Only the loaded data is dropped; path, type and the flags stay so the record can be
		// loaded again.
		data = null;
	}
	
}
