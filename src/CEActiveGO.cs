using UnityEngine;

/// <summary>
/// CESetActive 中播放 deltaTime 秒后打开的对象
/// </summary>
[System.Serializable]
public class CEActiveGO
{
	public GameObject go;
	public float deltaTime;
}
