using UnityEngine;

/// <summary>
/// Indicates the drag/drop state of the control
/// </summary>
public enum dfDragDropState : int
{
    /// <summary>
    /// This control is not participating in a drag/drop operation
    /// </summary>
    None,

    /// <summary>
    /// This control is participating in the drag/drop operation,
    /// but the action can not be completed unless it is dropped on
    /// a different, valid control.
    /// </summary>
    Dragging,

    /// <summary>
    /// This control has participated in the drag/drop operation and
    /// the drop was successful.
    /// </summary>
    Dropped,

    /// <summary>
    /// The drag/drop operation was denied by the control (either it
    /// was the source of the drag or the potential drop target)
    /// </summary>
    Denied,

    /// <summary>
    /// The drag/drop operation was cancelled and did not complete.
    /// </summary>
    Cancelled,

    /// <summary>
    /// The drag/drop operation was cancelled due to the fact that
    /// the drag did not end over an appropriate target control.
    /// </summary>
    CancelledNoTarget
}
