using UnityEngine;

/*
  Attach this script the bullet prefab, should make it travel forward.
  After two seconds it will be destroyed. 
  There won't be collision detection, Difficult for rapid moving objects. 
*/

public class Bullet : MonoBehaviour {
	private float startTime;
	// Use this for initialization
	void  Start (){
		startTime = Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	void Update() {
	    // The lifetime uses unscaled real time, so it stays 2 seconds under any timeScale, while
	    // the movement below follows scaled deltaTime.
	    if (Time.realtimeSinceStartup-startTime < 2)
			transform.Translate (new Vector3 (0, 0, 1) * 0.8f * Time.deltaTime);
		else
			Destroy(gameObject);
	}
}
