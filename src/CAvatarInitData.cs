/// <summary>
/// 创建Avatar的数据, 由Lua填写
/// </summary>
[SLua.CustomLuaClass]
public class CAvatarInitData {
	public string uid;
	public string assetName;	//缓存池的key(模型名)
	public string assetPath;	//加载的资源名
	public float posX;
	public float posZ;
	public bool isMyself;
	public bool isUI;
	public int isInitCapsule = -1;	//>=0 时创建碰撞胶囊
}
