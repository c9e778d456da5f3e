using System.Collections;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Interface for classes that supply touch input to the input manager
/// </summary>
public interface IDFTouchInputSource
{
    /// <summary>
    /// The input manager reads touches only through these members, so sources can be swapped.
    /// </summary>
    int TouchCount { get; }

    IList<dfTouchInfo> Touches { get; }

    void Update();

    dfTouchInfo GetTouch( int index );
}
