/// <summary>
/// マルチプレイのメッセージタイプ
/// </summary>
public enum GP_RTM_MessageType {
	/// <summary>
	/// Numbered like GP_RTM_PackageType: Reliable 0, Unreliable 1.
	/// </summary>
	Reliable	= 0,
	Unreliable	= 1,
}
