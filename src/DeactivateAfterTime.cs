/*
 * Shows GOOD SHOT on a label for about a second after each StartDisplayText message.
 */
using UnityEngine;

public class DeactivateAfterTime : MonoBehaviour {
	private float lastDisplayTime;
	private bool display;
	public UILabel bodyShot;
	// Use this for initialization
	void Start () {
		bodyShot.text="";
	}
	
	// Update is called once per frame
	void Update () {
		// A message at 10 s sets the text on the next frame, and frames after 11 s clear it.
		if (display && Time.realtimeSinceStartup - lastDisplayTime < 1f) {	
			display=false;
			bodyShot.text="GOOD SHOT";
		} else if (!display && Time.realtimeSinceStartup - lastDisplayTime > 1f) {
			bodyShot.text=string.Empty;
		}
	}
	void StartDisplayText(){
		lastDisplayTime = Time.realtimeSinceStartup;
		display = true;
	}
}
