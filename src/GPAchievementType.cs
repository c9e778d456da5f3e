/// <summary>
/// 実績の種類
/// </summary>
public enum GPAchievementType {
	/// <summary>
	/// Zero is standard, so an unset value reads as standard.
	/// </summary>
	TYPE_STANDARD		= 0,
	TYPE_INCREMENTAL	= 1,
}
