/*
 * Runs the level-select screen. Start routes the twelve level buttons and the home button to one
 * click handler, then showButtons writes the unlock prefs so that only level one is set to 1. On
 * each frame while timeScale is 1, Update reads PlayerIndex, sets the prefs for levels 1 to
 * PlayerIndex+1 and hides their locks. A level button whose pref is 1 calls loadLevel, which
 * starts loading scene 2 asynchronously and drives the progress bar. The handler then sets the
 * static start flags, the LevelNumber pref and the PlayerMovement statics.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelController : MonoBehaviour {
	/// <summary>
	/// Clicks are matched to these buttons by GameObject name, so each needs a name distinct from
	/// the other buttons and from homeButton.
	/// </summary>
	public GameObject button1;
	public GameObject button2;
	public GameObject button3;
	public GameObject button4;
	public GameObject button5;
	public GameObject button6;
	public GameObject button7;
	public GameObject button8;
	public GameObject button9;
	public GameObject button10;
	public GameObject button11;
	public GameObject button12;
	
	/// <summary>
	/// Update deactivates lockN once PlayerIndex reaches N-1; nothing in this class activates a
	/// lock again.
	/// </summary>
	public GameObject lock1;
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;
	public GameObject lock6;
	public GameObject lock7;
	public GameObject lock8;
	public GameObject lock9;
	public GameObject lock10;
	public GameObject lock11;
	public GameObject lock12;
	public GameObject homeButton;
	/// <summary>
	/// These are static, so they keep their values across scene loads. Buttons 1 to 3 each set one
	/// of them, and the next button clears it, e.g. button3 sets canStart3 and clears canStart2.
	/// </summary>
	public static bool canStart1;
	public static bool canStart2;
	public static bool canStart3;	
	public UISlider loadSlider;
	/// <summary>
	/// loadLevel sets this to true, and the next Start sets it back to false.
	/// </summary>
	public bool loadng;
	public GameObject loadingPanel;
	public GameObject levelPanel;
	/// <summary>
	/// Holds the handle of the scene 2 load from loadLevel. It is static and is read by
	/// loadingProgressBar on each run.
	/// </summary>
	public static AsyncOperation async;

	// Use this for initialization
	void Start () {
		// All thirteen buttons share myClick, which tells them apart only by name.
		UIEventListener.Get (button1).onClick += myClick;
		UIEventListener.Get (button2).onClick += myClick;
		UIEventListener.Get (button3).onClick += myClick;
		UIEventListener.Get (button4).onClick += myClick;
		UIEventListener.Get (button5).onClick += myClick;
		UIEventListener.Get (button6).onClick += myClick;
		UIEventListener.Get (button7).onClick += myClick;
		UIEventListener.Get (button8).onClick += myClick;
		UIEventListener.Get (button9).onClick += myClick;
		UIEventListener.Get (button10).onClick += myClick;
		UIEventListener.Get (button11).onClick += myClick;
		UIEventListener.Get (button12).onClick += myClick;
		UIEventListener.Get (homeButton).onClick += myClick;
		// Runs before the panels are set up, so every visit to this screen starts with levels two
		// to twelve written as locked until Update grants them again.
		showButtons ();
		// Resets the loading UI, which loadLevel shows again when a level is picked.
		loadSlider.sliderValue = 0f;
		loadng = false;
		levelPanel.SetActive (true);
		loadingPanel.SetActive (false);
	
	}
	/// <summary>
	/// async must be assigned before StartCoroutine, because the coroutine's first step runs at
	/// once and reads async.progress.
	/// </summary>
	public void loadLevel(){
		loadng = true;
		loadingPanel.SetActive (true);
		async = Application.LoadLevelAsync(2);
		StartCoroutine (loadingProgressBar(0));
	
	}
	/// <summary>
	/// Each run sets the slider once, waits zero seconds and then starts a new copy with i+1. The
	/// updates go on until the object is destroyed or its coroutines are stopped.
	/// </summary>
	public IEnumerator loadingProgressBar(int i){
		
		Debug.Log ("async");
		// Scales progress so that 0.9 fills the bar, e.g. progress 0.45 gives 0.5 and 0.9 gives
		// 1.0.
		loadSlider.sliderValue = async.progress / 0.9f;
		
		yield return new WaitForSeconds (0f);
		StartCoroutine (loadingProgressBar(i+1));
	}
	// Update is called once per frame
	void Update () {
		// Unlocks happen only on frames where timeScale is exactly 1.
		if (Time.timeScale == 1) {
			// PlayerIndex n unlocks levels 1 to n+1 by writing each LevelX key as 1 and hiding its
			// lock, e.g. 2 unlocks levels one to three. A missing key reads as 0, which unlocks
			// level one. Values outside 0 to 11 change nothing, and a matching branch rewrites the
			// same prefs on every frame.
			if(PlayerPrefs.GetInt("PlayerIndex")==0)
			{
				PlayerPrefs.SetInt("LevelOne",1);
				lock1.SetActive(false);
			}
			else if(PlayerPrefs.GetInt("PlayerIndex")==1)
			{
				PlayerPrefs.SetInt("LevelOne",1);
				lock1.SetActive(false);	
				PlayerPrefs.SetInt("LevelTwo",1);
				lock2.SetActive(false);		
			}
			else if(PlayerPrefs.GetInt("PlayerIndex")==2)
			{
				PlayerPrefs.SetInt("LevelOne",1);
				lock1.SetActive(false);	
				PlayerPrefs.SetInt("LevelTwo",1);
				lock2.SetActive(false);	
				PlayerPrefs.SetInt("LevelThree",1);
				lock3.SetActive(false);		
			}
			else if(PlayerPrefs.GetInt("PlayerIndex")==3)
			{
				PlayerPrefs.SetInt("LevelOne",1);
				lock1.SetActive(false);	
				PlayerPrefs.SetInt("LevelTwo",1);
				lock2.SetActive(false);	
				PlayerPrefs.SetInt("LevelThree",1);
				lock3.SetActive(false);		
				PlayerPrefs.SetInt("LevelFour",1);
				lock4.SetActive(false);	
			}
			else if(PlayerPrefs.GetInt("PlayerIndex")==4)
			{
				PlayerPrefs.SetInt("LevelOne",1);
				lock1.SetActive(false);	
				PlayerPrefs.SetInt("LevelTwo",1);
				lock2.SetActive(false);	
				PlayerPrefs.SetInt("LevelThree",1);
				lock3.SetActive(false);		
				PlayerPrefs.SetInt("LevelFour",1);
				lock4.SetActive(false);	
				PlayerPrefs.SetInt("LevelFive",1);
				lock5.SetActive(false);	
			}
			else if(PlayerPrefs.GetInt("PlayerIndex")==5)
			{
				PlayerPrefs.SetInt("LevelOne",1);
				lock1.SetActive(false);	
				PlayerPrefs.SetInt("LevelTwo",1);
				lock2.SetActive(false);	
				PlayerPrefs.SetInt("LevelThree",1);
				lock3.SetActive(false);		
				PlayerPrefs.SetInt("LevelFour",1);
				lock4.SetActive(false);	
				PlayerPrefs.SetInt("LevelFive",1);
				lock5.SetActive(false);	
				PlayerPrefs.SetInt("LevelSix",1);
				lock6.SetActive(false);	
			}
			else if(PlayerPrefs.GetInt("PlayerIndex")==6)
			{
				PlayerPrefs.SetInt("LevelOne",1);
				lock1.SetActive(false);	
				PlayerPrefs.SetInt("LevelTwo",1);
				lock2.SetActive(false);	
				PlayerPrefs.SetInt("LevelThree",1);
				lock3.SetActive(false);		
				PlayerPrefs.SetInt("LevelFour",1);
				lock4.SetActive(false);	
				PlayerPrefs.SetInt("LevelFive",1);
				lock5.SetActive(false);	
				PlayerPrefs.SetInt("LevelSix",1);
				lock6.SetActive(false);	
				PlayerPrefs.SetInt("LevelSeven",1);
				lock7.SetActive(false);	
			}
			else if(PlayerPrefs.GetInt("PlayerIndex")==7)
			{
				PlayerPrefs.SetInt("LevelOne",1);
				lock1.SetActive(false);	
				PlayerPrefs.SetInt("LevelTwo",1);
				lock2.SetActive(false);	
				PlayerPrefs.SetInt("LevelThree",1);
				lock3.SetActive(false);		
				PlayerPrefs.SetInt("LevelFour",1);
				lock4.SetActive(false);	
				PlayerPrefs.SetInt("LevelFive",1);
				lock5.SetActive(false);	
				PlayerPrefs.SetInt("LevelSix",1);
				lock6.SetActive(false);	
				PlayerPrefs.SetInt("LevelSeven",1);
				lock7.SetActive(false);
				PlayerPrefs.SetInt("LevelEight",1);
				lock8.SetActive(false);	
			}
			else if(PlayerPrefs.GetInt("PlayerIndex")==8)
			{
				PlayerPrefs.SetInt("LevelOne",1);
				lock1.SetActive(false);	
				PlayerPrefs.SetInt("LevelTwo",1);
				lock2.SetActive(false);	
				PlayerPrefs.SetInt("LevelThree",1);
				lock3.SetActive(false);		
				PlayerPrefs.SetInt("LevelFour",1);
				lock4.SetActive(false);	
				PlayerPrefs.SetInt("LevelFive",1);
				lock5.SetActive(false);	
				PlayerPrefs.SetInt("LevelSix",1);
				lock6.SetActive(false);	
				PlayerPrefs.SetInt("LevelSeven",1);
				lock7.SetActive(false);
				PlayerPrefs.SetInt("LevelEight",1);
				lock8.SetActive(false);	
				PlayerPrefs.SetInt("LevelNine",1);
				lock9.SetActive(false);	
			}
			else if(PlayerPrefs.GetInt("PlayerIndex")==9)
			{
				PlayerPrefs.SetInt("LevelOne",1);
				lock1.SetActive(false);	
				PlayerPrefs.SetInt("LevelTwo",1);
				lock2.SetActive(false);	
				PlayerPrefs.SetInt("LevelThree",1);
				lock3.SetActive(false);		
				PlayerPrefs.SetInt("LevelFour",1);
				lock4.SetActive(false);	
				PlayerPrefs.SetInt("LevelFive",1);
				lock5.SetActive(false);	
				PlayerPrefs.SetInt("LevelSix",1);
				lock6.SetActive(false);	
				PlayerPrefs.SetInt("LevelSeven",1);
				lock7.SetActive(false);
				PlayerPrefs.SetInt("LevelEight",1);
				lock8.SetActive(false);	
				PlayerPrefs.SetInt("LevelNine",1);
				lock9.SetActive(false);	
				PlayerPrefs.SetInt("LevelTen",1);
				lock10.SetActive(false);	
			}
			else if(PlayerPrefs.GetInt("PlayerIndex")==10)
			{
				PlayerPrefs.SetInt("LevelOne",1);
				lock1.SetActive(false);	
				PlayerPrefs.SetInt("LevelTwo",1);
				lock2.SetActive(false);	
				PlayerPrefs.SetInt("LevelThree",1);
				lock3.SetActive(false);		
				PlayerPrefs.SetInt("LevelFour",1);
				lock4.SetActive(false);	
				PlayerPrefs.SetInt("LevelFive",1);
				lock5.SetActive(false);	
				PlayerPrefs.SetInt("LevelSix",1);
				lock6.SetActive(false);	
				PlayerPrefs.SetInt("LevelSeven",1);
				lock7.SetActive(false);
				PlayerPrefs.SetInt("LevelEight",1);
				lock8.SetActive(false);	
				PlayerPrefs.SetInt("LevelNine",1);
				lock9.SetActive(false);	
				PlayerPrefs.SetInt("LevelTen",1);
				lock10.SetActive(false);	
				PlayerPrefs.SetInt("LevelEleven",1);
				lock11.SetActive(false);	
			}
			else if(PlayerPrefs.GetInt("PlayerIndex")==11)
			{
				PlayerPrefs.SetInt("LevelOne",1);
				lock1.SetActive(false);	
				PlayerPrefs.SetInt("LevelTwo",1);
				lock2.SetActive(false);	
				PlayerPrefs.SetInt("LevelThree",1);
				lock3.SetActive(false);		
				PlayerPrefs.SetInt("LevelFour",1);
				lock4.SetActive(false);	
				PlayerPrefs.SetInt("LevelFive",1);
				lock5.SetActive(false);	
				PlayerPrefs.SetInt("LevelSix",1);
				lock6.SetActive(false);	
				PlayerPrefs.SetInt("LevelSeven",1);
				lock7.SetActive(false);
				PlayerPrefs.SetInt("LevelEight",1);
				lock8.SetActive(false);	
				PlayerPrefs.SetInt("LevelNine",1);
				lock9.SetActive(false);	
				PlayerPrefs.SetInt("LevelTen",1);
				lock10.SetActive(false);	
				PlayerPrefs.SetInt("LevelEleven",1);
				lock11.SetActive(false);
				PlayerPrefs.SetInt("LevelTwelve",1);
				lock12.SetActive(false);	
			}
		}
	}

	/// <summary>
	/// Checks the clicked object's name against each button in order, and the first match wins.
	/// Buttons 2 to 12 act only when their LevelX pref is 1, while button1 has no check.
	/// </summary>
	void myClick(GameObject btn){
		if (btn.name == button1.name) {
			loadLevel();
			canStart1 = true;
			// Sets timeScale back to 1, which also lets Update's unlock pass run.
			Time.timeScale=1;
			// LevelNumber stores the chosen level, from 1 to 12.
			PlayerPrefs.SetInt("LevelNumber",1);
			PlayerMovement.index=0;
		}
		else if(btn.name == button2.name){
			if(PlayerPrefs.GetInt("LevelTwo")==1)
			{
				loadLevel();
				canStart2 = true;
				// Only buttons 2 to 4 change the static start flags, and each clears the flag of
				// the level before it.
				canStart1 = false;
				Time.timeScale=1;
				PlayerPrefs.SetInt("LevelNumber",2);
				// Every level except the first sets canMoveToLevelContr to false; level one leaves
				// it as it is.
				PlayerMovement.canMoveToLevelContr=false;
				// Each level sets its own fixed index: 0, 5, 13, 19, 25, 31, 37, 43, 51, 57, 63
				// and 69 for levels 1 to 12.
				PlayerMovement.index=5;
			}
		}
		else if (btn.name == button3.name) {
			if(PlayerPrefs.GetInt("LevelThree")==1)
			{
				loadLevel();
				canStart3 = true;
				canStart2 = false;
				Time.timeScale=1;
				PlayerPrefs.SetInt("LevelNumber",3);
				PlayerMovement.canMoveToLevelContr=false;
				PlayerMovement.index=13;
			}
		}
		else if(btn.name == button4.name){
			if(PlayerPrefs.GetInt("LevelFour")==1)
			{
				loadLevel();
				canStart3 = false;
				Time.timeScale=1;
				PlayerPrefs.SetInt("LevelNumber",4);
				PlayerMovement.canMoveToLevelContr=false;
				PlayerMovement.index=19;
			}
		
		}else if(btn.name == button5.name){
			if(PlayerPrefs.GetInt("LevelFive")==1)
			{
				loadLevel();
				Time.timeScale=1;
				PlayerPrefs.SetInt("LevelNumber",5);
				PlayerMovement.canMoveToLevelContr=false;
				PlayerMovement.index=25;
			}
		}else if(btn.name == button6.name){
			if(PlayerPrefs.GetInt("LevelSix")==1)
			{
				loadLevel();
				Time.timeScale=1;
				PlayerPrefs.SetInt("LevelNumber",6);
				PlayerMovement.canMoveToLevelContr=false;
				PlayerMovement.index=31;
			}
		}else if(btn.name == button7.name){
			if(PlayerPrefs.GetInt("LevelSeven")==1)
			{
				loadLevel();
				Time.timeScale=1;
				PlayerPrefs.SetInt("LevelNumber",7);
				PlayerMovement.canMoveToLevelContr=false;
				PlayerMovement.index=37;
			}
		}else if(btn.name == button8.name){
			if(PlayerPrefs.GetInt("LevelEight")==1)
			{
				loadLevel();
				Time.timeScale=1;
				PlayerPrefs.SetInt("LevelNumber",8);
				PlayerMovement.canMoveToLevelContr=false;
				PlayerMovement.index=43;
			}
		}else if(btn.name == button9.name){
			if(PlayerPrefs.GetInt("LevelNine")==1)
			{
				loadLevel();
				Time.timeScale=1;
				PlayerPrefs.SetInt("LevelNumber",9);
				PlayerMovement.canMoveToLevelContr=false;
				PlayerMovement.index=51;
			}
		}else if(btn.name == button10.name){
			if(PlayerPrefs.GetInt("LevelTen")==1)
			{
				loadLevel();
				Time.timeScale=1;
				PlayerPrefs.SetInt("LevelNumber",10);
				PlayerMovement.canMoveToLevelContr=false;
				PlayerMovement.index=57;
			}
		}else if(btn.name == button11.name){
			if(PlayerPrefs.GetInt("LevelEleven")==1)
			{
				loadLevel();
				Time.timeScale=1;
				PlayerPrefs.SetInt("LevelNumber",11);
				PlayerMovement.canMoveToLevelContr=false;
				PlayerMovement.index=63;
			}
		}else if(btn.name == button12.name){
			if(PlayerPrefs.GetInt("LevelTwelve")==1)
			{
				loadLevel();
				Time.timeScale=1;
				PlayerPrefs.SetInt("LevelNumber",12);
				PlayerMovement.canMoveToLevelContr=false;
				PlayerMovement.index=69;
			}
		}else if(btn.name == homeButton.name){
			// Home loads scene 0 synchronously, without showing the loading panel.
			Application.LoadLevel (0);
		}
		}

	/// <summary>
	/// Only writes prefs, setting LevelOne to 1 and LevelTwo to LevelTwelve to 0, so it overwrites
	/// any stored values each time Start runs.
	/// </summary>
	void showButtons(){
		
		PlayerPrefs.SetInt("LevelOne",1);
		PlayerPrefs.SetInt("LevelTwo",0);
		PlayerPrefs.SetInt("LevelThree",0);
		PlayerPrefs.SetInt("LevelFour",0);
		PlayerPrefs.SetInt("LevelFive",0);
		PlayerPrefs.SetInt("LevelSix",0);
		PlayerPrefs.SetInt("LevelSeven",0);
		PlayerPrefs.SetInt("LevelEight",0);
		PlayerPrefs.SetInt("LevelNine",0);
		PlayerPrefs.SetInt("LevelTen",0);
		PlayerPrefs.SetInt("LevelEleven",0);
		PlayerPrefs.SetInt("LevelTwelve",0);
	
				
		}
}
