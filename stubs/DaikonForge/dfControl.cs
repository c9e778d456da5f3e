// Stand-in for the Daikon Forge GUI: the controls that the scripts read and set, and the input manager's mouse events.
using UnityEngine;

public class dfControl : MonoBehaviour {
	public bool IsVisible = true;
	public float Opacity = 1f;
}

public class dfButton : dfControl {
}

public class dfSprite : dfControl {
}

public class dfPanel : dfControl {
}

public class dfLabel : dfControl {
	public string Text = "";
}

public class dfMouseEventArgs {
}

public static class dfInputManager {
	/// <summary>
	/// Raises a mouse event (OnMouseDown, OnMouseUp, OnMouseMove, OnClick) on every behaviour of the
	/// control's object; a hidden or inactive control gets none.
	/// </summary>
	public static void Raise (dfControl control, string eventName) {
		if (!control.IsVisible || !control.gameObject.activeSelf) {
			return;
		}
		control.gameObject.Send(eventName, control, new dfMouseEventArgs());
	}
}
