using UnityEngine;

/// <summary>
/// Drives the intro animation: it plays on its own camera, then hands over to the main camera and
/// start panel after a timeout or a skip.
/// </summary>
public class AnimController : MonoBehaviour {
	//After Clicking On Start Button This Three Game Objects Become Active Or Deactive.
	public GameObject animCamera;
	public GameObject mainCamera;
	public GameObject startGamePanel;
	public GameObject loadingPanel;
	public GameObject skipAnimButton;
	public GameObject skipAnimPanel;
	/// <summary>
	/// Static, so every instance shares one Animator and the last Start to run sets it.
	/// </summary>
	public static Animator anim;

	void Start () {

		skipAnimPanel.SetActive (true);
		mainCamera.SetActive (false);
		animCamera.SetActive (true);
		startGamePanel.SetActive (false);
		loadingPanel.SetActive (false);
		//************Get The Animator ***************
		anim = this.gameObject.GetComponent<Animator>();
		UIEventListener.Get(skipAnimButton).onClick += skipAnim;
	}
	void Update () {

		//Utilize The Time To Give Start Button Else Make The Animation Time Equal To Some Value In Animator.
		if(Time.timeSinceLevelLoad >= 60.0f)
		 {
			//Panels And Cameras Now Set To Default Again.
			skipAnimPanel.SetActive (false);
			startGamePanel.SetActive (true);
			mainCamera.SetActive (true);
			animCamera.SetActive (false);
			anim.enabled = false;
			if (Time.timeScale > 1f)
				Time.timeScale = 1f;
		}	
	}

	/// <summary>
	/// Only reacts when the clicked object's name matches skipAnimButton's name.
	/// </summary>
	void skipAnim (GameObject go)
	{
		if (go.name == skipAnimButton.name) 
		{
			mainCamera.SetActive (true);
			startGamePanel.SetActive (true);
			animCamera.SetActive (false);
			anim.enabled = false;
			skipAnimPanel.SetActive (false);
			
		}
	}
	
	public void animControl()
	{
		Debug.Log ("Hello");
		anim.enabled = false;
		// Each call adds 14 to timeScale; Update sets it back to 1 once the timeout is reached.
		Time.timeScale += 14;
	}
}
