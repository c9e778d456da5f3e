/// <summary>
/// ゲームサービス への接続状態
/// </summary>
public enum GPConnectionState {
	/// <summary>
	/// Values rise in connection order; the zero default means unconfigured.
	/// </summary>
	STATE_UNCONFIGURED = 0,
	STATE_DISCONNECTED = 1,
	STATE_CONNECTING   = 2,
	STATE_CONNECTED    = 3
}
