//按下事件的状态，作为sendEvent的targetKey传给Lua
public struct PRESSSTATE
{
	/// <summary>
	/// Each constant's value is the same text as its name.
	/// </summary>
	public const string START = "START";
	public const string ING = "ING";
	public const string END = "END";
	public const string CLICK = "CLICK";
	public const string SEND = "SEND";
}
