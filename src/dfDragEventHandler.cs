using UnityEngine;

/// <summary>
/// Event signature for dfDragEvent handlers
/// </summary>
[dfEventCategory("Drag and Drop")]
public delegate void DragEventHandler( dfControl control, dfDragEventArgs dragEvent );
