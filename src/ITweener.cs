using UnityEngine;

/// <summary>
/// Defines the handler signature for dfTweenPlayable notification callbacks
/// </summary>
[dfEventCategory( "Animation Events" )]
public delegate void TweenNotification( dfTweenPlayableBase sender );
