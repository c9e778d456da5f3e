/// <summary>
/// 実績の状態
/// </summary>
public enum GPAchievementState {
	/// <summary>
	/// Zero is unlocked, so an unset value reads as unlocked.
	/// </summary>
	STATE_UNLOCKED	= 0,
	STATE_REVEALED	= 1,
	STATE_HIDDEN	= 2,
}
