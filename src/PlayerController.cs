using UnityEngine;

public class PlayerController : MonoBehaviour {
	// True while the player crouches.
	public static bool sitting;
}
