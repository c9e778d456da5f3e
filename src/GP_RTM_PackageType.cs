/// <summary>
/// リアルタイムの パッケージ用enum
/// </summary>
public enum GP_RTM_PackageType {
	/// <summary>
	/// Same numbers as GP_RTM_MessageType, so a cast maps between them directly.
	/// </summary>
	RELIABLE	= 0,
	UNRELIABLE	= 1,
}
