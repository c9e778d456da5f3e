/// <summary>
/// ランキング時間枠
/// </summary>
public enum GPBoardTimeSpan {
	/// <summary>
	/// Declared in reverse; TODAY is 0, so an unset value means TODAY.
	/// </summary>
	ALL_TIME    = 2,
	WEEK        = 1,
	TODAY       = 0,
}
