using UnityEngine;

/// <summary>
/// Event signature for focus event handlers
/// </summary>
[dfEventCategory("Focus")]
public delegate void FocusEventHandler( dfControl control, dfFocusEventArgs args );
