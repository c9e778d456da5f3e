using UnityEngine;

/// <summary>
/// Defines the possible orientations for a <see cref="dfTabstrip"/> control
/// </summary>
public enum dfControlOrientation : int
{
    /// <summary>
    /// The control is arranged horizontally
    /// </summary>
    Horizontal,

    /// <summary>
    /// The control is arranged vertically
    /// </summary>
    Vertical
}
