/// <summary>
/// GP_Debug のログレベル
/// </summary>
public enum GPLogLevel {
	/// <summary>
	/// Levels rise with severity, so a numeric threshold can filter them.
	/// </summary>
	VERBOSE	= 0,
	INFO	= 1,
	WARNING	= 2,
	ERROR	= 3,
};
