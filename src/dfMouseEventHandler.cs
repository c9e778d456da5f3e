using UnityEngine;

/// <summary>
/// Event signature for mouse event handlers
/// </summary>
[dfEventCategory("Mouse Input")]
public delegate void MouseEventHandler( dfControl control, dfMouseEventArgs mouseEvent );
