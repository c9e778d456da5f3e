using UnityEngine;

/// <summary>
/// Handle events that do not pass any custom data with the event notification
/// </summary>
[dfEventCategory("General")]
public delegate void ControlCallbackHandler( dfControl control );
