using UnityEngine;

/// <summary>
/// Event signature for dfControls that support observable properties
/// </summary>
[dfEventCategory("Properties")]
public delegate void PropertyChangedEventHandler<T>( dfControl control, T value );
