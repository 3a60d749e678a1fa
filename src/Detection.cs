using UnityEngine;

public class Detection : MonoBehaviour {
	enemyHealth enemyhealth;
	// Use this for initialization
	void Start () {
		// Returns null when this object has no enemyHealth component.
		enemyhealth=gameObject.GetComponent< enemyHealth>();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
