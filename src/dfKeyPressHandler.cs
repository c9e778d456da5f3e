using UnityEngine;

/// <summary>
/// Event signature for keyboard event handlers
/// </summary>
[dfEventCategory("Keyboard Input")]
public delegate void KeyPressHandler( dfControl control, dfKeyEventArgs keyEvent );
