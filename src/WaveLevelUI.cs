/*
 * Shows the current level and wave numbers on two labels, working them out each frame from the
 * static PlayerMovement.index. Only even indices from 0 to 74 set any text; odd indices and all
 * other values leave the labels as they were last set.
 */
using UnityEngine;

public class WaveLevelUI : MonoBehaviour {
	public	UILabel	waveNumber;
	public	UILabel	levelNumber;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// The labels update only while Time.timeScale is exactly 1. At any other scale they keep
		// their previous text and refresh once the scale returns to 1.
		if(Time.timeScale == 1f){
		// Each even index starts a new wave, so index 2k and its odd partner 2k+1 share the same
		// label text. Most levels span three waves, or six indices, but levels 2 and 8 have four.
		// For example, index 12 shows level 2 wave 4 and index 50 shows level 8 wave 4.
		switch(PlayerMovement.index){
		case 0:
			levelNumber.text = "1";
			waveNumber.text = "1";
			break;
		case 2:
			levelNumber.text = "1";
			waveNumber.text = "2";
			break;
		case 4:
			levelNumber.text = "1";
			waveNumber.text = "3";
			break;
		case 6:
			levelNumber.text = "2";
			waveNumber.text = "1";
			break;
		case 8:
			levelNumber.text = "2";
			waveNumber.text = "2";
			break;
		case 10:
			levelNumber.text = "2";
			waveNumber.text = "3";
			break;
		case 12:
			levelNumber.text = "2";
			waveNumber.text = "4";
			break;
		case 14:
			levelNumber.text = "3";
			waveNumber.text = "1";
			break;
		case 16:
			levelNumber.text = "3";
			waveNumber.text = "2";
			break;
		case 18:
			levelNumber.text = "3";
			waveNumber.text = "3";
			break;
		case 20:
			levelNumber.text = "4";
			waveNumber.text = "1";
			break;
		case 22:
			levelNumber.text = "4";
			waveNumber.text = "2";
			break;
		case 24:
			levelNumber.text = "4";
			waveNumber.text = "3";
			break;
		case 26:
			levelNumber.text = "5";
			waveNumber.text = "1";
			break;
		case 28:
			levelNumber.text = "5";
			waveNumber.text = "2";
			break;
		case 30:
			levelNumber.text = "5";
			waveNumber.text = "3";
			break;
		case 32:
			levelNumber.text = "6";
			waveNumber.text = "1";
			break;
		case 34:
			levelNumber.text = "6";
			waveNumber.text = "2";
			break;
		case 36:
			levelNumber.text = "6";
			waveNumber.text = "3";
			break;
		// Index 38 begins level 7 at wave 1.
		case 38:
			levelNumber.text = "7";
			waveNumber.text = "1";
			break;
		case 40:
			levelNumber.text = "7";
			waveNumber.text = "2";
			break;
		case 42:
			levelNumber.text = "7";
			waveNumber.text = "3";
			break;
		case 44:
			levelNumber.text = "8";
			waveNumber.text = "1";
			break;
		case 46:
			levelNumber.text = "8";
			waveNumber.text = "2";
			break;
		case 48:
			levelNumber.text = "8";
			waveNumber.text = "3";
			break;
		case 50:
			levelNumber.text = "8";
			waveNumber.text = "4";
			break;
		case 52:
			levelNumber.text = "9";
			waveNumber.text = "1";
			break;
		case 54:
			levelNumber.text = "9";
			waveNumber.text = "2";
			break;
		case 56:
			levelNumber.text = "9";
			waveNumber.text = "3";
			break;
		case 58:
			levelNumber.text = "10";
			waveNumber.text = "1";
			break;
		case 60:
			levelNumber.text = "10";
			waveNumber.text = "2";
			break;
		case 62:
			levelNumber.text = "10";
			waveNumber.text = "3";
			break;
		case 64:
			levelNumber.text = "11";
			waveNumber.text = "1";
			break;
		case 66:
			levelNumber.text = "11";
			waveNumber.text = "2";
			break;
		case 68:
			levelNumber.text = "11";
			waveNumber.text = "3";
			break;
		case 70:
			levelNumber.text = "12";
			waveNumber.text = "1";
			break;
		case 72:
			levelNumber.text = "12";
			waveNumber.text = "2";
			break;
		// Index 74 is the last case, so index 75 keeps level 12 wave 3 on screen.
		case 74:
			levelNumber.text = "12";
			waveNumber.text = "3";
			break;
			}
		}
	}
}
