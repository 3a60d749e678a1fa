using UnityEngine;

/// <summary>
/// The player's progress through the waves: index picks the wave, and the level picker sets it.
/// </summary>
public class PlayerMovement : MonoBehaviour {
	public static int index;
	public static bool canMoveToLevelContr;
}
