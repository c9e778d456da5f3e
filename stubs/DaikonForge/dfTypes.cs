// Stand-in for the Daikon Forge GUI: the animated value, the event category attribute, and the types that src/ only names.
using System;
using UnityEngine;

/// <summary>
/// Runs from start to end over length seconds of game time, then holds the end value.
/// </summary>
public class dfAnimatedFloat {
	readonly float start, end, length, startTime;

	public dfAnimatedFloat (float start, float end, float length) {
		this.start = start;
		this.end = end;
		this.length = length;
		startTime = Time.realtimeSinceStartup;
	}

	public static implicit operator float (dfAnimatedFloat value) {
		float elapsed = Time.realtimeSinceStartup - value.startTime;
		if (elapsed >= value.length) {
			return value.end;
		}
		return value.start + (value.end - value.start) * elapsed / value.length;
	}
}

public class dfEventCategoryAttribute : Attribute {
	public dfEventCategoryAttribute (string category) {
	}
}

public class dfList<T> {
}

public class dfRenderData {
}

public class dfTouchInfo {
}

public class dfTouchEventArgs {
}

public class dfDragEventArgs {
}

public class dfFocusEventArgs {
}

public class dfKeyEventArgs {
}

public class dfTweenPlayableBase {
}
