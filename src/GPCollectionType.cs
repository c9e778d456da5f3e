/// <summary>
/// ランキングの取得方法
/// </summary>
public enum GPCollectionType {
	/// <summary>
	/// GLOBAL is 0, so an unset value means the global list.
	/// </summary>
	GLOBAL      = 0,
	FRIENDS     = 1,
}
