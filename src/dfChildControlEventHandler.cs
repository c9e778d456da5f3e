using UnityEngine;

/// <summary>
/// Event signature for notifications about a container's child controls
/// </summary>
[dfEventCategory("Child Controls")]
public delegate void ChildControlEventHandler( dfControl container, dfControl child );
