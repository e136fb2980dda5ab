/// <summary>
/// 界面管理器接口（CMonUIManager）
/// </summary>
public interface ICViewBase
{
}
