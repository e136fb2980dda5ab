//输入状态，与TouchPhase的值对应
public struct InputState
{
	/// <summary>
	/// Zero, so a default int compares equal to Began.
	/// </summary>
	public const int Began = 0;
}
