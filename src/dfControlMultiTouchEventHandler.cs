using UnityEngine;

/// <summary>
/// Event signature for multi-touch event handlers
/// </summary>
[dfEventCategory("Mouse Input")]
public delegate void ControlMultiTouchEventHandler( dfControl control, dfTouchEventArgs touchData );
