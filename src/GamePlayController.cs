using UnityEngine;

public class GamePlayController : MonoBehaviour {
	public static bool enemyFiring;
	// Intro clocks that gamePlayAnimation2 and gamePlayAnimation3 count from.
	public static float currentTime;
	public static float currentTime1;

	// A level starts calm: no enemy fires until the fight starts.
	void Start () {
		enemyFiring = false;
		currentTime = Time.timeSinceLevelLoad;
		currentTime1 = Time.timeSinceLevelLoad;
	}
}
