/*
 * Shows the blood splash object only while Time.timeScale is exactly 1 and hides it at any other
 * scale.
 */
using UnityEngine;

public class bloodSpashOnOff : MonoBehaviour {
	public	GameObject	bloodSplash;
	public	float presentTime;
	public	float	oldTime;
	// Use this for initialization
	void Start () {
		presentTime = Time.timeScale;
		oldTime		= Time.timeScale;
		if(presentTime == 1f){
			bloodSplash.SetActive(true);
		}
		else{
			bloodSplash.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		 presentTime = Time.timeScale;
		// The object is toggled only on frames where the scale has changed, so between changes
		// other code can switch it freely.
		if(presentTime != oldTime){
			if(presentTime == 1f){
			bloodSplash.SetActive(true);
			}
			else{
			bloodSplash.SetActive(false);
			}
		}
		oldTime		= presentTime;
	}
}
