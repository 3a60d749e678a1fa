/*
 * Runs the main menu. The Start button plays an intro: it swaps cameras, shows the car and records
 * curntTime. Update then changes the labels after 7 seconds and loads scene 1 after 18 seconds.
 * Skip loads scene 1 at once.
 */
using UnityEngine;

public class MainMenuGamePlay : MonoBehaviour {
	public GameObject startButton;
	public GameObject moreGames;
	public GameObject skipButton;
	
	public GameObject startGamePanel;
	public GameObject skipAnimPanel;
	public bool canAnimate;
	public AdmobVNTIS_Interstitial admobinter;
	public GameObject animCamera;
	public GameObject mainCamera;
	public GameObject carObject;
	
	public float curntTime;
	
	public UILabel labelOne;
	public UILabel labelTwo;
	public UILabel labelThree;
	public UILabel labelFour;
	// Use this for initialization
	void Start () {
		// ShowOnce is kept in PlayerPrefs, so the interstitial shows only while that pref is not
		// 1.
		if(PlayerPrefs.GetInt("ShowOnce") != 1){
			PlayerPrefs.SetInt("ShowOnce",1);
			admobinter.showInterstitial();
		}
		UIEventListener.Get (startButton).onClick += myClick;
		UIEventListener.Get (moreGames).onClick += myClick;
		UIEventListener.Get (skipButton).onClick += myClick;
		
		animCamera.SetActive(false);
		skipAnimPanel.SetActive(false);
		carObject.SetActive(false);
	
		canAnimate=false;
		startGamePanel.SetActive(true);
		mainCamera.SetActive(true);
	}
	
	
	void Update () {
		// Both timers count from the Start click and run only once canAnimate is true. The label
		// text is written again on every frame after 7 seconds.
		if(Time.timeSinceLevelLoad - curntTime >= 7f && canAnimate)
		{
			labelOne.text=string.Empty;
			labelTwo.text="You have command to take them out and clear the city";
		}
		if(Time.timeSinceLevelLoad - curntTime >= 18f && canAnimate)
		{
			animCamera.SetActive(false);
			skipAnimPanel.SetActive(false);
			Application.LoadLevel(1);
		}
	
	}
	
	/// <summary>
	/// Buttons are told apart by GameObject name, so their names must differ.
	/// </summary>
	void myClick(GameObject temGo){
		if(temGo.name == startButton.name){
			canAnimate=true;
			curntTime=Time.timeSinceLevelLoad;
			animCamera.SetActive(true);
			mainCamera.SetActive(false);
			startGamePanel.SetActive(false);
			skipAnimPanel.SetActive(true);
			carObject.SetActive(true);
		}else if(temGo.name == moreGames.name){
			// Opens an external store page.
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
		}else if(temGo.name==skipButton.name){
			animCamera.SetActive(false);
			mainCamera.SetActive(true);
			skipAnimPanel.SetActive(false);
			Application.LoadLevel(1);
		}
	}
}
