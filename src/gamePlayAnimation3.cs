using UnityEngine;

/// <summary>
/// Runs the same intro hand-off as gamePlayAnimation2, but keyed on LevelController.canStart3 and
/// timed from GamePlayController.currentTime1. Here animControl also disables the Animator before
/// speeding up time.
/// </summary>
public class gamePlayAnimation3 : MonoBehaviour {
	public	GameObject	animCamera;
	public	GameObject	mainCamera;
	public	GameObject	gamePanel;
	public	GameObject	playPanel;
	public	Animator	anim;
	public	GameObject	skipAnimButton;
	public	GameObject	skipAnimPanel;
	
	
	// Use this for initialization
	void Start () {
		if(LevelController.canStart3){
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
		if (LevelController.canStart3 && (Time.timeSinceLevelLoad - GamePlayController.currentTime1) > 12 ) {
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
		if (LevelController.canStart3) {
			// Only the skip button itself restores the cameras and timeScale; any other caller
			// just hides the skip panel.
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
		// The Animator stops here, so the added 14 on timeScale only shortens the 12-second wait
		// in Update. Starting from scale 1, the wait ends after 0.8 real seconds.
		anim.enabled = false;
		Time.timeScale += 14f;
	}
}
