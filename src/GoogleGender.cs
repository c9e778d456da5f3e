/// <summary>
/// ユーザーの性別
/// </summary>
public enum GoogleGender {
	/// <summary>
	/// Unknown is zero, so an unset value defaults to Unknown.
	/// </summary>
	Unknown	= 0,
	Male	= 1,
	Female	= 2,
}
