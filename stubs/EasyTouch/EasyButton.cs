// Replacement for the EasyTouch package's EasyButton: only its button-up event.
using UnityEngine;

public class EasyButton : MonoBehaviour {
	public delegate void ButtonUpHandler (string buttonName);
	public static event ButtonUpHandler On_ButtonUp;

	// Raised with the button's name when it is released.
	void OnMouseUp () {
		if (On_ButtonUp != null) On_ButtonUp(name);
	}
}
