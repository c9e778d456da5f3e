/// <summary>
/// 決済の取消しコード
/// </summary>
public enum GADInAppResolution {
	/// <summary>
	/// Zero alone means success; the other three say why it failed.
	/// </summary>
	RESOLUTION_SUCCESS			= 0,	// succeeded
	RESOLUTION_FAILURE			= 1,	// failed.
	RESOLUTION_INVALID_PRODUCT	= 2,	// invalid product.
	RESOLUTION_CANCELLED		= 3,	// cancelled by user.
};
