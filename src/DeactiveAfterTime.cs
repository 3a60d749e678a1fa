/*
 * Shows EXCELLENT SHOT COMMANDO on the headShot label for about a second after each
 * StartDisplayText message.
 */
using UnityEngine;

public class DeactiveAfterTime : MonoBehaviour {
	private float lastDisplayTime;
	private bool display;
	public UILabel headShot;
	// Use this for initialization
	void Start () {
		headShot.text="";
	}
	
	// Update is called once per frame
	void Update () {
		if (display && Time.realtimeSinceStartup - lastDisplayTime < 1f) {	
			display=false;
			headShot.text="EXCELLENT SHOT COMMANDO";
		} else if (!display && Time.realtimeSinceStartup - lastDisplayTime > 1f) {
			headShot.text=string.Empty;
		}
	}
	/// <summary>
	/// A new message while text is shown restarts the timer, so the text stays a full second from
	/// the latest call.
	/// </summary>
	void StartDisplayText(){
		lastDisplayTime = Time.realtimeSinceStartup;
		display = true;
	}
}
