using UnityEngine;

/// <summary>
/// Event signature for dfControls that support observable properties
/// </summary>
[dfEventCategory("Properties")]
public delegate void ValueChangedEventHandler<T>( object sender, T value );
