/// <summary>
/// 角色碰撞胶囊数据(CharacterController), 由CAvatar.SetAvatarCapsuleData设置
/// </summary>
[System.Serializable]
public class CAvatarCapsule {
	public float radius = 0.5f;
	public float height = 2f;
	/// <summary>
	/// With the default height 2 and centerY 1, the capsule's bottom sits at the object's pivot.
	/// </summary>
	public float centerY = 1f;
	public float stepOffset = 0.3f;
}
