/*
 * When LevelController.canStart2 is set, plays an intro animation on a separate camera. It then
 * hands control to the main camera and game panels, either after 12 seconds of game time or when
 * the skip button is pressed.
 */
using UnityEngine;

public class gamePlayAnimation2 : MonoBehaviour {
	public	GameObject	animCamera;
	public	GameObject	mainCamera;
	public	GameObject	gamePanel;
	public	GameObject	playPanel;
	public	Animator	anim;
	public	GameObject	skipAnimButton;
	public	GameObject	skipAnimPanel;


	// Use this for initialization
	void Start () {
	if(LevelController.canStart2){
			skipAnimPanel.SetActive(true);
						mainCamera.SetActive (false);
						animCamera.SetActive (true);
						gamePanel.SetActive (false);
				anim = gameObject.GetComponent <Animator>();
				UIEventListener.Get (skipAnimButton).onClick += skipAnim;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Time.timeSinceLevelLoad is scaled, so at timeScale 15 the 12 seconds pass in 0.8 real
		// seconds. Once that point is passed, this block runs again every frame, showing the
		// panels again and pulling any timeScale above 1 back down to 1.
		if (LevelController.canStart2 && (Time.timeSinceLevelLoad - GamePlayController.currentTime) >12) {
			Debug.Log("Animation Stopped");
			playPanel.SetActive(true);
			skipAnimPanel.SetActive(false);
			gamePanel.SetActive(true);
			mainCamera.SetActive(true);
			animCamera.SetActive(false);
			anim.enabled = false;
			if (Time.timeScale > 1f)
				Time.timeScale = 1f;
		}
	}

	void skipAnim (GameObject go){
		if (LevelController.canStart2) {
			if (go.name == skipAnimButton.name) {
				Time.timeScale = 1f;
				mainCamera.SetActive (true);
				gamePanel.SetActive (true);
				animCamera.SetActive (false);
				anim.enabled = false;
			}
			skipAnimPanel.SetActive(false);
		}
	}

	public void animControl(){
		Debug.Log ("Hello");
		// Each call adds 14 to the time scale, so from 1 it becomes 15, then 29.
		Time.timeScale += 14f;
	}

}
